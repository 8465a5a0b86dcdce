// Stand-in for UnityEngine.GUIStyle (the engine is not available here): how GUI text looks.
namespace UnityEngine {
	public class GUIStyle {
		public int fontSize;
	}
}
