using UnityEngine;
using AudienceNetwork;
using AudienceNetwork.Utility;

namespace AudienceNetwork {
	/// <summary>
	/// Callback for when the  interstitial ad ad is loaded.
	/// </summary>
	public delegate void FBInterstitialAdBridgeCallback();

	/// <summary>
	/// Callback for when the  interstitial ad ad has an error.
	/// </summary>
	public delegate void FBInterstitialAdBridgeErrorCallback(string error);

	/// <summary>
	/// Internal callback for when the  interstitial ad ad is finished loading.
	/// </summary>
	internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

	/// <summary>
	/// Internal callback for when the  interstitial ad ad has an error.
	/// </summary>
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
