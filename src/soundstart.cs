using UnityEngine;

public class soundstart : MonoBehaviour {

	AudioSource asource;
	// Use this for initialization
	void Start () {
	
		asource = GetComponent<AudioSource>();
		asource.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Awake  () 
	{
   		DontDestroyOnLoad(this);
   		// The first music object survives scene loads, and any later copy destroys itself.
   		if (FindObjectsOfType(GetType()).Length > 1)
   		{
			Destroy(gameObject);
		}
	}
}
