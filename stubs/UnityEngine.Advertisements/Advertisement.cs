// Stand-in for the Unity Ads SDK's Advertisement (not available here): no ad network is asked.
// An ad is ready unless the host says there is none, and a shown ad finishes at once.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		/// <summary>
		/// Set by the host; false means no ad is ready.
		/// </summary>
		public static bool adReady = true;

		/// <summary>
		/// How many ads were shown, for the host.
		/// </summary>
		public static int shown;

		public static bool isReady() {
			return adReady;
		}

		public static bool isReady(string zoneId) {
			return adReady;
		}

		public static void Show(string zoneId, ShowOptions options) {
			if (adReady) {
				shown++;
			}
			if (options != null && options.resultCallback != null) {
				options.resultCallback(adReady ? ShowResult.Finished : ShowResult.Failed);
			}
		}
	}
}
