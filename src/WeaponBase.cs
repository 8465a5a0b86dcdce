using UnityEngine;

public class WeaponBase : MonoBehaviour {
	
	// The object whose launcher fired this; it takes no damage from it and gets the kill.
	[HideInInspector]public GameObject Owner;
	
	public int Damage = 20;
	
	public bool RigidbodyProjectile;
	
	void OnCollisionEnter (Collision col) {
		
		if (col.gameObject.transform.root.gameObject == Owner) {
			return;
		}
		DamageManager damage = col.gameObject.GetComponent<DamageManager>();
		if (damage) {
			damage.ApplyDamage(Damage, Owner);
		}
		Destroy(gameObject);
	}
}
