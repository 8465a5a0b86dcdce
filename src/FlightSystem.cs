using UnityEngine;

[RequireComponent(typeof(WeaponController))]
public class FlightSystem : MonoBehaviour {
	
	public float Speed = 20;
	public float SpeedMax = 60;
	public float SpeedAdd = 10;
	// Degrees a second at full input.
	public float RotationSpeed = 50;
	[HideInInspector]public WeaponController WeaponControl;
	
	void Awake () {
		WeaponControl = GetComponent<WeaponController>();
	}
	
	void FixedUpdate () {
		// Flies forward at its speed while enabled.
		transform.position += transform.forward * Speed * Time.deltaTime;
	}
	
	/// <summary>
	/// x rolls, y pitches (positive lowers the nose), each from -1 to 1.
	/// </summary>
	public void AxisControl (Vector2 axis) {
		transform.Rotate(axis.y * RotationSpeed * Time.deltaTime, 0, -axis.x * RotationSpeed * Time.deltaTime);
	}
	
	/// <summary>
	/// Turns about the craft's own up axis; positive turns right.
	/// </summary>
	public void TurnControl (float turn) {
		transform.Rotate(0, turn * RotationSpeed * Time.deltaTime, 0);
	}
	
	public void SpeedUp () {
		Speed = Mathf.Clamp(Speed + SpeedAdd * Time.deltaTime, 0, SpeedMax);
	}
}
