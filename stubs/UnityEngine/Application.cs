// Stand-in for UnityEngine.Application (the engine is not available here): levels load from the
// build order the host registered; quitting and opened URLs are recorded for the host.
namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Set by the host to play as another device.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		public static bool quitRequested { get; private set; }
		public static string openedURL { get; private set; }

		/// <summary>
		/// The level loads at the end of this frame.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.LoadLevel(Engine.LevelIndex(name));
		}

		public static void LoadLevel(int index) {
			Engine.LoadLevel(index);
		}

		public static AsyncOperation LoadLevelAsync(string levelName) {
			return Engine.LoadLevelAsync(Engine.LevelIndex(levelName));
		}

		public static AsyncOperation LoadLevelAsync(int index) {
			return Engine.LoadLevelAsync(index);
		}

		public static void Quit() {
			quitRequested = true;
		}

		public static void OpenURL(string url) {
			openedURL = url;
		}

		internal static void Reset() {
			loadedLevelName = null;
			loadedLevel = 0;
			platform = RuntimePlatform.WindowsEditor;
			quitRequested = false;
			openedURL = null;
		}
	}
}
