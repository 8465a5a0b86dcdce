using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Base of the tests: a clean scene, prefs and ads before each test, the game's levels registered
// in build order (empty), and helpers that build objects as a scene holds them.
public class SceneTest {

	public SceneTest () {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		UnityEngine.Advertisements.Advertisement.adReady = true;
		Heyzap.HZVideoAd.available = false;
		foreach (string level in new[] { "splash", "mainmenu", "storeScene2", "Missions", "upgradescene", "GamePlay1", "scene4", "scene2", "scene3", "GamePlay3" }) {
			Engine.AddLevel(level, null);
		}
	}

	/// <summary>
	/// A script on a new object whose unset public fields of scene types (objects, UI, sprites,
	/// textures, sounds) get objects named after the field; it wakes once they are set.
	/// </summary>
	public static T Make<T> (string name = "Object") where T : MonoBehaviour {
		GameObject g = new GameObject(name);
		g.SetActive(false);
		T script = g.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			object value = f.IsStatic || f.GetValue(script) != null ? null
				: f.FieldType == typeof(GameObject) ? new GameObject(f.Name)
				: f.FieldType == typeof(Transform) ? new GameObject(f.Name).transform
				: f.FieldType == typeof(Button) ? Part<Image>(f.Name).gameObject.AddComponent<Button>()
				: f.FieldType == typeof(Text) || f.FieldType == typeof(Image) || f.FieldType == typeof(Slider) ? Part(f.Name, f.FieldType)
				: f.FieldType == typeof(Sprite) || f.FieldType == typeof(Texture) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(GUISkin)
				? System.Activator.CreateInstance(f.FieldType) : null;
			if (value is Object o) {
				o.name = f.Name;
			}
			if (value != null) {
				f.SetValue(script, value);
			}
		}
		g.SetActive(true);
		return script;
	}

	public static T Part<T> (string name) where T : Component {
		return (T)Part(name, typeof(T));
	}

	static Component Part (string name, System.Type type) {
		return new GameObject(name).AddComponent(type);
	}

	/// <summary>
	/// A body with a sphere collider, tagged, at a position.
	/// </summary>
	public static GameObject Body (string name, string tag, Vector3 position, float radius = 1) {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = position;
		g.AddComponent<Rigidbody>().useGravity = false;
		g.AddComponent<SphereCollider>().radius = radius;
		return g;
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Engine.Frame();
		}
	}

	public static void Press (KeyCode key) {
		Input.SetKey(key, true);
		Engine.Frame();
		Input.SetKey(key, false);
	}

	/// <summary>
	/// Holds mouse button 0 (a touch) at a GUI point, y from the top, for some frames.
	/// </summary>
	public static void Touch (float x, float y, int frames) {
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.SetMouseButton(0, true);
		Frames(frames);
		Input.SetMouseButton(0, false);
		Engine.Frame();
	}
}
