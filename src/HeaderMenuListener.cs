using UnityEngine;

/// <summary>
/// The header bar (tag "Header") with the coin count and the home and setting buttons.
/// </summary>
public class HeaderMenuListener : MonoBehaviour {

	public UILabel coinsLabel;
	public GameObject settingButton;
	public GameObject homeButton;

	public void updateCoins () {
		coinsLabel.text = "" + GameConstants.getCoins();
	}

	public void disableSettingButton () {
		settingButton.SetActive(false);
	}

	public void enableSettingButton () {
		settingButton.SetActive(true);
	}

	public void disableHomeButton () {
		homeButton.SetActive(false);
	}

	public void enableHomeButton () {
		homeButton.SetActive(true);
	}
}
