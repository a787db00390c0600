/*
 * Track picker: loadtrack and loadindustry read the freeroam and timedeath flags left by the level
 * menu and load a scene for that track and mode, while Escape returns to scene 1.
 */
using UnityEngine;

public class modeselectionscript : MonoBehaviour {

	bool adbool;
	// Use this for initialization
	void Start () {
		adbool=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(1);
			if(adbool)
			{
				adbool=false;
			}
		}
	
	}
	
	public void loadtrack()
	{
		// freeroam 1 loads 4 and 0 loads 5; only some other freeroam value reaches the timedeath
		// checks.
		if(PlayerPrefs.GetInt("freeroam")==1)
		{
			Application.LoadLevel(4);
		}
		else if(PlayerPrefs.GetInt("freeroam")==0)
		{
			Application.LoadLevel(5);
		}
		else if(PlayerPrefs.GetInt("timedeath")==1)
		{
			Application.LoadLevel(6);
		}
		else if(PlayerPrefs.GetInt("timedeath")==0)
		{
			Application.LoadLevel(7);
		}
	}
	
	public void loadindustry()
	{
		 if(PlayerPrefs.GetInt("freeroam")==1)
		{
			Application.LoadLevel(6);
			
		}
		else if(PlayerPrefs.GetInt("freeroam")==0&&PlayerPrefs.GetInt("timedeath")!=1)
		{
			Application.LoadLevel(4);
		}
		else if(PlayerPrefs.GetInt("timedeath")==1)
		{
			Application.LoadLevel(7);
		}
		else if(PlayerPrefs.GetInt("timedeath")==0)
		{
			Application.LoadLevel(5);
		}
	}
}
