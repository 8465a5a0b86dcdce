// Stand-in for UnityEngine.GUISkin (the engine is not available here): a set of GUI styles.
namespace UnityEngine {
	public class GUISkin : Object {
		public GUIStyle[] customStyles = { new GUIStyle() };
	}
}
