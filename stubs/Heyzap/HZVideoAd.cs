// Stand-in for the Heyzap SDK's HZVideoAd (not available here): no ad network is asked. No video
// is available unless the host says so; shown videos are counted for the host.
namespace Heyzap {
	public class HZVideoAd {
		public static bool available;
		public static int shown;

		public static bool IsAvailable() {
			return available;
		}

		public static void Show() {
			shown++;
		}
	}
}
