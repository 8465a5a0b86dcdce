// Stand-in for UnityEngine.Time (the engine is not available here): game time, which the player
// loop advances; inside FixedUpdate it is the time and length of the fixed step.
namespace UnityEngine {
	public static class Time {
		static float frameTime;
		static float frameDelta;
		internal static float fixedTime;
		internal static bool inFixedStep;

		public static float fixedDeltaTime = 0.02f;

		/// <summary>
		/// 0 stops game time, FixedUpdate and Invokes; 1 is normal speed.
		/// </summary>
		public static float timeScale = 1;

		public static float time { get { return inFixedStep ? fixedTime : frameTime; } }
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }

		internal static void Advance(float seconds) {
			frameDelta = seconds * timeScale;
			frameTime += frameDelta;
		}

		internal static void Reset() {
			frameTime = frameDelta = fixedTime = 0;
			timeScale = 1;
			inFixedStep = false;
		}
	}
}
