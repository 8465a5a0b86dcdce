// Stand-in for UnityEngine.Mathf (the engine is not available here): float maths.
using System;

namespace UnityEngine {
	public static class Mathf {
		public const float PI = (float)Math.PI;

		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Clamp(t, 0, 1);
		}

		/// <summary>
		/// Lerp that goes the shorter way round, for angles in degrees.
		/// </summary>
		public static float LerpAngle(float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180) {
				delta -= 360;
			}
			return a + delta * Clamp(t, 0, 1);
		}

		public static float Acos(float f) {
			return (float)Math.Acos(f);
		}
	}
}
