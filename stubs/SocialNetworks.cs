// Stand-in for the social sharing plugin's SocialNetworks (not available here): nothing is posted;
// what was shared is recorded for the host.
public class SocialNetworks {
	public static string sharedTitle;
	public static string sharedURL;

	public static void ShareURL(string title, string url) {
		sharedTitle = title;
		sharedURL = url;
	}
}
