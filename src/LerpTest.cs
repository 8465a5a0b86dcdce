using UnityEngine;

public class LerpTest : MonoBehaviour {
	public float minimum = 10f;
	public float maximum = 20f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector3(Mathf.Lerp(minimum, maximum, Time.deltaTime * 5f), 0f, 0f);


		print("" + transform.position.x);
	}
}
