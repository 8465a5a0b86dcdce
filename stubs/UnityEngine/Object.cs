// Stand-in for UnityEngine.Object (the engine is not available here): names, copies made by
// Instantiate, Destroy, and the rule that a destroyed object equals null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override string ToString() {
			return name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		/// <summary>
		/// The object goes at the end of the frame in which t seconds of game time have passed.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Engine.DestroyLater(obj, t);
		}

		public static void DestroyImmediate(Object obj) {
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.keptOnLoad = true;
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject g in Engine.Scene()) {
				foreach (Component c in g.components) {
					if (type.IsInstanceOfType(c)) {
						return c;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Copies a GameObject with its children and components, named "<name>(Clone)". Fields
		/// that point into the original point into the copy; public fields of scripts and all
		/// fields of engine components are copied, as the engine serializes them.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = source.CopyTree(map, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<object, Object> pair in map) {
				if (pair.Value is Component c && !(c is Transform)) {
					CopyFields((Component)pair.Key, c, map);
				}
			}
			Engine.Wake(copy);
			return map[original];
		}

		static void CopyFields(Component from, Component to, Dictionary<object, Object> map) {
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					bool engine = t.Assembly == typeof(Object).Assembly;
					if ((engine || f.IsPublic) && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) {
						f.SetValue(to, Remap(f.GetValue(from), map));
					}
				}
			}
			if (from is Behaviour b) {
				((Behaviour)to).enabled = b.enabled;
			}
		}

		static object Remap(object value, Dictionary<object, Object> map) {
			if (value is Object o) {
				return map.TryGetValue(o, out Object copy) ? copy : o;
			}
			if (value is Array a) {
				Array copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) {
					copy.SetValue(Remap(a.GetValue(i), map), i);
				}
				return copy;
			}
			return value;
		}
	}
}
