// Stand-in for UnityEngine.GameObject (the engine is not available here): components, tags,
// activation and the lookups of the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Holds an object's components and transform, adds itself to Engine.objects when made, and
	/// answers lookups by name and tag; Instantiate copies a tree through CopyTree and fills the
	/// copied fields afterwards.
	/// </summary>
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool prefab;
		internal bool keptOnLoad;
		Transform t;

		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			t = new Transform();
			Link(t);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return t; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (!t.parent || t.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// In the scene: not destroyed and not part of a prefab that the host keeps aside.
		/// </summary>
		internal bool inScene { get { return !destroyed && !t.root.gameObject.prefab; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) {
				Engine.Activated(this, !was);
			}
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds what [RequireComponent] asks for first; a script gets Awake and OnEnable at once
		/// when its object is active in the scene.
		/// </summary>
		public Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(r.type) == null) {
					AddComponent(r.type);
				}
			}
			if (typeof(Transform).IsAssignableFrom(type)) {
				if (t.GetType() != type) {
					SwapTransform(type);
				}
				return t;
			}
			Component c = Link((Component)Activator.CreateInstance(type, true));
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (f.FieldType.IsArray && f.GetValue(c) == null) {
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				}
			}
			if (inScene && activeInHierarchy) {
				Engine.Wake(c);
			}
			return c;
		}

		internal Component Link(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		void SwapTransform(Type type) {
			Transform old = t;
			t = (Transform)Activator.CreateInstance(type, true);
			components[components.IndexOf(old)] = t;
			t.gameObject = this;
			t.Replace(old);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c) && !c.destroyed) {
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// This object first, then its children depth first; inactive objects are left out.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component {
			var found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) where T : Component {
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component c in components) {
				if (c is T match && !c.destroyed) {
					found.Add(match);
				}
			}
			foreach (Transform child in t.children) {
				child.gameObject.Collect(found);
			}
		}

		/// <summary>
		/// Compares the whole name only, unlike Unity, where a name holding a slash is read as a
		/// path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (GameObject g in Engine.Scene()) {
				if (g.name == name) {
					return g;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}

		/// <summary>
		/// A tag that no object carries gives an empty array here, while Unity throws when the tag
		/// is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			var found = new List<GameObject>();
			foreach (GameObject g in Engine.Scene()) {
				if (g.tag == tag) {
					found.Add(g);
				}
			}
			return found.ToArray();
		}

		internal GameObject CopyTree(Dictionary<object, Object> map, Transform parent) {
			var g = new GameObject(name) { tag = tag, active = active };
			map[this] = g;
			if (t.GetType() != typeof(Transform)) {
				g.SwapTransform(t.GetType());
			}
			map[t] = g.t;
			g.t.CopyFrom(t);
			g.t.SetParent(parent, false);
			foreach (Component c in components) {
				if (c != t) {
					map[c] = g.Link((Component)Activator.CreateInstance(c.GetType(), true));
				}
			}
			foreach (Transform child in t.children) {
				child.gameObject.CopyTree(map, g.t);
			}
			return g;
		}
	}
}
