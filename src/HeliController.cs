/*
 * Flies a helicopter from tilt or keyboard input and from two on-screen touch buttons. Start saves
 * the starting rotation, builds a normal and a pressed rectangle for each button, and subscribes
 * to TouchHandler events. Moved and Stationary move the craft while a touch is inside a button and
 * swap in that button's pressed rectangle. Ended and Cancelled restore both normal rectangles.
 * Update clamps the altitude and eases the shared rot angles toward the input, and OnGUI draws
 * whichever rectangles are current.
 */
using UnityEngine;
using System.Linq;

public class HeliController : MonoBehaviour
{
	

	/// <summary>
	/// Euler angles that both Update and the touch handlers adjust; Update writes them to the
	/// transform every frame.
	/// </summary>
	Vector3 rot;
	Vector3 input;
	Rect RectForward;
	Rect RectForwardN;
	Rect RectForwardP;
	Rect RectBack;
	Rect RectBackN;
	Rect RectBackP;
	public Texture Forward, Back, Blockage;
	public float UpperY, LowerY;

	public float speedmin,speedmax;




	bool bound;
	Vector2 hitPoint;
	void Start ()
	{
		rot = transform.localEulerAngles;
		// Widths and heights both scale with Screen.height, so the buttons keep their shape on any
		// aspect ratio; the pressed forward rectangle is narrower, and the pressed back one is
		// wider and slightly higher.
		RectForwardN = new Rect ((Screen.width * 0.01f), (Screen.height * 0.75f), (Screen.height * 0.22f), (Screen.height * 0.12f));
		RectForwardP = new Rect ((Screen.width * 0.01f), (Screen.height * 0.75f), (Screen.height * 0.2f), (Screen.height * 0.12f));
		RectForward = RectForwardN;

		RectBackN = new Rect ((Screen.width * 0.16f), (Screen.height * 0.88f), (Screen.height * 0.2f), (Screen.height * 0.1f));
		RectBackP = new Rect ((Screen.width * 0.16f), (Screen.height * 0.878f), (Screen.height * 0.22f), (Screen.height * 0.1f));
		RectBack = RectBackN;


		TouchHandler.stimulateMouseTouches = true;
		TouchHandler.SharedHandler ().onTouchesBegin += new TouchHandler.TTouches (Begin);
		TouchHandler.SharedHandler ().onTouchesEnded += new TouchHandler.TTouches (Ended);
		TouchHandler.SharedHandler ().onTouchesCancelled += new TouchHandler.TTouches (Cancelled);
		TouchHandler.SharedHandler ().onTouchesMoved += new TouchHandler.TTouches (Moved);
		TouchHandler.SharedHandler ().onTouchesStationary += new TouchHandler.TTouches (Stationary);

	}



	void Begin (int fid, Vector2 pos)
	{
				
	}

	void Ended (int fid, Vector2 pos)
	{
		// Any lifted finger resets both buttons, even if another finger is still on one.
		RectForward = RectForwardN;
		RectBack = RectBackN;
	}

	void Cancelled (int fid, Vector2 pos)
	{
		RectForward = RectForwardN;
		RectBack = RectBackN;
	}

	void Moved (int fid, Vector2 pos)
	{
		if (RectForward.Contains (pos) && !Pause.paused) {
			RectForward = RectForwardP;
			RectBack = RectBackN;
			// With t = 2·deltaTime at 0.02 s per frame, rot.x rises by only 0.04 degrees, and
			// Update then eases it back toward the input target.
			rot.x = Mathf.LerpAngle (rot.x, rot.x + 1, (Time.deltaTime * 2));
			// With t = 3·deltaTime the speed stays near speedmin: at 0.02 s, t = 0.06, so the
			// speed is speedmin plus 6% of the gap to speedmax.
			transform.Translate (Vector3.forward * Time.deltaTime * Mathf.Lerp (speedmin, speedmax, (Time.deltaTime*3)));
			
				
		} else if (RectBack.Contains (pos) && !Pause.paused) {
			RectBack = RectBackP;
			RectForward = RectForwardN;
			rot.x = Mathf.LerpAngle (rot.x, rot.x - 1, (Time.deltaTime * 2));
			// Reverse speed uses fixed bounds: at 0.02 s, Lerp(15, 30, 0.03) gives 15.45 units per
			// second.
			transform.Translate (Vector3.back * Time.deltaTime *  Mathf.Lerp (15, 30, (Time.deltaTime * 1.5f)));
			
				
		} else {

			RectForward = RectForwardN;
			RectBack = RectBackN;
		}	
		
	}

	void Stationary (int fid, Vector2 pos)
	{
		
		// Repeats the Moved logic so that a finger held still keeps the craft moving.
		if (RectForward.Contains (pos) && !Pause.paused) {
			
			RectForward = RectForwardP;
			RectBack = RectBackN;
			rot.x = Mathf.LerpAngle (rot.x, rot.x + 1, (Time.deltaTime * 2));
			transform.Translate (Vector3.forward * Time.deltaTime *  Mathf.Lerp (speedmin, speedmax, (Time.deltaTime*3)));
			
				
		} else if (RectBack.Contains (pos) && !Pause.paused) {
			RectBack = RectBackP;
			rot.x = Mathf.LerpAngle (rot.x, rot.x - 1, (Time.deltaTime * 2));
			RectForward = RectForwardN;
			transform.Translate (Vector3.back * Time.deltaTime * Mathf.Lerp (15, 30, (Time.deltaTime * 1.5f)));
				
		} else {
			RectForward = RectForwardN;
			RectBack = RectBackN;
		}	
		
		
	}

	void OnDestroy ()
	{
	
	}

	void Update ()
	{


		// Clearing the velocity every frame stops physics from carrying the craft, so motion comes
		// only from Translate and the clamp below.
		rigidbody.velocity = Vector3.zero;
		// Pushes the craft 0.1 back inside the band: with LowerY at 5, a height of 4.9 becomes
		// 5.1.
		if (transform.position.y <= LowerY) {
			transform.position = new Vector3 (transform.position.x, LowerY + 0.1f, transform.position.z);
		} else if (transform.position.y >= UpperY) {
			transform.position = new Vector3 (transform.position.x, UpperY - 0.1f, transform.position.z);
		}
		input = (Application.platform == RuntimePlatform.Android) ? AccelerometerCalibrator.CalliberatedInput : new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);
		
		rot.x = Mathf.LerpAngle (rot.x, input.y * 30, Time.deltaTime * 1);
		rot.z = Mathf.LerpAngle (rot.z, input.x * -35, Time.deltaTime * 2);
		if (input.x != 0) {
			// The target is always input.x·40 degrees past the current yaw, so the craft keeps
			// turning while tilted: input.x of 0.5 at 0.02 s turns rot.y about 0.8 degrees per
			// frame.
			rot.y = Mathf.LerpAngle (rot.y, input.x * 40 + rot.y, Time.deltaTime * 2);
		}
		transform.localEulerAngles = rot;
	
	}


	void OnCollisionEnter (Collision col)
	{

		if (col.gameObject.tag == "Barrier") {
			bound = true;
			foreach (var contact in col.contacts) {
				// Only the last contact's screen point is kept.
				hitPoint = Camera.main.WorldToScreenPoint (contact.point);
			}
		}

	}

	void OnCollisionExit ()
	{
		// Clears the warning on leaving any collision, not only one with a Barrier.
		bound = false;
	}

	void OnGUI ()
	{
		if(!Pause.paused)
		{
			GUI.DrawTexture (RectForward, Forward);	
			GUI.DrawTexture (RectBack, Back);	
		
			if (bound == true) {
				// Width and height are both 0.3 of the screen width, which gives a square centred
				// horizontally.
				GUI.DrawTexture (new Rect (Screen.width*0.35f, Screen.height*0.375f, Screen.width*0.3f, Screen.width*0.3f), Blockage);
			} 
		}
		
	}



	
}
