using UnityEngine;

public class WeaponLauncher : MonoBehaviour {
	
	public GameObject Missile;
	public int Ammo = 10;
	public float FireRate = 0.1f;
	float nextFireTime;
	
	/// <summary>
	/// Fires a copy of Missile from here, owned by the root object, while Ammo lasts and no
	/// faster than FireRate.
	/// </summary>
	public void Shoot () {
		
		if (Ammo <= 0 || Time.time < nextFireTime) {
			return;
		}
		nextFireTime = Time.time + FireRate;
		Ammo -= 1;
		GameObject shot = (GameObject)Instantiate(Missile, transform.position, transform.rotation);
		WeaponBase weapon = shot.GetComponent<WeaponBase>();
		if (weapon) {
			weapon.Owner = transform.root.gameObject;
		}
	}
}
