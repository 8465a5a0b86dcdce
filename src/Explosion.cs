/*
 * On start, plays one random sound and pushes every rigidbody whose collider overlaps a sphere of
 * Radius away from the centre with Force, using an upwards modifier of 3.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	
	public int Force;
	public int Radius;
	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start () {
		
		Vector3 pos=transform.position;
		
		Collider[] cols=Physics.OverlapSphere(pos,Radius);
		
		if(Sounds.Length>0){
			
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],transform.position);
		}
		
		foreach(Collider c in cols){
		
			if(c.rigidbody){
		
				c.rigidbody.AddExplosionForce(Force,pos,Radius,3);
		
			}
		}
	}
	
}
