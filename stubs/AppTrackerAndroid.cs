// Stand-in for the AppTracker Android plugin (not available here): no ad network is asked; the
// placement asked to be cached is recorded for the host.
public class AppTrackerAndroid {
	public static string cachedPlacement;

	public static void loadModuleToCache(string placement) {
		cachedPlacement = placement;
	}
}
