/*
 * Shows the tournament end-of-match screen: title, both teams' names and flags, and the score. The
 * player is taken as team1. The next-match button stays only after a win that isn't the final
 * match. Restart reloads gameplay, and next returns to the main menu scene at the versus menu.
 * Quit resets sudden death state, either at once or after confirmation.
 */
using UnityEngine;

public class TournamentMatchEndMenuManager : MonoBehaviour
{
	public UILabel goalsLabel;
	public UILabel team1Label;
	public UILabel team2Label;

	public UISprite team1Sprite;
	public UISprite team2Sprite;

	public GameObject nextMatchButton;

	public UILabel matchSummaryText;

	bool isPlayerWonMatch = false;

	public UILabel menuTitleLabel;

	// Use this for initialization
	void Start ()
	{
		// The player is taken as team1, so a win means winningTeam equals team1's name.
		if (ControllerScript.winningTeam.Equals (ControllerScript.getTeamNameInt (ControllerScript.team1))) {
			isPlayerWonMatch = true;
		}
		
		menuTitleLabel.text = GameModeManager.tournamentMatchTitle (GameModeManager.tournamentMatchNumber);
		UnityEngine.Debug.Log (GameModeManager.tournamentMatchNumber+" "+ GameModeManager.tournamentTotalMatches);
		// With 3 total matches the final one is number 2, so its button is removed even on a win;
		// any loss removes it too.
		if (GameModeManager.tournamentMatchNumber == GameModeManager.tournamentTotalMatches-1 || (!isPlayerWonMatch)) {
			Destroy (nextMatchButton);
		} else {
			// The button's first child bobs in a loop from local y 81.
			iTween.MoveFrom (nextMatchButton.gameObject.transform.GetChild(0).gameObject, iTween.Hash ("y", 81,
		                                                                        "loopType", "loop",               	
		                                                                        "isLocal", true,
		                                                                        "Time", 1f));

		}
	team1Label.text = ControllerScript.getTeamNameInt(ControllerScript.team1);
		team2Label.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
		
		team1Sprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team1);
		team2Sprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
		
		// "f1" formats with one decimal, so points of 3 and 1 show as "3.0 - 1.0".
		goalsLabel.text = GameConstants.totalPlayerPoints.ToString ("f1") + " - " + GameConstants.totalAIPoints.ToString ("f1");

		dispayStoreItemDialog ();

	}
	
	
	public void restartButtonClicked ()
	{
		// Time scale is restored to 1 before leaving, so the loaded scene doesn't inherit a paused
		// or slowed clock.
		Time.timeScale=1;
		
		ControllerScript.LoadGamePlayScene ();
	}
	
	public void nextMatchButtonClicked ()
	{
	
		Time.timeScale=1;

		// The menu state is set before loading, so the main menu scene opens on the versus menu.
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU; 
		
		Application.LoadLevel ("MainMenuScene");

	
	}
	
	
	public void tellFriendButtonClicked ()
	{
	}
	
	public void QuitMatchButtonClicked ()
	{
		Time.timeScale = 1;
		// On the last sudden death match, quitting needs no confirmation.
		if (GameConstants.suddenDeathMatchNumber == GameConstants.suddenDeathTotalMatches) {
			QuitTournament ();
		} else {
			// Subscribed once however often this is clicked; the dialog drops it when closed either way.
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText = "quit tournament?";
			AlertDialogManager.enableCloseButton = true;
			Instantiate (Resources.Load ("SubMenus/AlertDialog"));
		}

	}
	
	private void AlertDialogConfirmButtonClicked ()
	{
		Debug.Log ("onclick Event recieved in button listener");
		
		

		QuitTournament ();
		
		
	}

	private void QuitTournament() {
		// Setting the main menu state before resetting and loading makes the reloaded scene open
		// on the main menu.
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.SuddenDeathQuitAndResetStaticVariables();

		Application.LoadLevel ("MainMenuScene");
	}

	private void OnDestroy ()
	{
		Debug.Log ("Removed From Listener");
		// Unsubscribing keeps the static dialog event from reaching this destroyed screen.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		
	}

	private void dispayStoreItemDialog ( )
	{
	}
}
