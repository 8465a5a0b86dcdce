// Stand-in for UnityEngine.TouchPhase (the engine is not available here).
namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
}
