// Stand-in for UnityEngine.RuntimePlatform (the engine is not available here).
namespace UnityEngine {
	public enum RuntimePlatform { WindowsEditor, Android }
}
