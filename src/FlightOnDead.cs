using UnityEngine;

public class FlightOnDead : MonoBehaviour {

	// DamageManager calls this before the object is removed; killer may be null.
	public virtual void OnDead (GameObject killer) {
		
	}
}
