// Stand-in for the ad SDKs' types (GoogleMobileAds.Api, AdColony) that the first commit's ad
// interfaces name. Nothing calls those interfaces, so the types carry no members.
namespace GoogleMobileAds.Api {
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : System.EventArgs { }
	public class CustomNativeEventArgs : System.EventArgs { }
}

namespace AdColony {
	public class AppOptions { }
	public class AdOptions { }
	public class Zone { }
	public class InterstitialAd { }
}
