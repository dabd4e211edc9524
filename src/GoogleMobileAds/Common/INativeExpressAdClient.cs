/*
 * Declares a native express ad view client that is created with a size and placement, loaded with
 * a request, then shown, hidden or destroyed. Five events report load, failure, opening, closing
 * and leaving the app.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Represents a client for interacting with the Mobile Ads Native API.
	public interface INativeExpressAdClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
		                               AdPosition position);

		/// <summary>
		/// This overload places the view at x and y coordinates instead of at a preset AdPosition.
		/// </summary>
		void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x,
		                               int y);

		void LoadAd(AdRequest request);

		void ShowNativeExpressAdView();

		void HideNativeExpressAdView();

		void DestroyNativeExpressAdView();
	}
}
