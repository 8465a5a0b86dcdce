using UnityEngine;

public class AmmoUsedCost : MonoBehaviour {

	// Price of every projectile fired this mission; ammocontroller adds to it, Pause charges it.
	public int AmmoUsedPrice;
}
