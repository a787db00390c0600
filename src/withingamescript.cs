/*
 * Timed checkpoint run: Start sets the static timer to givetime and starts countdown, which
 * subtracts one per second unless paused or finished, while checkpoints add seconds to the same
 * timer. Every frame Update shows the lose panel once timer reaches 0, or the win panel once
 * CheckPointCodeTracks.flagtotal reaches flagtoget. Either outcome sets check, which stops the
 * countdown and the win test, and once per run calls a ShowAds method and makes the car's
 * Rigidbody kinematic.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;


public class withingamescript : MonoBehaviour {

	public GameObject losepanel;
	public GameObject mainpanel;
	public GameObject winpanel;
	public GameObject pausepanel;

	public int flagtoget;
	public Text checkpointtext;
	public int givetime;
	/// <summary>
	/// Static so each checkpoint can add five seconds to it.
	/// </summary>
	public static int timer;
	public Text timertext;
	public static bool check;
	public int levelnumber;
	public GameObject car;
	
	/// <summary>
	/// Gates the ad call and car freeze to a single time per run.
	/// </summary>
	bool adbool;
	
	// Use this for initialization
	void Start () 
	{

		car.GetComponent<Rigidbody>().isKinematic=false;

		RCC_UIController.pausing = false;
		timer = givetime;
		check = false;
		StartCoroutine(countdown());
		losepanel.SetActive(false);
		Time.timeScale = 1;
		pausepanel.SetActive(false);
		adbool=true;
	}
	
	public void pauseme()
	{
		ShowAds.ShowUnityadd();
		mainpanel.SetActive(true);
		RCC_UIController.pausing = true;
		pausepanel.SetActive(true);
			
	}
	// Update is called once per frame
	void Update () 
	{
	
		// Runs every frame after time runs out, but only the first pass reaches the adbool block.
		if(timer<=0)
		{
			mainpanel.SetActive(true);
			losepanel.SetActive(true);
			
			check=true;
			if(adbool)
			{
				//get ad
				adbool=false;
				ShowAds.ShowInterstitial();
				car.GetComponent<Rigidbody>().isKinematic=true;
			}

		}
		
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
		
		if(check==false)
		{
			// Example: with flagtoget 3, the third checkpoint entered makes flagtotal 3 and shows
			// the win panel.
			if(CheckPointCodeTracks.flagtotal>=flagtoget)
			{

				mainpanel.SetActive(true);
				winpanel.SetActive(true);
				check=true;
				if(adbool)
				{	//get ad
					adbool=false;
					ShowAds.ShowHeyzapp();
					car.GetComponent<Rigidbody>().isKinematic=true;
				}
			}
		}
		checkpointtext.text=CheckPointCodeTracks.flagtotal+ "" ;
		timertext.text=""+timer;
	

	}
	IEnumerator countdown() 
	{ 
    	while(timer>0)
		{
			yield return new WaitForSeconds(1);
			// Pausing or a win skips the decrement but the loop keeps waiting, and it ends once
			// timer reaches 0.
			if (!RCC_UIController.pausing && !check)
			timer--;
        	// Refreshes the label right after each tick.
        	timertext.text=""+timer;
		}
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
