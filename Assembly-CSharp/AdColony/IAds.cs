/*
 * Contract for an ad SDK wrapper: configure it with app and zone ids, request interstitials per
 * zone, show, cancel or destroy them, and report purchases and custom messages.
 */
namespace AdColony {

	public interface IAds {
		void Configure(string appId, AppOptions options, params string[] zoneIds);
		string GetSDKVersion();
		void RequestInterstitialAd(string zoneId, AdOptions adOptions);
		Zone GetZone(string zoneId);
		string GetUserID();
		void SetAppOptions(AppOptions options);
		AppOptions GetAppOptions();
		void SendCustomMessage(string type, string content);
		void LogInAppPurchase(string transactionId, string productId, int purchasePriceMicro, string currencyCode);
		void ShowAd(InterstitialAd ad);
		void CancelAd(InterstitialAd ad);
		void DestroyAd(string id);
	}
}
