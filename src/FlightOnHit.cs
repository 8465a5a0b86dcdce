using UnityEngine;

// Switched on with the rest of an enemy's flight parts by HeliActivation.
public class FlightOnHit : MonoBehaviour {
	
}
