// Stand-in for UnityEngine.Physics (the engine is not available here): plain sphere physics. Each
// fixed step moves the bodies, then tells both sides of a pair that starts or stops touching; at
// least one side must be a body that is not kinematic. Bodies pass through each other.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Physics {
		static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// The nearest collider along the ray; colliders that hold the origin are not met.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = default(RaycastHit);
			float best = float.MaxValue;
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders()) {
				Vector3 oc = origin - c.transform.position;
				float b = Vector3.Dot(oc, d), inside = oc.sqrMagnitude - c.size * c.size, disc = b * b - inside;
				if (inside <= 0 || disc < 0) {
					continue;
				}
				float t = -b - (float)Math.Sqrt(disc);
				if (t >= 0 && t < best) {
					best = t;
					hitInfo = new RaycastHit { point = origin + d * t, collider = c, distance = t, transform = c.transform };
				}
			}
			return best < float.MaxValue;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return Colliders().FindAll(c => Vector3.Distance(c.transform.position, position) <= radius + c.size).ToArray();
		}

		static List<Collider> Colliders() {
			var found = new List<Collider>();
			foreach (GameObject g in Engine.Scene()) {
				found.AddRange(g.components.FindAll(c => c is Collider && !c.destroyed).ConvertAll(c => (Collider)c));
			}
			return found;
		}

		static bool Moving(Rigidbody r) {
			return r && !r.isKinematic;
		}

		/// <summary>
		/// One fixed step. A pair touches when the spheres meet anywhere along the step's motion,
		/// so fast shots do not pass through.
		/// </summary>
		internal static void Step(float dt) {
			List<Collider> colliders = Colliders();
			var before = new Dictionary<Collider, Vector3>();
			foreach (Collider c in colliders) {
				before[c] = c.transform.position;
			}
			foreach (GameObject g in Engine.Scene()) {
				Rigidbody r = g.GetComponent<Rigidbody>();
				if (Moving(r)) {
					r.velocity += (gravity * (r.useGravity ? 1 : 0) + r.force / r.mass) * dt;
					g.transform.position += r.velocity * dt;
				}
				if (r) {
					r.force = Vector3.zero;
				}
			}
			var now = new HashSet<(Collider, Collider)>();
			var events = new List<(Collider, Collider, Vector3, string)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.body, rb = b.body;
					if (ra == rb || !Moving(ra) && !Moving(rb)) {
						continue;
					}
					Vector3 a0 = before[a], b0 = before[b], am = a.transform.position - a0, bm = b.transform.position - b0;
					Vector3 d0 = a0 - b0, m = am - bm;
					float s = m.sqrMagnitude > 0 ? Mathf.Clamp(-Vector3.Dot(d0, m) / m.sqrMagnitude, 0, 1) : 1;
					if ((d0 + m * s).magnitude > a.size + b.size) {
						continue;
					}
					now.Add((a, b));
					if (!touching.Contains((a, b))) {
						Vector3 pa = a0 + am * s, pb = b0 + bm * s;
						events.Add((a, b, pb + (pa - pb).normalized * b.size, "OnCollisionEnter"));
					}
				}
			}
			foreach ((Collider a, Collider b) in touching) {
				if (!now.Contains((a, b)) && a && b) {
					events.Add((a, b, (a.transform.position + b.transform.position) / 2, "OnCollisionExit"));
				}
			}
			touching = now;
			foreach ((Collider a, Collider b, Vector3 point, string message) in events) {
				Tell(a, b, point, message);
				Tell(b, a, point, message);
			}
		}

		static void Tell(Collider to, Collider other, Vector3 point, string message) {
			var collision = new Collision {
				gameObject = other.gameObject, collider = other,
				contacts = new[] { new ContactPoint { point = point } }
			};
			foreach (Component c in to.gameObject.components.ToArray()) {
				if (c is Behaviour b && b.awoken && !to.gameObject.destroyed) {
					Engine.Send(b, message, collision);
				}
			}
		}
	}
}
