// Stand-in for UnityEngine.GUI (the engine is not available here): nothing is drawn; what the
// scripts draw in a frame is kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		/// <summary>
		/// The textures and texts drawn in this frame's OnGUI.
		/// </summary>
		public static readonly List<object> drawn = new List<object>();

		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) {
			drawn.Add(image);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			drawn.Add(text);
		}

		/// <summary>
		/// True when the mouse went down inside the rect in this frame.
		/// </summary>
		public static bool Button(Rect position, string text) {
			drawn.Add(text);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}
}
