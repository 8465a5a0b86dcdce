// Stand-in for UnityEngine.Rigidbody (the engine is not available here): a body that the physics
// step moves by its velocity, gravity and the forces added to it.
namespace UnityEngine {
	public class Rigidbody : Component {
		internal Vector3 force;

		// A property, as in the engine: reading it gives a copy.
		public Vector3 velocity { get; set; }
		public float mass = 1;
		public bool useGravity = true;
		public bool isKinematic;

		/// <summary>
		/// A force, applied over the next physics step.
		/// </summary>
		public void AddForce(Vector3 force) {
			this.force += force;
		}

		/// <summary>
		/// Pushes away from a point below the explosion by upwardsModifier, weaker with distance
		/// and nothing beyond the radius.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) {
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance <= explosionRadius) {
				Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
				AddForce((transform.position - from).normalized * explosionForce * (1 - distance / explosionRadius));
			}
		}
	}
}
