/*
 * On start, plays a random sound and spawns Num copies of Prefab near the object, each resized,
 * pushed randomly and destroyed after LifeTimeObject seconds.
 */
using UnityEngine;

public class ExplosionObject : MonoBehaviour {
	
	public Vector3 Force;
	public GameObject Prefab;
	public int Num;
	public AudioClip[] Sounds;
	public bool RandomScale;
	public int Scale=20;
	public float LifeTimeObject=2;
	
	// Use this for initialization
	void Start () {
		
		if(Sounds.Length>0){
			
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],transform.position);
		}
		
		if(Prefab){
			
			for(int i=0;i<Num;i++){
				
				// Integer ranges exclude the top, so after dividing by 10 the offset runs from -1
				// to 0.9 sideways and from -1 to 1.9 upward.
				Vector3 offset=new Vector3(Random.Range(-10,10),Random.Range(-10,20),Random.Range(-10,10))/10;
				
				GameObject obj=(GameObject)Instantiate(Prefab,transform.position+offset,transform.rotation);
					
				Destroy(obj,LifeTimeObject);
				
				float s=Scale;
				
				if(RandomScale){
					
					// The integer range excludes Scale, so a Scale of 20 picks from 1 to 19.
					s=Random.Range(1,Scale);
				}
				// A size of zero or below keeps the prefab's own scale.
				if(s>0){
					
					obj.transform.localScale=new Vector3(s,s,s);
				}
				
				if(obj.rigidbody){
					
					Vector3 v=new Vector3(Random.Range(-Force.x,Force.x),Random.Range(-Force.y,Force.y),Random.Range(-Force.z,Force.z));
			
					
					obj.rigidbody.AddForce(v);
					
				}
			}
		}
	}
	
}
