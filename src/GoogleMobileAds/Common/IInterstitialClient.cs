/*
 * Declares an interstitial ad client that is created for an ad unit id, loaded with a request,
 * checked with IsLoaded, then shown and destroyed. Five events report load, failure, opening,
 * closing and leaving the app.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Represents a client for interacting with the Mobile Ads Interstitial API.
	public interface IInterstitialClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateInterstitialAd(string adUnitId);

		void LoadAd(AdRequest request);

		bool IsLoaded();

		void ShowInterstitial();

		void DestroyInterstitial();
	}
}
