// Stand-in for UnityEngine.Collider (the engine is not available here): the shape that physics
// tests; here every shape is a sphere.
namespace UnityEngine {
	public class Collider : Component {
		internal virtual float size { get { return 0; } }

		/// <summary>
		/// The body this collider moves with: on its own object or on a parent.
		/// </summary>
		internal Rigidbody body {
			get {
				for (Transform t = transform; t; t = t.parent) {
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r) {
						return r;
					}
				}
				return null;
			}
		}
	}
}
