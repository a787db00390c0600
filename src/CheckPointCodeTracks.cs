/*
 * On any trigger entry, adds a stored point and five timer seconds, destroys this checkpoint, and
 * raises the shared flagtotal.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPointCodeTracks : MonoBehaviour {



	private int flagcount;
	public Text checkpointtext;
	public static int flagtotal;

	void Start()
	{
		flagcount = 0;
		// Every checkpoint's Start zeroes the shared count.
		flagtotal = flagcount;
	}

	void Update () 
	{
	
	
	}	
		
	void OnTriggerEnter(Collider other)
	{
		
		PlayerPrefs.SetInt("points", PlayerPrefs.GetInt("points") +1);
		withingamescript.timer = withingamescript.timer + 5;
		Destroy(gameObject);
	
		flagcount++;
		flagtotal ++;
	}
}
