// Stand-in for the shipped game's ad networks (AdsManager): no ad is fetched or shown. It keeps and
// prints which ads would show, and a rewarded video, once "watched", grants its reward the way
// rewardedVideo expects it: PlayerPrefs GetReward set to "true" and saved.
using UnityEngine;

public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;
	public bool banner, bannerBottom, largeNativeAd;

	void Awake () {
		Instance = this;
	}

	void Show (string ad) {
		Debug.Log("Ads: " + ad);
	}

	public void showBanner () { banner = true; Show("banner top"); }
	public void showBannerBottom () { bannerBottom = true; Show("banner bottom"); }
	public void hideBanner () { banner = false; Show("hide banner top"); }
	public void hideBannerBottom () { bannerBottom = false; Show("hide banner bottom"); }
	public void showNativeAds (string size) { largeNativeAd = size == "large"; Show("native " + size); }
	public void hideLargeNativeAd () { largeNativeAd = false; Show("hide native large"); }
	public void ShowInterstitail () { Show("interstitial"); }
	public void QuitAD () { Show("quit"); }
	public void PauseAD () { Show("pause"); }
	public void LevelCompleteAD () { Show("level complete"); }
	public void LevelFailAd () { Show("level fail"); }

	public void ShowUnityRewardAndAppLovinReward () {
		Show("rewarded video");
		PlayerPrefs.SetString("GetReward", "true");
		PlayerPrefs.Save();
	}
}
