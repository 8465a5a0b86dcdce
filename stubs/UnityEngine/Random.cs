// Stand-in for UnityEngine.Random (the engine is not available here): random numbers.
namespace UnityEngine {
	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// An int from min to max, max excluded (min when they are equal).
		/// </summary>
		public static int Range(int min, int max) {
			return max <= min ? min : source.Next(min, max);
		}

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (max - min) * (source.Next(0, 1000001) / 1000000f);
		}
	}
}
