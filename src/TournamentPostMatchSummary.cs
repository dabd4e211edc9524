/*
 * Shows the reward screen after a sudden death match and moves the tournament on. Start records
 * the match and, on a player win, records the win. It awards a coin chest that grows by 10 per
 * match number, saves the coins and refreshes the gym dialog's coin display. On a loss it shows
 * zero. Restart asks for confirmation with a coin cost, then either pays and reloads gameplay or
 * opens the insufficient-coins dialog. Next stores the win flag, advances the match number on a
 * win, saves, and loads either the victory scene or the main menu.
 */
using UnityEngine;

public class TournamentPostMatchSummary : MonoBehaviour
{
		public UILabel coinLabel;
		public UILabel bonusLabel;
		public GameObject nextMatchButton;
		public GameObject mainmenuButton;
		public GameObject restartButton;
		private bool isRestartButtonClicked;

		bool isPlayerWonMatch = false;

	public GameObject replayButton; 

		void Start ()
		{
		
			// The ad state is switched only when an object tagged UI exists.
			GameObject otherUI = GameObject.FindGameObjectWithTag ("UI");
			
			if (otherUI != null) {
				AdConstants.currentState = AdConstants.States.OnGameOver;
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
			}

			replayButton.SetActive(false);
		
			isRestartButtonClicked = false;

		GameConstants.recordAMatchComplete ();

			if (GameConstants.winner == GameConstants.Winner.PLAYER) {
		
			isPlayerWonMatch = true;

			nextMatchButton.SetActive(true);

			
			GameConstants.recordAMatchWon ();
			
			// The chest grows 10 per match; with a base of 50, match 3 gives 50 + 10 × 2 = 70, and
			// match 1 gives the base alone.
			var tournamentChestValue = GameConstants.coinsToWinSuddenDeathMatch + 10 * (GameConstants.suddenDeathMatchNumber -1);

			coinLabel.gameObject.GetComponent<NGUICountingLabelScript>().endingValue = tournamentChestValue;
			
			print ("Win Bonus: " + tournamentChestValue);
			coinLabel.text = tournamentChestValue.ToString ();
			bonusLabel.text = "reward";
		


			
			// Coins are added as soon as Start runs, so each showing of this screen after a win
			// pays the chest once.
			GameConstants.updateCoins (GameConstants.getCoins () + tournamentChestValue);
			


			// Needs an object tagged PlayerGymDialog carrying PlayerEfficiencyMenuListener in the
			// scene.
			GameObject.FindGameObjectWithTag("PlayerGymDialog").GetComponent<PlayerEfficiencyMenuListener>().updateCoins();

		} else {
			nextMatchButton.SetActive(false);
			coinLabel.text = "0";
			coinLabel.gameObject.GetComponent<NGUICountingLabelScript>().endingValue = 0;

			bonusLabel.text = "match loss";

		}
		
			// The label's English text doubles as its localization key; reloading the language
			// applies the translation.
			bonusLabel.GetComponent<UILocalize>().key = bonusLabel.text;
			Localization.LoadAndSelect(Localization.language);
		

			// Winning the last match hides main menu and restart, leaving next as the way on to the
			// victory scene.
			if (GameConstants.suddenDeathMatchNumber == GameConstants.suddenDeathTotalMatches && GameConstants.winner == GameConstants.Winner.PLAYER) {
				print ("//////////////-condition true");
		
			Destroy(mainmenuButton);
			Destroy(restartButton);
			}
		ControllerScript.displayRateUsDialog ();
		
	}

	
	void Awake ()
	{
	}
	
		void restartMatchForCoins ()
		{
			ControllerScript.LoadGamePlayScene ();
		}
	
		void AlertDialogConfirmButtonClicked ()
		{
			// Confirming pays the restart cost only when the balance covers it.
			if (GameConstants.getCoins () >= GameConstants.coinsToRestartSuddenDeathMatch) {
				Debug.Log ("onclick Event recieved in button listener");
				GameConstants.updateCoins (GameConstants.getCoins () - GameConstants.coinsToRestartSuddenDeathMatch);
				Debug.Log ("2: " + GameConstants.getCoins ());
			
				if (isRestartButtonClicked) {
					restartMatchForCoins ();
				}
			
				// OnDestroy is called directly here only to unsubscribe from the dialog event; the
				// object itself stays.
				OnDestroy ();
			} else {
			
				// neededCoins is the shortfall: with a cost of 20 and 5 coins held, it is 15. The
				// handler then moves from the alert dialog event to the insufficient-amount dialog
				// event.
				GameConstants.neededCoins = GameConstants.coinsToRestartSuddenDeathMatch - GameConstants.getCoins ();
				InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += insufficientDialogConfirmButtonClicked;
				AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
				InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
				AlertDialogManager.enableCloseButton = true;
			
				Instantiate (Resources.Load ("SubMenus/InsufficientAmoutDialog"));
			
			
			}
		}
	
		private void insufficientDialogConfirmButtonClicked ()
		{
			print ("Event Count: " );
			// The insufficient-coins confirm only unsubscribes itself.
			InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= insufficientDialogConfirmButtonClicked;
		
		
		}
	
		public void restartButtonClicked ()
		{
			// The flag lets the confirm handler know that the reload follows the payment.
			isRestartButtonClicked = true;
		
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText = "restart match?";
			AlertDialogManager.enableCloseButton = true;
			AlertDialogManager.shouldShowCoinWidget = true;
			AlertDialogManager.coinText = "" + GameConstants.coinsToRestartSuddenDeathMatch;
			Instantiate (Resources.Load ("SubMenus/AlertDialog"));
		
		
		
		
		}
	
		public void nextMatchButtonClicked ()
		{
			Time.timeScale = 1;

			MenuManager.state = MenuManager.MenuState.SUDDEN_DEATH_MENU; 
			
			// The win flag is written to PlayerPrefs as 0 or 1. The match number advances only on
			// a win, and before the tournament is saved.
			if (GameConstants.winner != GameConstants.Winner.PLAYER) {
				GameConstants.isSuddenMatchWinner = 0;
			PlayerPrefs.SetInt("isSuddenMatchWinner", GameConstants.isSuddenMatchWinner);

			} else {
				GameConstants.isSuddenMatchWinner = 1;
				GameConstants.suddenDeathMatchNumber++;
			PlayerPrefs.SetInt("isSuddenMatchWinner", GameConstants.isSuddenMatchWinner);
			}
			
			GameConstants.saveSuddenDeathTournament ();


			

			// A match number one past the last, after a win, means the last match was cleared.
			if (GameConstants.suddenDeathMatchNumber == GameConstants.suddenDeathTotalMatches + 1 && GameConstants.isSuddenMatchWinner == 1) {
				// With 5 total matches, winning match 5 makes the number 6, which opens the
				// victory scene.
				ControllerScript.LoadVictoryMenuScene();
				Destroy (transform.root.gameObject);
			} else {
				ControllerScript.LoadMainMenuScene();
				Destroy (transform.root.gameObject);

			}
		
		}
	
	 
	public void tellFriendButtonClicked ()
		{
		
		}
	
		public void QuitMatchButtonClicked ()
		{
			Time.timeScale = 1;
		
			// Quitting takes the same path as next, so the result is still saved and the match
			// number still advances on a win.
			nextMatchButtonClicked ();

		}
	
		private void OnDestroy ()
		{
			Debug.Log ("Removed From Listener");
			AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		}
	
		public void showRecording(){
		
		}
}
