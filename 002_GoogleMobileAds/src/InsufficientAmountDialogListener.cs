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

	void Start () {
		descriptionLabel.text = descriptionText;
		neededCoinsLabel.text = "" + GameConstants.neededCoins;
	}

	public void confirmButtonClicked () {
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked();
		}
		closeButtonClicked();
	}

	public void closeButtonClicked () {
		// The dialog is its own object, also where a menu holds it as a hidden child.
		Destroy(gameObject);
	}
}
