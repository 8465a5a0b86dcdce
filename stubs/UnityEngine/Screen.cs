// Stand-in for UnityEngine.Screen (the engine is not available here): the size the host sets.
namespace UnityEngine {
	public static class Screen {
		public static int width = 800;
		public static int height = 480;
		public static bool lockCursor;
	}
}
