using UnityEngine;

public class Indicator : MonoBehaviour {
	
	// Registered with the FlightView by PlayerManager when assigned.
	public Camera CockpitCamera;
}
