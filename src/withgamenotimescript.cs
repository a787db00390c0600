/*
 * Pause menu for scenes without a timer: pauseme calls a ShowAds method, shows both panels and
 * sets RCC_UIController.pausing, resume clears it and hides them, and the other buttons reload or
 * leave the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class withgamenotimescript : MonoBehaviour {

	// Use this for initialization
	public GameObject mainpanel;
	public GameObject pausepanel;
	/// <summary>
	/// Must be this scene's build index for restrartlevel to reload it.
	/// </summary>
	public int levelnumber;
	bool adbool;
	
	void Start () 
	{
		Time.timeScale = 1;
		adbool=true;
		// The pausing flag is static, so it is cleared here in case a paused scene was left.
		RCC_UIController.pausing = false;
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
	
	public void pauseme()
	{
	
		ShowAds.ShowUnityadd();
		mainpanel.SetActive(true);
		RCC_UIController.pausing = true;
		pausepanel.SetActive(true);
			
	}
	
	public void restrartlevel()
	{
	
		Application.LoadLevel(levelnumber);
	}
	
	public void home()
	{
		Application.LoadLevel(1);
	}
	
	public void resume()
	{
		RCC_UIController.pausing = false;
		mainpanel.SetActive(false);
		pausepanel.SetActive(false);
		Time.timeScale = 1;
	}
}
