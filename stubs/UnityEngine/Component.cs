// Stand-in for UnityEngine.Component (the engine is not available here): a part of a GameObject.
namespace UnityEngine {
	public class Component : Object {
		internal GameObject gameObjectLink;

		public GameObject gameObject { get { return gameObjectLink; } internal set { gameObjectLink = value; } }
		public Transform transform { get { return gameObjectLink.transform; } }
		public override string name { get { return gameObjectLink.name; } set { gameObjectLink.name = value; } }
		public string tag { get { return gameObjectLink.tag; } set { gameObjectLink.tag = value; } }

		public Rigidbody rigidbody { get { return gameObjectLink.rigidbody; } }
		public AudioSource audio { get { return gameObjectLink.audio; } }
		public Renderer renderer { get { return gameObjectLink.renderer; } }
		public Collider collider { get { return gameObjectLink.collider; } }

		/// <summary>
		/// This stub requires T to be a Component; Unity's GetComponent&lt;T&gt; has no such
		/// constraint and also accepts interface types.
		/// </summary>
		public T GetComponent<T>() where T : Component {
			return gameObjectLink.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			return gameObjectLink.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			return gameObjectLink.GetComponentsInChildren<T>();
		}
	}
}
