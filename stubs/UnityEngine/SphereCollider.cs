// Stand-in for UnityEngine.SphereCollider (the engine is not available here): a sphere round the
// object's position.
namespace UnityEngine {
	public class SphereCollider : Collider {
		public float radius = 0.5f;

		internal override float size { get { return radius; } }
	}
}
