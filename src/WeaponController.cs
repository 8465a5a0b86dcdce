using UnityEngine;

public class WeaponController : MonoBehaviour {
	
	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon;
	
	void Start () {
		
		// Without a list set in the scene, every launcher under this object is used.
		if (WeaponLists.Length == 0) {
			WeaponLists = GetComponentsInChildren<WeaponLauncher>();
		}
	}
	
	public void LaunchWeapon () {
		
		if (WeaponLists.Length > 0) {
			WeaponLists[CurrentWeapon].Shoot();
		}
	}
	
	public void SwitchWeapon () {
		
		if (WeaponLists.Length > 0) {
			CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
		}
	}
}
