// Stand-in for UnityEngine.Input (the engine is not available here): no device is read; the host
// sets axes, keys, buttons, the mouse, touches and the accelerometer before a frame.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly bool[] mouse = new bool[3];
		static readonly bool[] mouseDown = new bool[3];
		static readonly bool[] mouseUp = new bool[3];

		/// <summary>
		/// In screen pixels, y from the bottom.
		/// </summary>
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static bool GetKey(KeyCode key) {
			return keys.Contains(key);
		}

		/// <summary>
		/// True only in the frame in which the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}

		public static bool GetButton(string buttonName) {
			return buttons.Contains(buttonName);
		}

		public static bool GetMouseButton(int button) {
			return mouse[button];
		}

		public static bool GetMouseButtonDown(int button) {
			return mouseDown[button];
		}

		public static bool GetMouseButtonUp(int button) {
			return mouseUp[button];
		}

		public static void SetAxis(string axisName, float value) {
			axes[axisName] = value;
		}

		public static void SetKey(KeyCode key, bool pressed) {
			if (!pressed) {
				keys.Remove(key);
			} else if (keys.Add(key)) {
				keysDown.Add(key);
			}
		}

		public static void SetButton(string buttonName, bool pressed) {
			if (pressed) {
				buttons.Add(buttonName);
			} else {
				buttons.Remove(buttonName);
			}
		}

		public static void SetMouseButton(int button, bool pressed) {
			mouseDown[button] |= pressed && !mouse[button];
			mouseUp[button] |= !pressed && mouse[button];
			mouse[button] = pressed;
		}

		internal static void EndFrame() {
			keysDown.Clear();
			for (int i = 0; i < mouse.Length; i++) {
				mouseDown[i] = mouseUp[i] = false;
			}
		}

		internal static void Reset() {
			EndFrame();
			axes.Clear();
			keys.Clear();
			buttons.Clear();
			for (int i = 0; i < mouse.Length; i++) {
				mouse[i] = false;
			}
			mousePosition = acceleration = Vector3.zero;
			touches = new Touch[0];
		}
	}
}
