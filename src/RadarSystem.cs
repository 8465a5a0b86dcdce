using UnityEngine;

// The player's radar; Pause and MissionCompleteController switch it off and on.
public class RadarSystem : MonoBehaviour {
	
}
