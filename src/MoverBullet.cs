/*
 * Each physics step either forces velocity along the facing at Speed or, for RigidbodyProjectile,
 * turns to face the velocity. Speed grows by SpeedMult per second while it is below SpeedMax, and
 * the object is removed after Lifetime seconds.
 */
using UnityEngine;

public class MoverBullet : WeaponBase {
	
	public int Lifetime;
	
	
	
	public float Speed=80;
	
	public float SpeedMax=80;
	
	public float SpeedMult=1;

	// Use this for initialization
	void Start () {
		
		Destroy(this.gameObject,Lifetime);
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if(!rigidbody){return;}
		
		if(!RigidbodyProjectile){
		
			rigidbody.velocity=transform.forward*Speed;
			
		}
		else{
			
			if(rigidbody.velocity.normalized != Vector3.zero){
				
				transform.forward=rigidbody.velocity.normalized;
			}
		
		}
		
		if(Speed<SpeedMax){
			
			Speed+=SpeedMult*Time.fixedDeltaTime;
		}
		
	}
}
