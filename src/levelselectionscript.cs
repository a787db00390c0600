/*
 * Level-mode menu: Start clears the freeroam and timedeath flags in PlayerPrefs, Escape loads
 * scene 1, and each mode button sets its own flag to 1 and loads scene 3.
 */
using UnityEngine;

public class levelselectionscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("freeroam",0);
		PlayerPrefs.SetInt("timedeath",0);
	}
	
	// Update is called once per frame
	void Update () {
		print(PlayerPrefs.GetInt("freeroam"));
		print(PlayerPrefs.GetInt("timedeath"));
		
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}
	public void LoadModelevelWithFreeRoam()
	{
		Application.LoadLevel(3);
		PlayerPrefs.SetInt("freeroam",1);
	}
	
	public void LoadModelevelWithTimeDeath()
	{
		Application.LoadLevel(3);
		PlayerPrefs.SetInt("timedeath",1);
	}
}
