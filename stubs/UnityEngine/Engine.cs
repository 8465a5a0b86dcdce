// Stand-in for the engine's player loop (the engine is not available here). This is the host's
// side, for the example and the tests: they register levels, make prefabs and run frames; a frame
// calls the scripts' message methods in the engine's order.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Engine {
		class Invocation {
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int pendingLevel = -1;

		internal static int frameCount;

		/// <summary>
		/// Adds a level to the build order; build makes its objects when it loads.
		/// </summary>
		public static void AddLevel(string name, Action build) {
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// An object kept out of the scene, as a prefab asset is: it gets no messages and no
		/// lookup finds it, but Instantiate copies it into the scene. Objects parented to it
		/// before they get components are part of it.
		/// </summary>
		public static GameObject NewPrefab(string name) {
			return new GameObject(name) { prefab = true };
		}

		/// <summary>
		/// Clears the scene, the levels, time, input and what was recorded, between runs.
		/// </summary>
		public static void Reset() {
			foreach (GameObject g in objects) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			loading.Clear();
			levels.Clear();
			Physics.touching.Clear();
			pendingLevel = -1;
			Time.Reset();
			Input.Reset();
			GUI.drawn.Clear();
			Debug.log.Clear();
			AudioSource.playedAtPoint.Clear();
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Application.Reset();
		}

		/// <summary>
		/// One frame of the given length: Start for new scripts, the fixed steps that fit (with
		/// FixedUpdate and physics), Update, Invokes and coroutines, LateUpdate, OnGUI, then the
		/// destroys that are due and a pending level load.
		/// </summary>
		public static void Frame(float seconds = 0.02f) {
			frameCount++;
			Time.Advance(seconds);
			RunStarts();
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-4f) {
				Time.fixedTime += Time.fixedDeltaTime;
				Time.inFixedStep = true;
				RunStarts();
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.owner.gameObject.activeInHierarchy && !co.done && co.Ready) {
					co.Step();
				}
			}
			coroutines.RemoveAll(co => co.done || !co.owner);
			Broadcast("LateUpdate");
			GUI.drawn.Clear();
			Broadcast("OnGUI");
			Input.EndFrame();
			foreach (KeyValuePair<Object, float> d in doomed.ToArray()) {
				if (d.Value <= Time.time) {
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			}
			Load();
		}

		/// <summary>
		/// Runs frames for the given seconds of real time.
		/// </summary>
		public static void Run(float seconds, float frame = 0.02f) {
			for (float t = 0; t < seconds - 1e-4f; t += frame) {
				Frame(frame);
			}
		}

		/// <summary>
		/// The objects in the scene that are active.
		/// </summary>
		internal static List<GameObject> Scene() {
			return objects.FindAll(g => g.inScene && g.activeInHierarchy);
		}

		static void RunStarts() {
			bool any = true;
			while (any) {
				any = false;
				foreach (GameObject g in Scene()) {
					foreach (Component c in g.components.ToArray()) {
						if (c is Behaviour b && b.awoken && !b.started && b.enabled && !b.destroyed && g.activeInHierarchy) {
							b.started = any = true;
							Send(b, "Start");
						}
					}
				}
			}
		}

		static void Broadcast(string message) {
			foreach (GameObject g in Scene()) {
				foreach (Component c in g.components.ToArray()) {
					if (c is Behaviour b && b.started && b.enabled && !b.destroyed && g.activeInHierarchy) {
						Send(b, message);
					}
				}
			}
		}

		static void RunInvokes() {
			foreach (Invocation i in invokes.ToArray()) {
				while (invokes.Contains(i) && i.owner && i.due <= Time.time) {
					if (i.rate > 0) {
						i.due += i.rate;
					} else {
						invokes.Remove(i);
					}
					Call(i.owner, i.method);
				}
			}
			invokes.RemoveAll(i => !i.owner);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) {
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, rate = rate });
		}

		internal static void CancelInvokes(MonoBehaviour owner, string method) {
			invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
		}

		/// <summary>
		/// Awake (once) and OnEnable for a script, or for every script under an object, when it
		/// is active in the scene.
		/// </summary>
		internal static void Wake(Component c) {
			if (c is Behaviour b && !b.destroyed) {
				if (!b.awoken) {
					b.awoken = true;
					Send(b, "Awake");
				}
				if (b.enabled && b.gameObject.activeInHierarchy) {
					Send(b, "OnEnable");
				}
			}
		}

		internal static void Wake(GameObject g) {
			if (g.inScene && g.activeInHierarchy) {
				Activated(g, true);
			}
		}

		internal static void Activated(GameObject g, bool on) {
			if (!g.inScene) {
				return;
			}
			foreach (Component c in g.components.ToArray()) {
				if (on) {
					Wake(c);
				} else if (c is Behaviour b && b.awoken && b.enabled) {
					Send(b, "OnDisable");
				}
			}
			foreach (Transform child in g.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) {
					Activated(child.gameObject, on);
				}
			}
		}

		internal static void Send(Component c, string message, params object[] args) {
			MethodInfo m = Find(c.GetType(), message, args.Length);
			if (m != null) {
				Invoke(c, m, m.GetParameters().Length == 0 ? null : args);
			}
		}

		/// <summary>
		/// Calls a script's method by name, as Invoke and StartCoroutine do.
		/// </summary>
		internal static object Call(Component c, string method) {
			MethodInfo m = Find(c.GetType(), method, 0);
			if (m == null) {
				throw new MissingMethodException(c.GetType().Name, method);
			}
			return Invoke(c, m, null);
		}

		static object Invoke(Component c, MethodInfo m, object[] args) {
			try {
				return m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>
		/// A method of the class or its base classes, public or not, taking at most the given
		/// number of arguments.
		/// </summary>
		static MethodInfo Find(Type type, string name, int args) {
			if (methods.TryGetValue((type, name, args), out MethodInfo found)) {
				return found;
			}
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == name && m.GetParameters().Length <= args) {
						found = m;
					}
				}
			}
			return methods[(type, name, args)] = found;
		}

		internal static void DestroyLater(Object obj, float t) {
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>
		/// OnDisable and OnDestroy for its scripts, then the object and its children are gone,
		/// with their Invokes and coroutines.
		/// </summary>
		internal static void DestroyNow(Object obj) {
			if (!obj) {
				return;
			}
			GameObject g = obj as GameObject;
			if (g != null) {
				foreach (Transform child in g.transform.children.ToArray()) {
					DestroyNow(child.gameObject);
				}
			}
			foreach (Component c in g != null ? g.components.ToArray() : new[] { (Component)obj }) {
				if (c is Behaviour b && b.awoken && c.gameObject.inScene) {
					if (b.enabled && c.gameObject.activeInHierarchy) {
						Send(b, "OnDisable");
					}
					Send(b, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			if (g != null) {
				g.transform.SetParent(null, false);
				g.destroyed = true;
				objects.Remove(g);
			}
		}

		internal static int LevelIndex(string name) {
			int index = levels.FindIndex(l => l.Key == name);
			if (index < 0) {
				Debug.LogError("Level '" + name + "' is not in the build order");
			}
			return index;
		}

		internal static void LoadLevel(int index) {
			if (index >= 0 && index < levels.Count) {
				pendingLevel = index;
			}
		}

		internal static AsyncOperation LoadLevelAsync(int index) {
			if (index < 0 || index >= levels.Count) {
				return null;
			}
			var op = new AsyncOperation(index);
			loading.Add(op);
			return op;
		}

		/// <summary>
		/// A background load rises to 0.9 over frames and loads in the frame after; a plain
		/// LoadLevel loads at the end of the frame that asked for it.
		/// </summary>
		static void Load() {
			foreach (AsyncOperation op in loading.ToArray()) {
				if (op.progress < 0.9f) {
					op.progress = Math.Min(0.9f, op.progress + 0.3f);
				} else {
					loading.Remove(op);
					LoadNow(op.level);
					op.progress = 1;
					op.isDone = true;
				}
			}
			if (pendingLevel >= 0) {
				int index = pendingLevel;
				pendingLevel = -1;
				LoadNow(index);
			}
		}

		static void LoadNow(int index) {
			foreach (GameObject g in objects.ToArray()) {
				if (!g.transform.parent && !g.keptOnLoad) {
					DestroyNow(g);
				}
			}
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].Key;
			levels[index].Value?.Invoke();
		}
	}
}
