using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ads of the scene (tag "UI"): ChangeState acts on AdConstants.currentState.
/// </summary>
public class AdManager : MonoBehaviour {

	public string interstitialAdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

	private InterstitialAd interstitial;

	void Awake () {
		RequestInterstitial();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void ChangeState () {
		if (AdConstants.currentState == AdConstants.States.OnGameOver) {
			// Shown only until ads are turned off; an interstitial shows once, so the next one is
			// loaded straight after.
			if (GameConstants.shouldDisplayAds() && interstitial.IsLoaded()) {
				interstitial.Show();
				RequestInterstitial();
			}
		} else if (AdConstants.currentState == AdConstants.States.OnMoreGames) {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=" + AdConstants.packageName);
		}
	}
}
