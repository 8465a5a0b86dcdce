/*
 * Makes a projectile explode on contact. Hitting a "cub"-tagged object destroys that object.
 * Hitting "arms" does nothing. Anything else destroys each cub within 20 units of the contact
 * point after 0.45 s. The cub list is captured once in Start. After 3 s the missile spawns a final
 * explosion and is destroyed, and every explosion clone is removed after 1 s.
 */
using UnityEngine;

public class missile : MonoBehaviour {


	public GameObject maxExplosion;
	public GameObject[] cubes;
	
	// Use this for initialization
	void Start () {


		cubes = GameObject.FindGameObjectsWithTag ("cub");

		// Both are timed to 3 s, so the final explosion appears where the missile ends its life.
		Invoke ("FinalExplosion",3);
		Destroy (gameObject,3);
	
	}



	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	
	{
		
		
		print("collision");
		if(col.gameObject.tag=="cub")
		
		{
			ContactPoint contact1 = col.contacts[0];
			GameObject clone1;
			clone1= (GameObject)Instantiate(maxExplosion,contact1.point,transform.rotation);
			Destroy(col.gameObject);
			Destroy(gameObject);
			Destroy(clone1,1);
		}
			else if(col.gameObject.tag=="arms")
		
		{
		}
		
		else{
			
			ContactPoint contact1 = col.contacts[0];
			GameObject clone1;
			
			clone1= (GameObject)Instantiate(maxExplosion,contact1.point,transform.rotation);
			for(int i=0;i<cubes.Length;i++)
			{
				// Cubs already destroyed since Start read as null and are skipped.
				if(cubes[i]!=null)
				{
					float distance;
					distance = Vector3.Distance(cubes[i].transform.position,contact1.point);
					
					if(distance<20)
						
						Destroy(cubes[i],0.45f);
				}
			}
			Destroy(clone1,1);
			Destroy(gameObject);
		}
	}

	void FinalExplosion()
	{
		GameObject clone1;
		clone1= (GameObject)Instantiate(maxExplosion,transform.position,transform.rotation);
		Destroy(clone1,1);

	}
}
