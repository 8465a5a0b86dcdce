// Stand-in for UnityEngine.RaycastHit (the engine is not available here): what a ray met first.
namespace UnityEngine {
	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
		public float distance;
		public Transform transform;
	}
}
