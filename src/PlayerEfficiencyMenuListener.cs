using UnityEngine;

/// <summary>
/// The dialog tagged "PlayerGymDialog", showing the player's coins.
/// </summary>
public class PlayerEfficiencyMenuListener : MonoBehaviour {

	public UILabel coinsLabel;

	public void updateCoins () {
		coinsLabel.text = "" + GameConstants.getCoins();
	}
}
