/*
 * Keeps this camera distance units behind the "Camhelper"-tagged object, facing it, and destroys
 * itself once that object is gone.
 */
using UnityEngine;

public class SmoothFollowBB : MonoBehaviour {
	private Transform target;
	public int distance;

	void Awake(){

	}
	// Use this for initialization
	void Start () {
	
		// The tagged object must exist at Start or Find returns null.
		target = GameObject.FindGameObjectWithTag ("Camhelper").transform;
	}
		

	void LateUpdate(){
		if (!target) {
			
			Destroy(gameObject);
			return;
		}
		transform.position = target.position - target.forward.normalized*distance;
		transform.LookAt (target);
	}

}
