/*
 * Main menu controller: spins the wheel object every frame, opens a quit panel after a ShowAds
 * call on Escape or the quit button, and sends the other buttons to scene 2, store pages, sharing
 * or quitting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainmenuscript : MonoBehaviour {

	// Use this for initialization
	public GameObject wheel;
	AudioSource asource;
	public GameObject quitpanel;
	public AudioClip click;
	public GameObject panelbtn;
	void Start () {
	
		Time.timeScale = 1;
		asource = GetComponent<AudioSource>();
		panelbtn.SetActive(false);
		quitpanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns one degree per frame about Z, so the spin speed depends on frame rate.
		wheel.transform.Rotate(0,0,-1);
		
		// GetKeyUp is true once per release, so holding Escape does not repeat the ad call.
		if(Input.GetKeyUp (KeyCode.Escape))
		{
			ShowAds.ShowStartApp();
			quitpanel.SetActive(true);
		}
		
	}
	

	public void wheelbtn()
	{
	
		asource.PlayOneShot(click);
		// Reveals the panel hidden in Start.
		panelbtn.SetActive(true);
	
	}
	
	public void levelmodeselectionscene()
	{
		Application.LoadLevel(2);
	}
	
	public void rateus()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.streetracer");
	}
	
	public void more ()
	{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");

	}
	
	public void share()
	{
		SocialNetworks.ShareURL("Play This Game With Me : Traffic Race Need for Drift", "https://play.google.com/store/apps/details?id=com.example.streetracer");

	}
	
	public void quit()
	{
		ShowAds.ShowStartApp();
		quitpanel.SetActive(true);
	}
	
	/// <summary>
	/// yes and no are the quit panel's confirm and cancel.
	/// </summary>
	public void yes()
	{
		Application.Quit();
	}
	
	public void no()
	{
		quitpanel.SetActive(false);
	}
}
