using UnityEngine;

/// <summary>
/// Script of the SubMenus/AlertDialog prefab. The opener sets the static texts and subscribes to
/// AlertDialogConfirmButtonClicked before instantiating it; subscribers remove themselves.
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
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked();
		}
		closeButtonClicked();
	}

	public void closeButtonClicked () {
		Destroy(gameObject);
	}
}
