using UnityEngine;

public class soundController : MonoBehaviour {
	
	
	// Use this for initialization
	void Awake () {
		
		// Runs in Awake so the saved sound choice applies before the first frame; 1, the default,
		// means on, and an AudioSource must be on this object.
		if (  PlayerPrefs.GetInt ("sound", 1) == 1) {
			
			audio.Play();
		} 
		else
		{
			
			audio.Stop();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
