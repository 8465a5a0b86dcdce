/*
 * Awake caches the required Indicator and PlayerController so that other scripts can read them
 * from Start onward; Start then adds any cockpit camera to the scene's FlightView.
 */
using UnityEngine;

[RequireComponent(typeof(PlayerDead))]
[RequireComponent(typeof(Indicator))]
[RequireComponent(typeof(PlayerController))]
[RequireComponent(typeof(RadarSystem))]
public class PlayerManager : MonoBehaviour {
	
	[HideInInspector]public PlayerController PlayerControl;
	[HideInInspector]public Indicator Indicate;
		
	// Use this for initialization
	void Awake () {
		
		Indicate=GetComponent<Indicator>();
		PlayerControl=GetComponent<PlayerController>();
		
	}
	void Start(){
	
		FlightView view=(FlightView)FindObjectOfType(typeof(FlightView));
		
		if(Indicate.CockpitCamera){
			
			view.AddCamera(Indicate.CockpitCamera);	
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
}
