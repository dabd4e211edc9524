// Stand-in for the ad network's SDK: requests load at once, and each interstitial shown is counted.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		AdRequest () {
		}

		public class Builder
		{
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class InterstitialAd
	{
		public static int ShownCount { get; private set; }

		bool loaded;

		public InterstitialAd (string adUnitId) {
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (loaded)
				ShownCount++;
		}

		internal static void ResetStandIn () {
			ShownCount = 0;
		}
	}
}
