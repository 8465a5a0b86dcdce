using UnityEngine;

public class TouchHandler : MonoBehaviour {
	
	public delegate void TTouches (int fid, Vector2 pos);
	
	public event TTouches onTouchesBegin;
	public event TTouches onTouchesEnded;
	public event TTouches onTouchesCancelled;
	public event TTouches onTouchesMoved;
	public event TTouches onTouchesStationary;
	
	// When set, mouse button 0 acts as a touch with finger id 0.
	public static bool stimulateMouseTouches;
	static TouchHandler shared;
	Vector3 lastMouse;
	
	/// <summary>
	/// The one handler, made on first use (again after a level load has removed it).
	/// </summary>
	public static TouchHandler SharedHandler () {
		if (!shared) {
			shared = new GameObject("TouchHandler").AddComponent<TouchHandler>();
		}
		return shared;
	}
	
	void Update () {
		
		foreach (Touch touch in Input.touches) {
			Send(touch.phase, touch.fingerId, touch.position);
		}
		if (stimulateMouseTouches) {
			Vector3 mouse = Input.mousePosition;
			if (Input.GetMouseButtonDown(0)) {
				Send(TouchPhase.Began, 0, mouse);
			} else if (Input.GetMouseButtonUp(0)) {
				Send(TouchPhase.Ended, 0, mouse);
			} else if (Input.GetMouseButton(0)) {
				Send(mouse == lastMouse ? TouchPhase.Stationary : TouchPhase.Moved, 0, mouse);
			}
			lastMouse = mouse;
		}
	}
	
	/// <summary>
	/// Listeners get the position in GUI space, y from the top, as their GUI rects are; those
	/// whose object is gone are passed over.
	/// </summary>
	void Send (TouchPhase phase, int fid, Vector2 screen) {
		
		TTouches listeners = phase == TouchPhase.Began ? onTouchesBegin : phase == TouchPhase.Moved ? onTouchesMoved
			: phase == TouchPhase.Stationary ? onTouchesStationary : phase == TouchPhase.Ended ? onTouchesEnded : onTouchesCancelled;
		if (listeners == null) {
			return;
		}
		Vector2 pos = new Vector2(screen.x, Screen.height - screen.y);
		foreach (TTouches listener in listeners.GetInvocationList()) {
			Object owner = listener.Target as Object;
			if ((object)owner == null || owner) {
				listener(fid, pos);
			}
		}
	}
}
