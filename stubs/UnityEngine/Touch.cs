// Stand-in for UnityEngine.Touch (the engine is not available here): one finger on the screen, as
// the host sets it (position in screen pixels, y from the bottom).
namespace UnityEngine {
	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
