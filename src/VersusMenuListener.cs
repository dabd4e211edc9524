/*
 * Shows the versus screen with the player's team and the opponent. For quick matches it picks the
 * opponent with a timed roulette. For sudden death and world cup it shows the team2 already set.
 * Back returns to the previous menu of the current mode. Start applies the opponent's shorts
 * texture, switches the ad state and loads gameplay.
 */
using UnityEngine;

public class VersusMenuListener : MonoBehaviour {


	public UILabel team1Name;
	public UILabel team2Name;

	public UISprite team1Flag;
	public UISprite team2Flag;
	int randonmAnimationCount;
	public AudioClip swipeSound;
	public GameObject nextButton;


	public Material opponentsShortsMaterial;

	void Awake () {

		// Quick matches hide Next until the random opponent animation settles.
		if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH) {
			nextButton.SetActive(false);
			selectRandomnTeamForQuickMatch();
		}
		else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			
			team2Name.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
			team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
			
		}
		else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
		
			team2Name.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
			team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
			
		}
		team1Name.text = ControllerScript.getTeamNameInt(ControllerScript.team1);
		team1Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team1);
	}

	public void backButtonClicked(){

		// For a mode with no branch, no menu is created, but this root is still destroyed.
		if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH) {
			Instantiate(Resources.Load("Menus/MainMenu"));
		} else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
        }
        else if (GameConstants.mode == GameConstants.GameMode.LEAGUE) {
			
			Instantiate(Resources.Load("Menus/CountrySelectionMenu"));
		}   
		else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
			
			Instantiate(Resources.Load("Menus/wcGroupStage"));
		}   

		Destroy (transform.root.gameObject);

	}

	public void startMatchButtonClicked(){
		// The texture path uses the team2 number; team2 4 loads "Textures/Shorts/Shorts_4", and
		// the as-cast gives null if the asset isn't a Texture2D.
		opponentsShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_"+ControllerScript.team2) as Texture2D;
		GameObject otherUI = GameObject.FindGameObjectWithTag ("UI");

		if (otherUI != null) {
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
		}

		ControllerScript.LoadGamePlayScene();
		Destroy(transform.root.gameObject);
	}

	/// <summary>
	/// Each call shows one random opponent with a scale pop and swipe sound, then re-invokes itself
	/// after 0.08 s. After 30 shown picks, about 2.4 s, the last pick stays as team2 and Next
	/// appears.
	/// </summary>
	private void selectRandomnTeamForQuickMatch(){
		if(randonmAnimationCount < 30){
			randonmAnimationCount ++;
			string[] teamNames = ControllerScript.getArrayOfPlayingTeams();
			string[] playerNames = ControllerScript.getArrayOfPlayerNames();

			// Integer Random.Range excludes its maximum, so the number runs from 1 to
			// teamNames.Length - 1.
			int randomNumber = Random.Range(1, teamNames.Length);
			

			// Drawing the player's own team redraws at once, without counting a step or waiting.
			if (ControllerScript.getTeamNameInt(randomNumber).Equals(ControllerScript.getTeamNameInt(ControllerScript.team1))) {
				selectRandomnTeamForQuickMatch();
		} else{
			ControllerScript.team2 = randomNumber;
			team2Flag.spriteName = ControllerScript.getTeamNameInt(randomNumber);
			GameConstants.OpponentPlayerName = ControllerScript.getPlayerNameInt(randomNumber);
			team2Name.text = ControllerScript.getTeamNameInt(randomNumber);

			
			// The flag is shrunk to zero and then scaled back to 1 over 0.05 s, so each pick pops
			// in.
			team2Flag.gameObject.transform.localScale = Vector3.zero;
			iTween.ScaleTo (team2Flag.gameObject, iTween.Hash ("x", 1,
		                                                   "y", 1,
		                                                   "z", 1,
		                                                   "Time", .05f));

			GetComponent<AudioSource>().PlayOneShot(swipeSound);
			Invoke("selectRandomnTeamForQuickMatch", 0.08F);
			}
		} else {
			nextButton.SetActive(true);

			iTween.ScaleFrom (team2Name.gameObject, iTween.Hash ("x", 2, "y", 2, "z", 2, "Time", 1, "EaseType", "easeOutBounce"));

			
		}
	}
}
