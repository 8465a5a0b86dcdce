// Stand-in for the Unity Ads SDK's ShowOptions (not available here): what to call when an ad
// closes.
using System;

namespace UnityEngine.Advertisements {
	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}
}
