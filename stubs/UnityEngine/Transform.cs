// Stand-in for UnityEngine.Transform (the engine is not available here): position, rotation and
// scale, kept local to the parent.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Unlike Unity's public members of the same names, TransformPoint, InverseTransformPoint and
	/// lossyScale are private in this stub.
	/// </summary>
	public class Transform : Component {
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 scale = new Vector3(1, 1, 1);
		Transform parentLink;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		public Vector3 position {
			get { return parentLink ? parentLink.TransformPoint(localPos) : localPos; }
			set { localPos = parentLink ? parentLink.InverseTransformPoint(value) : value; }
		}

		public Quaternion rotation {
			get { return parentLink ? parentLink.rotation * localRot : localRot; }
			set { localRot = parentLink ? Quaternion.Inverse(parentLink.rotation) * value : value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Transform parent { get { return parentLink; } set { SetParent(value, true); } }
		public Transform root { get { return parentLink ? parentLink.root : this; } }

		Vector3 lossyScale { get { return parentLink ? Vector3.Scale(parentLink.lossyScale, scale) : scale; } }

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target) {
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero) {
				rotation = Quaternion.LookRotation(direction);
			}
		}

		public Vector3 InverseTransformDirection(Vector3 direction) {
			return Quaternion.Inverse(rotation) * direction;
		}

		Vector3 TransformPoint(Vector3 point) {
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		Vector3 InverseTransformPoint(Vector3 point) {
			Vector3 local = Quaternion.Inverse(rotation) * (point - position);
			Vector3 s = lossyScale;
			return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
		}

		/// <summary>
		/// SetParent is internal here, while Unity's Transform.SetParent(Transform, bool) is
		/// public. The parent setter calls it with worldPositionStays true, which keeps the world
		/// position as Unity's setter does.
		/// </summary>
		internal void SetParent(Transform newParent, bool worldPositionStays) {
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentLink) {
				parentLink.children.Remove(this);
			}
			parentLink = newParent;
			if (newParent) {
				newParent.children.Add(this);
			}
			if (worldPositionStays) {
				position = p;
				rotation = r;
			}
		}

		internal void CopyFrom(Transform other) {
			localPos = other.localPos;
			localRot = other.localRot;
			scale = other.scale;
		}

		/// <summary>
		/// Takes the place of another transform of the same object (a RectTransform does so).
		/// </summary>
		internal void Replace(Transform old) {
			CopyFrom(old);
			parentLink = old.parentLink;
			if (parentLink) {
				parentLink.children[parentLink.children.IndexOf(old)] = this;
			}
			foreach (Transform child in old.children) {
				child.parentLink = this;
			}
			children.AddRange(old.children);
		}
	}
}
