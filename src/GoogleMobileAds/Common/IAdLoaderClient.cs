using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Represents a client for interacting with the Mobile Ads Native API.
	public interface IAdLoaderClient
	{
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<CustomNativeEventArgs>
			OnCustomNativeTemplateAdLoaded;

		/// <summary>
		/// Results come back only through the two events above, not as a return value.
		/// </summary>
		void LoadAd(AdRequest request);
	}
}
