// Stand-in for UnityEngine.KeyCode (the engine is not available here): the keys the scripts read.
namespace UnityEngine {
	public enum KeyCode { None, Escape, A, D, R, W }
}
