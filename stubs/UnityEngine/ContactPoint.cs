// Stand-in for UnityEngine.ContactPoint (the engine is not available here): where two colliders
// touch.
namespace UnityEngine {
	public struct ContactPoint {
		public Vector3 point;
	}
}
