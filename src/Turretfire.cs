/*
 * Aims a turret at the object tagged Player and fires its WeaponLauncher. Each physics step it
 * turns smoothly toward the target, and raycasts to see whether the Player is the first thing hit.
 * It shoots only within Range, when it faces the target closely, and no sooner than delay seconds
 * after the last shot.
 */
using UnityEngine;

public class Turretfire : MonoBehaviour {
	GameObject target;
	public int Range;
	public WeaponLauncher weapon;
	public float delay;
	/// <summary>
	/// The time of the last shot, or of Start, used for the cooldown.
	/// </summary>
	float t;
	bool fire;

		
	// Use this for initialization
	void Start () {
		t=Time.time;
		target = GameObject.FindGameObjectWithTag("Player");

	}
	
	void FixedUpdate () {
		if(target){
			Quaternion rotation = Quaternion.LookRotation(target.transform.position -transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 5);
			float distance = Vector3.Distance(transform.position,target.transform.position);
			RaycastHit hit;


			Vector3 direction = (target.transform.position -transform.position).normalized;
			if (Physics.Raycast(transform.position, direction, out hit)){
				

				Debug.DrawLine(transform.position,hit.point,Color.green);

				if(hit.collider.tag=="Player")
				{
					// If the ray hits nothing, fire keeps its value from the previous step.
					fire =true; 	
				}
				else{
					fire =false;
				}
				
			}
			if(distance < Range && fire)
			{


				
				
				float facing = Vector3.Dot(direction, transform.forward);
				// A dot product above 0.9 means the target lies within about 26 degrees of the
				// barrel's forward direction.
				if(facing>0.9f)
				{
					// Example: with delay 2 and the last shot at 10 s, the next shot comes no
					// sooner than 12 s.
					if(!weapon || t+delay>Time.time)
					return ;
					weapon.Shoot();
					t=Time.time;
				
				}
			}
		}
	}
}
