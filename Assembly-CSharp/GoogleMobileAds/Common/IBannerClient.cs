/*
 * Platform banner contract: create the view at an AdPosition anchor or at x, y coordinates, then
 * load a request and show, hide or destroy it. Events report load, failure, opening, closing and
 * leaving the app.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

	public interface IBannerClient {
		event EventHandler<EventArgs> OnAdLoaded;
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		event EventHandler<EventArgs> OnAdOpening;
		event EventHandler<EventArgs> OnAdClosed;
		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}
}
