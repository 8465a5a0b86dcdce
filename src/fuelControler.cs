using UnityEngine;

public class fuelControler : MonoBehaviour {
	float t;
	public float t1;
	// Use this for initialization
	void Start () {
	
	t=Time.time;
	
	}
	
	// Update is called once per frame
	void Update () {
		// t1 is seconds allowed; started at 5 with t1 120, scene 0 loads at 125.
		if(t+t1<Time.time)
		{
			Application.LoadLevel(0);
		}
	
	}
}
