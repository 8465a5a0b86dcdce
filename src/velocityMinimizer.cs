using UnityEngine;

//Place on any object with a rigidbody

public class velocityMinimizer : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
		rigidbody.velocity.Normalize();
	}
	void off()
	{
		rigidbody.isKinematic = true;
		Invoke("on",.3f);
	}
	void on()
	{
		rigidbody.isKinematic = false;
	}
}
