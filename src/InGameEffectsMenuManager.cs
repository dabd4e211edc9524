using UnityEngine;

/// <summary>
/// Blood overlays of the match screen: a hit shows that fighter's overlay for bloodDisplayTime
/// seconds.
/// </summary>
public class InGameEffectsMenuManager : MonoBehaviour {

	public static InGameEffectsMenuManager instance;

	public GameObject ownPlayerBlood;
	public GameObject opponentPlayerBlood;
	public float bloodDisplayTime = 0.5f;

	void Awake () {
		instance = this;
	}

	public void displayOwnPlayerBoold () {
		ownPlayerBlood.SetActive(true);
		// A new hit restarts the wait, so the overlay stays for the latest hit.
		CancelInvoke("hideOwnPlayerBlood");
		Invoke("hideOwnPlayerBlood", bloodDisplayTime);
	}

	public void displayOpponentPlayerBoold () {
		opponentPlayerBlood.SetActive(true);
		CancelInvoke("hideOpponentPlayerBlood");
		Invoke("hideOpponentPlayerBlood", bloodDisplayTime);
	}

	void hideOwnPlayerBlood () {
		ownPlayerBlood.SetActive(false);
	}

	void hideOpponentPlayerBlood () {
		opponentPlayerBlood.SetActive(false);
	}
}
