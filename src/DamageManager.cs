/*
 * Tracks hit points and plays a random hit sound when the object is struck if the "sound"
 * preference is 1, which is the default. At zero or below it runs any FlightOnDead handler, then
 * Dead spawns the effect, credits PlayerPrefs cash and destroys the object.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {

	public int HP=100;
	public AudioClip[] HitSound;
	public GameObject Effect;
	public GameObject Target;
	
	// Use this for initialization
	void Start () {	
		Target = GameObject.FindGameObjectWithTag("Player");
	}
	public void ApplyDamage(int damage,GameObject killer){
		// A non-player object with a WeaponLauncher fires back at once and every 0.5 seconds, and
		// stopAttack ends this 3 seconds later; CancelInvoke means a new hit restarts that window.
		if(this.gameObject != Target && this.gameObject.GetComponentInChildren<WeaponLauncher>() != null)
		{
			CancelInvoke();
			InvokeRepeating("attack",0,0.5f);
			Invoke("stopAttack",3f);
		}
		if(HP<0){return;}
		
		if(HitSound.Length>0 && PlayerPrefs.GetInt("sound",1)==1){
			
			AudioSource.PlayClipAtPoint(HitSound[Random.Range(0,HitSound.Length)],transform.position);
			
		}
		
		HP-=damage;
		
		if(HP<=0){
			
			if(this.gameObject.GetComponent<FlightOnDead>()){
				
				this.gameObject.GetComponent<FlightOnDead>().OnDead(killer);
			}
			Dead();
		}
			
	}
	void Dead(){
		
		if(Effect){
		
			GameObject obj=(GameObject)Instantiate(Effect,transform.position,Quaternion.identity);
		
			if(rigidbody && obj.rigidbody){
			
				obj.rigidbody.velocity=rigidbody.velocity;
			
			}
		}
		// Only an exact name earns cash, so a spawned fighter needs its Clone suffix; other names
		// earn nothing.
		if(name=="FighterAI(Clone)"){
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash",0)+1000);
		} else if (name == "Mi24") {
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash",0)+800);
		} else if (name == "turretsmisile")  {
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash",0)+500);
   		} else if (name == "turretsrocket" ||  name == "minijeep" || name == "APC" || name == "AntiAircraftGun") {
    		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash",0)+250);
    	} else if (name == "Tents" || name == "OilTank" || name == "VEHICLE_SUV" || name == "WoodenWatchTower1") {
    		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash",0)+100);
    	} else if (gameObject.tag == "Player") {
    		GameObject.Find("Plane").GetComponent<Pause>().GameOver();
    	}
    	
		Destroy(this.gameObject);
	}
	
	void attack()
	{
		GetComponentInChildren<WeaponLauncher>().Shoot();
	}
	
	void stopAttack()
	{
		CancelInvoke("attack");
	}
}
