// Stand-in for UnityEngine.Collision (the engine is not available here): what a collision message
// tells about the other side.
namespace UnityEngine {
	public class Collision {
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}
}
