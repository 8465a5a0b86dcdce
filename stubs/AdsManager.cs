// Stand-in for the ad plugin's AdsManager (not available here): no ad network is asked; it records
// whether the banner is shown and the last request, for the host.
public class AdsManager {
	static AdsManager shared;

	public bool bannerShown;
	public string lastRequest;

	public static AdsManager SharedObject() {
		if (shared == null) {
			shared = new AdsManager();
		}
		return shared;
	}

	public void ShowBanner() {
		bannerShown = true;
		lastRequest = "ShowBanner";
	}

	public void HideBanner() {
		bannerShown = false;
		lastRequest = "HideBanner";
	}

	public void HideAdmobInterstitial() {
		lastRequest = "HideAdmobInterstitial";
	}

	public void HideLeadboltInterstitial() {
		lastRequest = "HideLeadboltInterstitial";
	}

	public void HideHeyzapInterstitial() {
		lastRequest = "HideHeyzapInterstitial";
	}

	public void ShowHeyzapInterstitial() {
		lastRequest = "ShowHeyzapInterstitial";
	}

	public void ShowUnityADS() {
		lastRequest = "ShowUnityADS";
	}
}
