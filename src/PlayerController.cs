/*
 * Each frame while Active, turns mouse movement, the A, D and W keys, Fire1 and R into
 * FlightSystem calls.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	
	FlightSystem flight;
	
	public bool Active=true;
	
	// Use this for initialization
	void Start () {
		
		flight=GetComponent<FlightSystem>();
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!flight || !Active){return;}
		
		Screen.lockCursor=true;
		
		Vector2 v=new Vector2(Input.GetAxis("Mouse X"),Input.GetAxis("Mouse Y"));
		flight.AxisControl(v);
		
		if(Input.GetKey(KeyCode.A)){
			
			flight.TurnControl(-1);
		}
		if(Input.GetKey(KeyCode.D)){
		
			flight.TurnControl(1);
			
		}
		if(Input.GetKey(KeyCode.W))
		{
			flight.SpeedUp();
		}
		if(Input.GetButton("Fire1")){
			
			flight.WeaponControl.LaunchWeapon();
		}
		// GetKeyDown is true only on the press frame, so holding R switches once, while holding
		// Fire1 keeps launching.
		if(Input.GetKeyDown(KeyCode.R)){
			
			flight.WeaponControl.SwitchWeapon();
		}
	}
}
