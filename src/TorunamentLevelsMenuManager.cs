/*
 * Builds the tournament bracket menu from GameModeManager's static tournament state. It then hands
 * control on to the versus menu or back to team select. On start it draws the tournament teams
 * only if none are stored yet. It fills one child row per match, showing team and skill only for
 * matches already reached, and parks a pulsing arrow at the current match. The back button
 * confirms through the shared static alert-dialog event, and OnDestroy unsubscribes from it.
 */
using UnityEngine;

public class TorunamentLevelsMenuManager : MonoBehaviour
{

	public GameObject arrowPointingCurrentMatch;
	public UILabel matchTitleLabel;

	public GameObject tournamentTeamContainer;

	// Use this for initialization
	void Start ()
	{
		// Teams are drawn only when no match has been played and the list is empty, so coming back
		// to this menu mid-tournament keeps the same opponents.
		if (GameModeManager.tournamentMatchNumber == 0 && GameModeManager.tornamentPlayingTeams.Count <= 0) {
			GameModeManager.tournamentRandomTeamSelection();
		}

		matchTitleLabel.text = GameModeManager.tournamentMatchTitle (GameModeManager.tournamentMatchNumber);
		iTween.ScaleFrom (matchTitleLabel.gameObject, iTween.Hash ("x", 2, "y", 2, "isLocal", true,  "Time", 0.7f, "EaseType", "easeOutBounce"));


		// Each of the first tournamentTotalMatches children of the container is one match row, so
		// the container and tornamentPlayingTeams need at least that many entries. In each row,
		// child 0 is the flag and child 1 the title. Children 2 and 3 hold their value labels at
		// child 1, and child 4 is removed once the match is reached.
		for (int i=0; i < GameModeManager.tournamentTotalMatches; i++) {
			Transform team = tournamentTeamContainer.transform.GetChild (i);

			team.GetChild (0).gameObject.GetComponent<UISprite> ().spriteName = GameModeManager.tornamentPlayingTeams[i].ToString();
			team.GetChild (1).gameObject.GetComponent<UILabel> ().text = GameModeManager.tournamentMatchTitle (i);


			// Rows up to and including the current match are revealed; with match number 1, rows 0
			// and 1 show team and skill while row 2 shows "---".
			if (i <= GameModeManager.tournamentMatchNumber) {
				Destroy (team.gameObject.transform.GetChild (4).gameObject);
				team.GetChild (2).GetChild (1).gameObject.GetComponent<UILabel> ().text = GameModeManager.tornamentPlayingTeams[i].ToString ();
				team.GetChild (3).GetChild (1).gameObject.GetComponent<UILabel> ().text = GameModeManager.tournamentTeamsSkillLevelPercentage(i);
			} else {
				team.GetChild (2).GetChild (1).gameObject.GetComponent<UILabel> ().text = "---";
				team.GetChild (3).GetChild (1).gameObject.GetComponent<UILabel> ().text = "---";
			}
		}
		

		// The arrow sits 0.28 world units left of the current row's flag sprite.
		Vector3 pos = tournamentTeamContainer.transform.GetChild (GameModeManager.tournamentMatchNumber).GetChild (0).position;
		arrowPointingCurrentMatch.transform.position = new Vector3 (pos.x-0.28f, pos.y, pos.z);
		iTween.ScaleFrom(arrowPointingCurrentMatch.gameObject, iTween.Hash ("x", 0.5f, "y", 0.5f, "z", 0.5f, "loopType","loop", "isLocal", true,  "Time", 0.6f));

	}
	
	public void nextButtonClicked(){
		// The opponent's team number is set to the current match's team before the versus menu
		// reads team2.
		ControllerScript.team2 = System.Array.IndexOf (ControllerScript.getArrayOfTeams (), GameModeManager.tornamentPlayingTeams[GameModeManager.tournamentMatchNumber]) + 1;
		// The versus menu is created before this menu's root is destroyed, so the screen is never
		// left empty.
		Instantiate(Resources.Load("Menus/VersusMenu"));
		Destroy (transform.root.gameObject);

	}

	public void backButtonClicked(){
		// Subscribed once however often this is clicked; the dialog drops it when closed either way.
		AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
		AlertDialogManager.descriptionText = "are you sure you want to quit tournament ?";
		AlertDialogManager.enableCloseButton = true;
		AlertDialogManager.shouldShowCoinWidget = false;
		Instantiate (Resources.Load ("SubMenus/AlertDialog"));
	}
	
	private void QuitTournament() {
		// Static tournament state is reset before team select loads, so the next tournament starts
		// from match 0 with an empty team list and Start draws new teams.
		GameModeManager.tournamentQuitAndResetStaticVariables ();
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy (transform.root.gameObject);
	}

	
	private void AlertDialogConfirmButtonClicked() {
		UnityEngine.Debug.Log ("onclick Event recieved in button listener");
		QuitTournament ();
	}

	
	private void OnDestroy() {
		UnityEngine.Debug.Log ("Removed From Listener");
		// Removing the handler keeps the static event from calling into this destroyed menu.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
	}



}
