using UnityEngine;

/// <summary>
/// Script of the SubMenus/InsufficientAmoutDialog prefab: shows descriptionText and the coins still
/// needed (GameConstants.neededCoins).
/// </summary>
public class InsufficientAmountDialogListener : MonoBehaviour {

	public static event System.Action AlertDialogConfirmButtonClicked;

	public static string descriptionText;

	public UILabel descriptionLabel;
	public UILabel neededCoinsLabel;

	void OnEnable () {
		descriptionLabel.text = descriptionText;
		neededCoinsLabel.text = "" + GameConstants.neededCoins;
	}

	public void confirmButtonClicked () {
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked();
		}
		closeButtonClicked();
	}

	/// <summary>
	/// Hides the dialog; where a menu holds it as a child, the menu shows it again with the new
	/// shortfall.
	/// </summary>
	public void closeButtonClicked () {
		gameObject.SetActive(false);
	}
}
