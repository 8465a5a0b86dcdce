// Stand-in for the Unity Ads SDK's ShowResult (not available here): how an ad ended.
namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }
}
