using UnityEngine;

public class WaterCollision : MonoBehaviour {

	public GameObject Effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	
	{
		
		if(col.gameObject.tag=="water")
		{
			
			// The first contact point positions the effect; only water-tagged hits remove this
			// object.
			Instantiate(Effect,col.contacts[0].point,Quaternion.identity);
			Destroy(gameObject);
			
		}
	}
}
