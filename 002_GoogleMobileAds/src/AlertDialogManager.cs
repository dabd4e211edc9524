using UnityEngine;

/// <summary>
/// Script of the SubMenus/AlertDialog prefab. The opener sets the static texts and subscribes to
/// AlertDialogConfirmButtonClicked before instantiating it. Closing the dialog either way drops
/// those subscribers; confirm runs them first.
/// </summary>
public class AlertDialogManager : MonoBehaviour {

	public static event System.Action AlertDialogConfirmButtonClicked;

	public static string descriptionText;
	public static bool enableCloseButton;
	public static bool shouldShowCoinWidget;
	public static string coinText;

	public UILabel descriptionLabel;
	public UILabel coinLabel;
	public GameObject coinWidget;
	public GameObject closeButton;

	void Start () {
		descriptionLabel.text = descriptionText;
		coinLabel.text = coinText;
		coinWidget.SetActive(shouldShowCoinWidget);
		closeButton.SetActive(enableCloseButton);
	}

	public void confirmButtonClicked () {
		System.Action subscribers = AlertDialogConfirmButtonClicked;
		closeButtonClicked();
		if (subscribers != null) {
			subscribers();
		}
	}

	public void closeButtonClicked () {
		AlertDialogConfirmButtonClicked = null;
		Destroy(gameObject);
	}
}
