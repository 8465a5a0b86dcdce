// Stand-in for UnityEngine.Debug (the engine is not available here): the engine's log, kept for
// the host to read; lines are drawn nowhere, as nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Debug {
		public static readonly List<string> log = new List<string>();

		public static void Log(object message) {
			log.Add(message == null ? "Null" : message.ToString());
		}

		internal static void LogError(object message) {
			Log("Error: " + message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color) {
		}
	}
}
