using UnityEngine;

public class ammocontroller : MonoBehaviour {
	public int ammoPrice;
	// Use this for initialization
	void Start () {
	// Each instance adds its price once; a Player-tagged object with AmmoUsedCost must exist by
	// this Start.
	GameObject.FindGameObjectWithTag ("Player").GetComponent<AmmoUsedCost> ().AmmoUsedPrice += ammoPrice;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
