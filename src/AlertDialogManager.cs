using UnityEngine;

/// <summary>
/// Script of the SubMenus/AlertDialog prefab. The opener sets the static texts and subscribes to
/// AlertDialogConfirmButtonClicked before instantiating it. A handler is held once however often it
/// subscribes. Closing the dialog either way drops those subscribers; confirm runs them first.
/// </summary>
public class AlertDialogManager : MonoBehaviour {

	static System.Action confirmSubscribers;

	public static event System.Action AlertDialogConfirmButtonClicked {
		add { confirmSubscribers -= value; confirmSubscribers += value; }
		remove { confirmSubscribers -= value; }
	}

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
		System.Action subscribers = confirmSubscribers;
		closeButtonClicked();
		if (subscribers != null) {
			subscribers();
		}
	}

	public void closeButtonClicked () {
		confirmSubscribers = null;
		Destroy(gameObject);
	}
}
