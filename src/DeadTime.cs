using UnityEngine;

public class DeadTime : MonoBehaviour {

	public float LifeTime=3;

	// Use this for initialization
	void Start () {
	
		// The object removes itself LifeTime seconds after it starts.
		Destroy(this.gameObject,LifeTime);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
