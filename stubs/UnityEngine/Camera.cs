// Stand-in for UnityEngine.Camera (the engine is not available here): nothing is rendered; it
// projects world points to the screen.
using System;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// <summary>
		/// The first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = g.GetComponent<Camera>();
					if (c && c.enabled) {
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Screen pixels (y from the bottom) and, as z, the depth in front of the camera.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 p = transform.InverseTransformDirection(position - transform.position);
			float half = (float)Math.Tan(fieldOfView * Math.PI / 360) * p.z;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((p.x / (half * aspect) + 1) / 2 * Screen.width, (p.y / half + 1) / 2 * Screen.height, p.z);
		}
	}
}
