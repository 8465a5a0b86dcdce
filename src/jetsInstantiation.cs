using UnityEngine;

public class jetsInstantiation : MonoBehaviour {
	public GameObject F16;
	public GameObject carrier;
	int spawned;
	public int Quantity;
	// Use this for initialization
	void Start () {
		spawned=0;
		// First spawn at 2 s, then every 40 s; Quantity 3 spawns at 2, 42 and 82 s, after which
		// the repeat keeps running without spawning.
		InvokeRepeating("SpawnJet",2,40);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SpawnJet()
	{
		if(spawned<Quantity)
		{
			// Integer Random.Range excludes its maximum: x and z offsets fall in -2000 to 1999,
			// height 400 to 599 above the carrier.
			Instantiate(F16,carrier.transform.position+new Vector3(Random.Range(-2000,2000),Random.Range(400,600),Random.Range(-2000,2000)),Quaternion.identity);
			spawned++;
		}
	
	}
}
