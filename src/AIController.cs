using UnityEngine;

public class AIController : MonoBehaviour {
	
	public AIState State = AIState.Idle;
	public float AttackDistance = 300;
	// Cosine of the widest angle off the nose at which it fires.
	public float AimAccuracy = 0.95f;
	FlightSystem flight;
	GameObject target;
	
	void Start () {
		flight = GetComponent<FlightSystem>();
		target = GameObject.FindGameObjectWithTag("Player");
	}
	
	/// <summary>
	/// Steers the FlightSystem toward the player and fires when the player is ahead and near.
	/// </summary>
	void Update () {
		
		if (!flight || !target) {
			State = AIState.Idle;
			return;
		}
		Vector3 direction = (target.transform.position - transform.position).normalized;
		Vector3 local = transform.InverseTransformDirection(direction);
		flight.TurnControl(local.z < 0 ? (local.x < 0 ? -1 : 1) : Mathf.Clamp(local.x * 4, -1, 1));
		flight.AxisControl(new Vector2(0, Mathf.Clamp(-local.y * 4, -1, 1)));
		flight.SpeedUp();
		
		float distance = Vector3.Distance(transform.position, target.transform.position);
		if (local.z > AimAccuracy && distance < AttackDistance) {
			State = AIState.Attacking;
			flight.WeaponControl.LaunchWeapon();
		} else {
			State = local.z > 0 ? AIState.Patrol : AIState.TurnPosition;
		}
	}
}
