/*
 * Drives the sudden death tournament screens by building each menu's GameObjects by hand, wiring
 * the fields its component reads, activating them and stepping frames through Host. Summary,
 * MatchEnd and Ladder set the static match number and teams before activating, because the
 * components read them when they start, and they return the component after one frame. Tests then
 * click buttons, run more frames so that queued scene loads and prefab openings take effect, and
 * assert on labels, coins, PlayerPrefs, the loaded level and the opened prefabs. The last tests
 * keep the tournament manager to one instance across scenes and check that it removes itself
 * outside a tournament.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest {

	/// <summary>
	/// Builds the post-match summary next to an object tagged PlayerGymDialog whose coins label is
	/// expected to show the new total. The NGUICountingLabelScript on the reward label counts the
	/// number up over time.
	/// </summary>
	static TournamentPostMatchSummary Summary (int match, GameConstants.Winner winner) {
		GameConstants.suddenDeathMatchNumber = match;
		GameConstants.winner = winner;
		GameObject gym = Scenes.Root ("PlayerGymDialog", "PlayerGymDialog");
		gym.AddComponent<PlayerEfficiencyMenuListener> ().coinsLabel = Scenes.Add<UILabel> (gym, "Coins");
		GameObject root = Scenes.Root ("TournamentPostMatchSummary");
		TournamentPostMatchSummary summary = root.AddComponent<TournamentPostMatchSummary> ();
		summary.coinLabel = Scenes.Add<UILabel> (root, "Reward");
		summary.coinLabel.gameObject.AddComponent<NGUICountingLabelScript> ();
		summary.bonusLabel = Scenes.LocalizedLabel (root, "Bonus");
		summary.nextMatchButton = Scenes.Child (root, "NextButton");
		summary.mainmenuButton = Scenes.Child (root, "MainMenuButton");
		summary.restartButton = Scenes.Child (root, "RestartButton");
		summary.replayButton = Scenes.Child (root, "ReplayButton");
		Scenes.Activate (gym, root);
		// One frame lets the components start; the reward label is still counting after it.
		Host.Frame ();
		return summary;
	}

	/// <summary>
	/// team1 is 1 and team2 is 2, so a win makes team 1 the winningTeam and a loss makes team 2 the
	/// winner.
	/// </summary>
	static TournamentMatchEndMenuManager MatchEnd (int match, bool won) {
		GameConstants.suddenDeathMatchNumber = match;
		ControllerScript.team1 = 1;
		ControllerScript.team2 = 2;
		ControllerScript.winningTeam = ControllerScript.getTeamNameInt (won ? 1 : 2);
		GameObject root = Scenes.Root ("TournamentMatchEndMenu");
		TournamentMatchEndMenuManager menu = root.AddComponent<TournamentMatchEndMenuManager> ();
		menu.goalsLabel = Scenes.Add<UILabel> (root, "Goals");
		menu.team1Label = Scenes.Add<UILabel> (root, "Team1");
		menu.team2Label = Scenes.Add<UILabel> (root, "Team2");
		menu.team1Sprite = Scenes.Add<UISprite> (root, "Team1Flag");
		menu.team2Sprite = Scenes.Add<UISprite> (root, "Team2Flag");
		menu.nextMatchButton = Scenes.Child (root, "NextButton");
		Scenes.Child (menu.nextMatchButton, "Arrow");
		menu.menuTitleLabel = Scenes.Add<UILabel> (root, "Title");
		Scenes.Activate (root);
		Host.Frame ();
		return menu;
	}

	/// <summary>
	/// Adds one Match child for each tournament match, with Flag, Title, Team, Skill and Lock
	/// children in that order, and places each one unit lower than the last so the arrow position
	/// can be checked. Info depends on this child order.
	/// </summary>
	static TorunamentLevelsMenuManager Ladder () {
		GameObject root = Scenes.Root ("TorunamentLevelsMenu");
		TorunamentLevelsMenuManager ladder = root.AddComponent<TorunamentLevelsMenuManager> ();
		ladder.arrowPointingCurrentMatch = Scenes.Child (root, "Arrow");
		ladder.matchTitleLabel = Scenes.Add<UILabel> (root, "Title");
		ladder.tournamentTeamContainer = Scenes.Child (root, "Matches");
		for (int i = 0; i < GameConstants.suddenDeathTotalMatches; i++) {
			GameObject match = Scenes.Child (ladder.tournamentTeamContainer, "Match" + i);
			Scenes.Add<UISprite> (match, "Flag");
			Scenes.Add<UILabel> (match, "Title");
			foreach (string info in new[] { "Team", "Skill" }) {
				GameObject box = Scenes.Child (match, info);
				Scenes.Child (box, "Icon");
				Scenes.Add<UILabel> (box, "Value");
			}
			Scenes.Child (match, "Lock");
			match.transform.position = new Vector3 (0, -i, 0);
		}
		Scenes.Activate (root);
		Host.Frame ();
		return ladder;
	}

	/// <summary>
	/// Box 2 is Team and box 3 is Skill, after Flag and Title; inside each box Icon comes first, so
	/// child 1 is the Value label.
	/// </summary>
	static string Info (Transform match, int box) {
		return match.GetChild (box).GetChild (1).GetComponent<UILabel> ().text;
	}

	/// <summary>
	/// Match 1 pays the base coinsToWinSuddenDeathMatch and match 8 pays 70 more, which is (8 - 1)
	/// * 10. On match 8 the main menu and restart buttons are expected to be destroyed, not only
	/// hidden, because the references are converted to bool.
	/// </summary>
	[Theory]
	[InlineData (1, 0, true)]
	[InlineData (8, 70, false)]
	public void AWinPaysARewardGrowingTenAMatchCountedUpAndRecorded (int match, int growth, bool menuAndRestartKept) {
		TournamentPostMatchSummary summary = Summary (match, GameConstants.Winner.PLAYER);
		int reward = GameConstants.coinsToWinSuddenDeathMatch + growth;

		// Right after start the label is still counting, so it shows less than the reward.
		Assert.True (int.Parse (summary.coinLabel.text) < reward);
		Host.Run (1f);
		Assert.Equal ("" + reward, summary.coinLabel.text);
		// The reward is added to the 100 starting coins, and the gym dialog's label must show the
		// same total.
		Assert.Equal (100 + reward, GameConstants.getCoins ());
		Assert.Equal ("" + (100 + reward), GameObject.FindGameObjectWithTag ("PlayerGymDialog").GetComponent<PlayerEfficiencyMenuListener> ().coinsLabel.text);
		Assert.Equal ("reward", summary.bonusLabel.GetComponent<UILocalize> ().key);
		Assert.True (summary.nextMatchButton.activeSelf);
		Assert.Equal (menuAndRestartKept, (bool)summary.mainmenuButton);
		Assert.Equal (menuAndRestartKept, (bool)summary.restartButton);
		// A single finished match counts once as played and once as won.
		Assert.Equal (1, GameConstants.totalNumberOfMatchesPlayed ());
		Assert.Equal (1, GameConstants.totalNumberOfMatchesWon ());
	}

	[Fact]
	public void ALossPaysNothingAndOffersNoNextMatch () {
		TournamentPostMatchSummary summary = Summary (3, GameConstants.Winner.AI);
		Host.Run (1f);

		Assert.Equal ("0", summary.coinLabel.text);
		Assert.Equal (100, GameConstants.getCoins ());
		Assert.Equal ("match loss", summary.bonusLabel.GetComponent<UILocalize> ().key);
		Assert.False (summary.nextMatchButton.activeSelf);
		Assert.Equal (1, GameConstants.totalNumberOfMatchesPlayed ());
		Assert.Equal (0, GameConstants.totalNumberOfMatchesWon ());
	}

	/// <summary>
	/// A win saves the next match number (3 becomes 4) and a loss saves the same one (3). After the
	/// eighth win the saved number is 9 and the Victory Scene loads; only the main menu case opens
	/// the SuddenDeathTournament menu.
	/// </summary>
	[Theory]
	[InlineData (3, GameConstants.Winner.PLAYER, 4, "MainMenuScene")]
	[InlineData (3, GameConstants.Winner.AI, 3, "MainMenuScene")]
	[InlineData (8, GameConstants.Winner.PLAYER, 9, "Victory Scene")]
	public void NextSavesTheProgressAndAfterTheEighthWinLoadsTheVictoryScene (int match, GameConstants.Winner winner, int saved, string scene) {
		Summary (match, winner).nextMatchButtonClicked ();
		// The scene load and the menu opening take effect over the following frames, so two frames
		// run before the checks.
		Host.Frame ();
		Host.Frame ();

		Assert.Equal (saved, PlayerPrefs.GetInt ("SuddenDeathMatchNumber"));
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.Equal (scene == "MainMenuScene", Host.Opened ("Menus/SuddenDeathTournament") != null);
	}

	/// <summary>
	/// 250 coins covers the restart price and 40 does not; the price is read from
	/// coinsToRestartSuddenDeathMatch rather than fixed here. The dialog is closed once first, so
	/// the coin check also shows that closing charges nothing.
	/// </summary>
	[Theory]
	[InlineData (250, true)]
	[InlineData (40, false)]
	public void RestartChargesItsCoinsAfterTheDialogOrShowsTheShortfall (int coins, bool restarts) {
		GameConstants.updateCoins (coins);
		int price = GameConstants.coinsToRestartSuddenDeathMatch;
		TournamentPostMatchSummary summary = Summary (3, GameConstants.Winner.AI);
		summary.restartButtonClicked ();
		Host.Frame ();
		Host.Opened ("SubMenus/AlertDialog").GetComponent<AlertDialogManager> ().closeButtonClicked ();
		summary.restartButtonClicked ();
		Host.Frame ();
		AlertDialogManager dialog = Host.Opened ("SubMenus/AlertDialog").GetComponent<AlertDialogManager> ();
		Assert.Equal ("" + price, dialog.coinLabel.text);

		dialog.confirmButtonClicked ();
		Host.Frame ();

		// Only a confirmed restart charges the price; an empty level name means no scene was
		// loaded in this test.
		Assert.Equal (restarts ? coins - price : coins, GameConstants.getCoins ());
		Assert.Equal (restarts ? "Boxing_Match" : "", Application.loadedLevelName);
		GameObject shortfall = Host.Opened ("SubMenus/InsufficientAmoutDialog");
		// On a shortfall the insufficient amount dialog shows the price minus the coins held, and
		// an allowed restart opens no such dialog.
		Assert.Equal (restarts ? null : "" + (price - coins), shortfall == null ? null : shortfall.GetComponent<InsufficientAmountDialogListener> ().neededCoinsLabel.text);
	}

	/// <summary>
	/// The title names the match number except on match 8, the final. The next button is expected
	/// to be destroyed after a loss and on the final.
	/// </summary>
	[Theory]
	[InlineData (3, true, "match 3", true)]
	[InlineData (3, false, "match 3", false)]
	[InlineData (8, true, "final", false)]
	public void TheMatchEndMenuOffersTheNextMatchOnlyAfterAWinBeforeTheFinal (int match, bool won, string title, bool next) {
		TournamentMatchEndMenuManager menu = MatchEnd (match, won);

		Assert.Equal (title, menu.menuTitleLabel.text);
		Assert.Equal ("Mexico", menu.team2Label.text);
		Assert.Equal (next, (bool)menu.nextMatchButton);
	}

	[Fact]
	public void NextMatchOpensTheVersusMenuInTheMainMenuScene () {
		MatchEnd (3, true).nextMatchButtonClicked ();
		Host.Frame ();
		Host.Frame ();

		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.NotNull (Host.Opened ("Menus/VersusMenu"));
	}

	/// <summary>
	/// Before the final, quitting waits for confirmation and loads nothing; on match 8 it quits at
	/// once. In both cases the match number returns to 1 in PlayerPrefs and in memory, and the
	/// drawn teams are cleared.
	/// </summary>
	[Theory]
	[InlineData (3, true)]
	[InlineData (8, false)]
	public void QuittingTheTournamentAsksFirstExceptOnTheFinal (int match, bool asks) {
		// Saving the match number and drawing teams first makes the reset to 1 and the cleared
		// team list visible in the asserts.
		PlayerPrefs.SetInt ("SuddenDeathMatchNumber", match);
		GameModeManager.tournamentRandomTeamSelection ();
		MatchEnd (match, true).QuitMatchButtonClicked ();
		Host.Frame ();
		GameObject dialog = Host.Opened ("SubMenus/AlertDialog");
		Assert.Equal (asks, dialog != null);
		Assert.Equal (asks ? "" : "MainMenuScene", Application.loadedLevelName);

		if (asks) {
			dialog.GetComponent<AlertDialogManager> ().confirmButtonClicked ();
			Host.Frame ();
		}

		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.Equal (MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		Assert.Equal (1, PlayerPrefs.GetInt ("SuddenDeathMatchNumber"));
		Assert.Equal (1, GameConstants.suddenDeathMatchNumber);
		Assert.Empty (GameModeManager.tornamentPlayingTeams);
	}

	/// <summary>
	/// The celebration menu spawns the selected player's prefab, here Player2, sets it to idle and
	/// disables its controller, animation and combat scripts. SUDDEN_DEATH_MENU opens koFinalDialog
	/// and MAIN_MENU opens wcFinalDialog.
	/// </summary>
	[Theory]
	[InlineData (MenuManager.MenuState.SUDDEN_DEATH_MENU, "SubMenus/koFinalDialog")]
	[InlineData (MenuManager.MenuState.MAIN_MENU, "SubMenus/wcFinalDialog")]
	public void TheChampionIdlesUnderTheFinalDialogOfItsCup (MenuManager.MenuState state, string finalDialog) {
		Host.RegisterPrefab ("Players/Player2", () => {
			GameObject fighter = new GameObject ("Player2");
			fighter.AddComponent<Animator> ();
			fighter.AddComponent<CharacterController> ();
			fighter.AddComponent<MonsterplayerAnimation> ();
			fighter.AddComponent<player_MonsterCombat> ();
			return fighter;
		});
		GameConstants.saveMySelectedPlayer (2);
		MenuManager.state = state;
		GameObject root = Scenes.Root ("CelebrationMenu");
		root.AddComponent<PlayerCelebrationMenuListener> ();
		Scenes.Activate (root);
		Host.Run (0.5f);

		GameObject champion = Host.Opened ("Players/Player2");
		Assert.True (champion.GetComponent<Animator> ().GetBool ("idlestraight"));
		Assert.False (champion.GetComponent<CharacterController> ().enabled);
		Assert.False (champion.GetComponent<MonsterplayerAnimation> ().enabled);
		Assert.False (champion.GetComponent<player_MonsterCombat> ().enabled);
		Assert.NotNull (Host.Opened (finalDialog));
	}

	/// <summary>
	/// The first Ladder call draws 8 distinct teams without the player's team, and the second, at
	/// match 3, must reuse that draw unchanged.
	/// </summary>
	[Fact]
	public void TheLadderDrawsItsTeamsOnceAndShowsTheMatchesReached () {
		Host.RegisterPrefab ("Menus/VersusMenu", Scenes.VersusMenu);
		GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
		string[] teams = ControllerScript.getArrayOfTeams ();
		// The player's team is picked before reseeding, so the draw inside the ladder always
		// starts from seed 1. team1 is first + 1 because team ids start at 1 while array indexes
		// start at 0.
		int first = Random.Range (0, teams.Length);
		Random.InitState (1);
		ControllerScript.team1 = first + 1;
		Ladder ();
		ArrayList drawn = new ArrayList (GameModeManager.tornamentPlayingTeams);
		Assert.Equal (8, drawn.Cast<string> ().Distinct ().Count ());
		Assert.DoesNotContain (teams[first], drawn.Cast<string> ());

		GameConstants.suddenDeathMatchNumber = 3;
		TorunamentLevelsMenuManager ladder = Ladder ();

		Assert.Equal (drawn, GameModeManager.tornamentPlayingTeams);
		Assert.Equal ("match 3", ladder.matchTitleLabel.text);
		// At match 3, indexes 0 to 2 show team and skill and have their Lock removed, which leaves
		// 4 children. Later matches show "---" and keep 5 children.
		for (int i = 0; i < 8; i++) {
			Transform match = ladder.tournamentTeamContainer.transform.GetChild (i);
			Assert.Equal (drawn[i], match.GetChild (0).GetComponent<UISprite> ().spriteName);
			Assert.Equal (i < 3 ? drawn[i] : "---", Info (match, 2));
			Assert.Equal (i < 3 ? GameModeManager.tournamentTeamsSkillLevelPercentage (i) : "---", Info (match, 3));
			Assert.Equal (i < 3 ? 4 : 5, match.childCount);
		}
		// Match2 was placed at y = -2, so the arrow marks the current match at an x offset of
		// -0.28.
		Assert.Equal (new Vector3 (-0.28f, -2, 0), ladder.arrowPointingCurrentMatch.transform.position);

		// Next destroys the ladder and opens the versus menu against the current opponent,
		// drawn[2].
		ladder.nextButtonClicked ();
		Host.Frame ();

		Assert.False (ladder.gameObject);
		Assert.Equal (drawn[2], Host.Opened ("Menus/VersusMenu").GetComponent<VersusMenuListener> ().team2Name.text);
	}

	/// <summary>
	/// The first dialog is closed and nothing changes. Then back is pressed twice before a frame,
	/// and the teams must remain until the dialog is confirmed. Confirming clears the teams, resets
	/// the match number in memory and in PlayerPrefs, and destroys the ladder.
	/// </summary>
	[Fact]
	public void LeavingTheLadderAsksThenQuitsTheTournament () {
		GameModeManager.tournamentRandomTeamSelection ();
		GameConstants.suddenDeathMatchNumber = 3;
		TorunamentLevelsMenuManager ladder = Ladder ();

		ladder.backButtonClicked ();
		Host.Frame ();
		Host.Opened ("SubMenus/AlertDialog").GetComponent<AlertDialogManager> ().closeButtonClicked ();
		ladder.backButtonClicked ();
		ladder.backButtonClicked ();
		Host.Frame ();
		Assert.NotEmpty (GameModeManager.tornamentPlayingTeams);
		Host.Opened ("SubMenus/AlertDialog").GetComponent<AlertDialogManager> ().confirmButtonClicked ();
		Host.Frame ();
		Object.Destroy (Host.Opened ("Menus/TeamSelectMenu"));
		Host.Frame ();
		Assert.Null (Host.Opened ("Menus/TeamSelectMenu"));

		Assert.Empty (GameModeManager.tornamentPlayingTeams);
		Assert.Equal (1, GameConstants.suddenDeathMatchNumber);
		Assert.Equal (1, PlayerPrefs.GetInt ("SuddenDeathMatchNumber"));
		Assert.False (ladder.gameObject);
	}

	static TorunametManagerScript Manager () {
		GameObject root = Scenes.Root ("TournamentManager");
		TorunametManagerScript manager = root.AddComponent<TorunametManagerScript> ();
		Scenes.Activate (root);
		return manager;
	}

	/// <summary>
	/// With isTorunament set, the manager picks team2 at start, from 1 to 9 and never the player's
	/// team. After Victory Scene loads, a second manager is created; the first must stay as the
	/// instance while the copy removes itself. Redrawing from the same seed must still give a new
	/// opponent that is not the player's team.
	/// </summary>
	[Fact]
	public void TheTournamentManagerStaysOneAcrossScenesAndDrawsNewOpponentsOtherThanThePlayersTeam () {
		ControllerScript.isTorunament = true;
		ControllerScript.team1 = Random.Range (0, 9) + 1;
		Random.InitState (1);
		TorunametManagerScript manager = Manager ();
		int opponent = ControllerScript.team2;
		Assert.InRange (opponent, 1, 9);
		Assert.NotEqual (ControllerScript.team1, opponent);

		Host.LoadScene ("Victory Scene");
		TorunametManagerScript copy = Manager ();
		Host.Frame ();
		Random.InitState (1);
		manager.selectRandomTeamsForTournament ();

		Assert.Same (manager, TorunametManagerScript.instance);
		Assert.True (manager.gameObject);
		Assert.False (copy.gameObject);
		Assert.NotEqual (opponent, ControllerScript.team2);
		Assert.NotEqual (ControllerScript.team1, ControllerScript.team2);
	}

	/// <summary>
	/// isTorunament keeps its first value after the reset, so the manager destroys itself and
	/// clears the instance within one frame.
	/// </summary>
	[Fact]
	public void OutsideATournamentTheManagerRemovesItself () {
		TorunametManagerScript manager = Manager ();
		Host.Frame ();

		Assert.False (manager.gameObject);
		Assert.Null (TorunametManagerScript.instance);
	}
}
