/*
 * Plays boxing matches through the simulated engine and checks the game's shared static state. The
 * helpers build on each other: Teams fixes the player's name and both teams, WarmUp loads
 * Boxing_Match and finds the warm-up menu, Begin skips the warm-up and waits for the HUD, and
 * Fight also waits for the player to leave idle and uncovers the opponent. Time passes only
 * through Host.Frame, Host.Run and Host.RunUntil, whose time limit bounds each wait while the
 * tests assert on its result. Result builds only a LevelManager and opens an end screen for a
 * chosen winner.
 */
using UnityEngine;
using Assets.Plugins.SmartLevelsMap.Scripts;
using Xunit;

public class FightTests : GameTest {

	static void Teams () {
		PlayerPrefs.SetString ("playerName", "Rocky");
		// The player's team is both the selected team and team 1. Later checks show team 2 under
		// the Mexico flag and team 3 under Japan.
		GameConstants.mySelectedTeam = ControllerScript.team1 = 2;
		ControllerScript.team2 = 3;
	}

	static WarmUpPlayersMenuManager WarmUp () {
		Host.LoadScene ("Boxing_Match");
		Host.Frame ();
		return GameObject.Find ("WarmUpMenu").GetComponent<WarmUpPlayersMenuManager> ();
	}

	static void Begin () {
		WarmUp ().startMatchButtonClicked ();
		// Waits up to 5 s of game time for the HUD, which the warm-up test shows appears once the
		// fight starts.
		Host.RunUntil (() => LevelManager.instance.HUD.activeSelf, 5f);
	}

	static GameObject Fight () {
		Begin ();
		Host.RunUntil (() => player_MonsterCombat.playerCurrentState != player_MonsterCombat.playerState.idle, 10f);
		// Caught uncovered, as the opponent's own roll leaves it seven times in ten.
		LevelManager.instance.enemyPlayer.SendMessage ("Uncovered");
		return LevelManager.instance.player;
	}

	static void Punch (params KeyCode[] keys) {
		foreach (KeyCode key in keys) {
			Host.PressKey (key);
			Host.Run (0.6f);
		}
	}

	static LevelManager Match () {
		GameObject root = Scenes.Root ("LevelManager", "LevelManager");
		LevelManager match = root.AddComponent<LevelManager> ();
		Scenes.Activate (root);
		Host.Frame ();
		return match;
	}

	static GameObject Result (string screen, GameConstants.Winner winner) {
		Match ().matchResults = "You win by KO";
		GameConstants.winner = winner;
		return Open (screen);
	}

	[Fact]
	public void AQuickMatchDrawsAnotherTeamThenStartLoadsTheMatchWithItsShorts () {
		GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
		// Team 1 is USA, and the drawn opponent must be one of teams 2 to 8. The Next button stays
		// hidden until the draw is done.
		ControllerScript.team1 = 1;
		GameObject menu = Open ("SubMenus/VersusMenu3d");
		VersusMenuListener versus = menu.GetComponent<VersusMenuListener> ();
		// The shorts material is read before the draw, so the later check shows that Start writes
		// the drawn team's texture into this same material.
		Material shorts = versus.opponentsShortsMaterial;
		Assert.False (versus.nextButton.activeSelf);

		Assert.True (Host.RunUntil (() => versus.nextButton.activeSelf, 5f));
		int team2 = ControllerScript.team2;
		Assert.InRange (team2, 2, 8);
		Assert.Equal ("USA", versus.team1Name.text);
		Assert.Equal (ControllerScript.getTeamNameInt (team2), versus.team2Name.text);
		Assert.Equal (versus.team2Name.text, versus.team2Flag.spriteName);
		Assert.Equal (ControllerScript.getPlayerNameInt (team2), GameConstants.OpponentPlayerName);

		versus.startMatchButtonClicked ();
		Host.Frame ();

		Assert.Equal ("Shorts_" + team2, shorts.mainTexture.name);
		Assert.Equal ("Boxing_Match", Application.loadedLevelName);
		Assert.False (menu);
	}

	[Fact]
	public void EveryQuickMatchDrawIsAnotherTeamThanThePlayers () {
		ControllerScript.team1 = 1;
		// The draw is random, so it runs ten times, and each menu is destroyed before the next one
		// opens.
		for (int i = 0; i < 10; i++) {
			VersusMenuListener versus = Open ("SubMenus/VersusMenu3d").GetComponent<VersusMenuListener> ();
			Host.RunUntil (() => versus.nextButton.activeSelf, 5f);

			Assert.NotEqual (1, ControllerScript.team2);
			Assert.Equal (ControllerScript.getTeamNameInt (ControllerScript.team2), versus.team2Name.text);
			Object.Destroy (versus.gameObject);
		}
	}

	[Theory]
	[InlineData (GameConstants.GameMode.QUICK_MATCH, "Menus/MainMenu")]
	[InlineData (GameConstants.GameMode.SUDDEN_DEATH, "Menus/TorunamentLevelsMenu")]
	[InlineData (GameConstants.GameMode.LEAGUE, "Menus/CountrySelectionMenu")]
	[InlineData (GameConstants.GameMode.WORLDCUP, "Menus/wcGroupStage")]
	public void BackFromTheVersusMenuReturnsByMode (GameConstants.GameMode mode, string previous) {
		GameConstants.mode = mode;
		Open ("SubMenus/VersusMenu3d").GetComponent<VersusMenuListener> ().backButtonClicked ();

		Assert.NotNull (Host.Opened (previous));
		Assert.Null (Host.Opened ("SubMenus/VersusMenu3d"));
	}

	[Fact]
	public void TheWarmUpShowsBothFightersWalksThemInAndStartsTheFight () {
		Teams ();
		WarmUpPlayersMenuManager warmUp = WarmUp ();
		GameObject player = LevelManager.instance.player, enemy = LevelManager.instance.enemyPlayer;
		Assert.Equal ("Rocky", warmUp.OwnPlayerName.text);
		Assert.Equal (ControllerScript.getPlayerNameInt (3), warmUp.OpponentName.text);
		Assert.Equal ("Mexico", warmUp.OwnPlayerFlag.spriteName);
		Assert.Equal ("Japan", warmUp.OpponentFlag.spriteName);
		Assert.False (enemy.activeSelf);
		GameObject.Find ("CuteScene").GetComponent<WarmupmenusScrips> ().finalPostion.position = new Vector3 (0, 0, 2);

		// After 8 s the player must still be walking in, between z -3.9 and -0.1. By 13 s it must
		// stand at the origin, and the view must have passed to the opponent, whose object and
		// name container are now shown.
		Host.Run (8f);
		Assert.InRange (player.transform.position.z, -3.9f, -0.1f);
		Assert.True (player.GetComponent<Animator> ().GetBool ("walkIdle"));

		Host.Run (5f);
		// The stub's Vector3 equality accepts a distance below 1e-5, so this checks the position
		// to that tolerance.
		Assert.Equal (Vector3.zero, player.transform.position);
		Assert.True (enemy.activeSelf);
		Assert.False (player.activeSelf);
		Assert.True (warmUp.OpponentContainer.activeSelf);
		Assert.Equal (LevelManager.GameCameraState.ENEMY_FOCUS, LevelManager.cameraState);

		Assert.True (Host.RunUntil (() => WarmupmenusScrips.warmingup, 10f));
		Assert.Equal (1.5f, enemy.transform.position.z, 1);
		Assert.False (LevelManager.instance.HUD.activeSelf);

		// A destroyed object converts to false, so this waits until the warm-up menu is destroyed.
		Assert.True (Host.RunUntil (() => !warmUp, 12f));
		Assert.True (player.activeSelf);
		Assert.True (LevelManager.instance.HUD.activeSelf);
		Assert.Equal (GameConstants.totTime, LevelManager.instance.currentSecond);
	}

	[Fact]
	public void TheStartButtonSkipsTheWarmUp () {
		WarmUpPlayersMenuManager warmUp = WarmUp ();

		warmUp.startMatchButtonClicked ();
		Host.Frame ();
		Assert.False (warmUp.startButton.activeSelf);
		Assert.True (warmUp.fightLabel.activeSelf);
		Assert.True (LevelManager.instance.enemyPlayer.activeSelf);
		// The cut scene must be gone within half a second of the click.
		Assert.True (Host.RunUntil (() => !GameObject.Find ("CuteScene"), 0.5f));

		Assert.True (Host.RunUntil (() => !warmUp, 3f));
		Assert.True (LevelManager.instance.HUD.activeSelf);
		Assert.Equal (GameConstants.totTime, LevelManager.instance.currentSecond);
	}

	[Fact]
	public void PunchesByKeyHurtTheOpponentAndItsPunchesHurtThePlayer () {
		// With enemy defence 0 the punches land. After the four keys, enemy life and player
		// stamina must both have dropped, and stamina must be full again 6 s later. Within the
		// longer waits, the opponent must then hurt the player and move.
		GameConstants.ENEMY_DEFENCE_VALUE = 0;
		PlayerPrefs.SetFloat ("Defence", 10f);
		Fight ();
		Vector3 enemyAt = LevelManager.instance.enemyPlayer.transform.position;
		float life = GameConstants.playerLife;

		Punch (KeyCode.A, KeyCode.S, KeyCode.Q, KeyCode.W);
		Assert.True (GameConstants.enemyLife < 100f);
		Assert.True (GameConstants.playerStamina < 100f);

		Host.Run (6f);
		Assert.Equal (100f, GameConstants.playerStamina);
		Assert.True (Host.RunUntil (() => GameConstants.playerLife < life, 30f));
		Assert.True (Host.RunUntil (() => LevelManager.instance.enemyPlayer.transform.position != enemyAt, 20f));
	}

	[Fact]
	public void APunchTakesLifeScaledByStaminaAndStrengthAndCostsStamina () {
		GameConstants.ENEMY_DEFENCE_VALUE = 0;
		PlayerPrefs.SetFloat ("Strength", 60f);
		GameObject player = Fight ();
		player_MonsterStatus status = player.GetComponent<player_MonsterStatus> ();
		float life = GameConstants.enemyLife;
		// The expected loss is 37.5 * 10 / 100 * 0.6 * 1.5 = 3.375, and stamina falls from 40 by
		// 2.5 and then 7.5 to end at 30.
		status.stamina = 40f;

		player.SendMessage ("Attack", "jab");

		Assert.Equal (life - 37.5f * 10 / 100 * 0.6f * 1.5f, GameConstants.enemyLife, 3);
		Assert.Equal (40f - 2.5f - 7.5f, status.stamina);
	}

	[Fact]
	public void ABlockedPunchLeavesLifeAndSlowsTimeBriefly () {
		// Defence 200 makes the opponent block. Life must stay at 100, the animator on the
		// opponent's child at index 2 must show dodge, and time must run at half speed until it is
		// restored within 1 s.
		GameConstants.ENEMY_DEFENCE_VALUE = 200;
		PlayerPrefs.SetFloat ("Defence", 10f);
		GameObject player = Fight ();

		player.SendMessage ("Attack", "cross");

		Assert.Equal (100f, GameConstants.enemyLife);
		Assert.True (LevelManager.instance.enemyPlayer.transform.GetChild (2).GetComponent<Animator> ().GetBool ("dodge"));
		Assert.Equal (0.5f, Time.timeScale);
		Host.Run (1f);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void TheOpponentCoversAtTimesAndThenTakesAFifthOfAPunch () {
		Fight ();
		Ai_MonsterScript enemy = LevelManager.instance.enemyPlayer.GetComponent<Ai_MonsterScript> ();
		// The opponent covers on its own, so the test waits up to 10 s for it. After that, 10
		// damage must cost 2 life, one fifth.
		Assert.True (Host.RunUntil (() => enemy.isCovered, 10f));
		float life = GameConstants.enemyLife;

		enemy.LoseLife (10f);

		Assert.Equal (life - 2f, GameConstants.enemyLife, 3);
	}

	[Theory]
	[InlineData (false, 30f, "WoundLevel_1")]
	[InlineData (true, 30f, "WoundLevel_1")]
	[InlineData (false, 55f, "WoundLevel_2")]
	[InlineData (true, 85f, "WoundLevel_3")]
	public void WoundTexturesFollowLife (bool enemy, float damage, string texture) {
		GameObject player = Fight (), fighter = enemy ? LevelManager.instance.enemyPlayer : player;
		// Both lives are reset to full after Fight. Then 30 damage gives level 1 for either
		// fighter, 55 gives level 2 for the player, and 85 gives level 3 for the opponent.
		GameConstants.playerLife = GameConstants.enemyLife = 100f;

		// The player takes damage through Damage and the opponent through LoseLife. SendMessage
		// passes the float as the only argument.
		fighter.SendMessage (enemy ? "LoseLife" : "Damage", damage);

		Material wounds = enemy ? fighter.GetComponent<Ai_MonsterScript> ().woundMaterial : player.GetComponent<player_MonsterStatus> ().woundMaterial;
		Assert.Equal (texture, wounds.mainTexture.name);
	}

	[Fact]
	public void SpentStaminaStaysAtZeroForThreeSeconds () {
		PlayerPrefs.SetFloat ("Defence", 10f);
		GameObject player = Fight ();

		// 300 is more than the player has, and stamina is expected to stop at 0. It must still be
		// 0 at 2.8 s and be above 0 again by 3.3 s.
		player.SendMessage ("LoseStamina", 300f);
		Assert.Equal (0f, GameConstants.playerStamina);
		Host.Run (2.8f);
		Assert.Equal (0f, GameConstants.playerStamina);
		Host.Run (0.5f);
		Assert.True (GameConstants.playerStamina > 0f);
	}

	[Fact]
	public void AKnockOutEndsTheMatchOnceAndOpensTheKOScreen () {
		GameConstants.ENEMY_DEFENCE_VALUE = 0;
		Teams ();
		GameObject player = Fight ();
		// With one life left the jab is a knockout. The Loss click and the 200 damage to the
		// player that follow must not change the recorded win.
		GameConstants.enemyLife = 1f;

		player.SendMessage ("Attack", "jab");
		Assert.True (GameConstants.isGameEnded);
		Host.ClickGUIButton ("Loss");
		player.SendMessage ("Damage", 200f);
		Assert.True (Host.RunUntil (() => Host.Opened ("SubMenus/KOMatchEndMenu"), 5f));

		Assert.Equal (GameConstants.Winner.PLAYER, GameConstants.winner);
		Assert.Equal (GameConstants.WinStatus.KO, GameConstants.winStatus);
		Assert.Equal ("you win by ko", LevelManager.instance.matchResults);
		Assert.Equal ("Mexico", ControllerScript.winningTeam);
		// The screen is destroyed and 5 more seconds run, to check that the match end does not
		// open it a second time.
		Object.Destroy (Host.Opened ("SubMenus/KOMatchEndMenu"));
		Host.Run (5f);
		Assert.Null (Host.Opened ("SubMenus/KOMatchEndMenu"));
	}

	[Theory]
	[InlineData ("Win", GameConstants.Winner.PLAYER, "you win by ko", "Mexico")]
	[InlineData ("Loss", GameConstants.Winner.AI, "you lose by ko", "Japan")]
	public void WinAndLossEndTheMatchByKnockOut (string button, GameConstants.Winner winner, string results, string team) {
		Teams ();
		Fight ();

		// The Win and Loss GUI buttons end the match by knockout. Win gives the match to team 2
		// (Mexico) and Loss to team 3 (Japan).
		Host.ClickGUIButton (button);
		Host.Run (0.1f);
		Assert.True (GameConstants.isGameEnded);
		Assert.Equal (winner, GameConstants.winner);
		Assert.Equal (team, ControllerScript.winningTeam);
		Assert.True (Host.RunUntil (() => Host.Opened ("SubMenus/KOMatchEndMenu"), 5f));
		Host.Frame ();

		KOMatchEndMenuListener screen = Host.Opened ("SubMenus/KOMatchEndMenu").GetComponent<KOMatchEndMenuListener> ();
		Assert.Equal ("Rocky", screen.ownTeamLabel.text);
		Assert.Equal (ControllerScript.getPlayerNameInt (3), screen.otherTeamLabel.text);
		Assert.Equal ("Mexico", screen.ownTeamSprite.spriteName);
		Assert.Equal ("Japan", screen.otherTeamSprite.spriteName);
		Assert.Equal ("result: " + results, screen.results.text);
		// Exactly one interstitial ad must have been shown by this point.
		Assert.Equal (1, GoogleMobileAds.Api.InterstitialAd.ShownCount);
	}

	[Fact]
	public void TheClockEndsEachRoundAndAfterTheLastTheMatchIsWonOnPoints () {
		GameConstants.totTime = 5;
		GameConstants.totRounds = 2;
		GameConstants.ENEMY_DEFENCE_VALUE = 0;
		PlayerPrefs.SetFloat ("Defence", 200f);
		Teams ();
		Begin ();
		LevelManager.instance.roundBreakTime = 1f;
		LevelManager.instance.enemyPlayer.SendMessage ("Uncovered");
		// Only this jab and cross are set up to land, so round 1 should score 2 landed + 2 thrown
		// / 10 = 2.2 and round 2 should score 0. The AI totals are checked against the AI's own
		// round points because its hits are not fixed.
		LevelManager.instance.player.SendMessage ("Attack", "jab");
		LevelManager.instance.player.SendMessage ("Attack", "cross");

		Assert.True (Host.RunUntil (() => GameConstants.isRoundOver, 12f));
		Assert.Single (GameConstants.plRoundPoints);
		Assert.Equal (player_MonsterCombat.playerState.ROUND_BREAK, player_MonsterCombat.playerCurrentState);
		Host.Frame ();
		// During the break both fighters play their walking state. The opponent's animator sits on
		// its child at index 2.
		Assert.True (LevelManager.instance.player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("walking"));
		Assert.True (LevelManager.instance.enemyPlayer.transform.GetChild (2).GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("walking"));
		Assert.True (Host.RunUntil (() => GameConstants.currentRound == 2, 2f));
		Assert.False (GameConstants.isRoundOver);
		Assert.Equal (GameConstants.totTime, LevelManager.instance.currentSecond);

		Assert.True (Host.RunUntil (() => Host.Opened ("SubMenus/MatchEndMenu"), 15f));
		Host.Frame ();
		Assert.Equal (GameConstants.WinStatus.POINTS, GameConstants.winStatus);
		Assert.Equal (new[] { 2.2f, 0f }, GameConstants.plRoundPoints);
		Assert.Equal (2.2f, GameConstants.totalPlayerPoints, 3);
		Assert.Equal (GameConstants.aiRoundPoints[0] + GameConstants.aiRoundPoints[1], GameConstants.totalAIPoints, 3);
		Assert.Equal (GameConstants.Winner.PLAYER, GameConstants.winner);
		Assert.Equal (Ai_MonsterScript.enemyState.ROUND_DEFEAT, Ai_MonsterScript.enemyCurrentState);
		Assert.Equal (player_MonsterCombat.playerState.ROUND_VICTORY, player_MonsterCombat.playerCurrentState);
		MatchEndMenuManager screen = Host.Opened ("SubMenus/MatchEndMenu").GetComponent<MatchEndMenuManager> ();
		// Points labels show one decimal, the same f1 format used for the AI values.
		Assert.Equal ("2.2", screen.playerPointsLabel[0].text);
		Assert.Equal ("0.0", screen.playerPointsLabel[1].text);
		Assert.Equal (GameConstants.aiRoundPoints[1].ToString ("f1"), screen.AIPointsLabel[1].text);
		Assert.Equal ("2.2", screen.totalPlayerPointsLabel.text);
		Assert.Equal (GameConstants.totalAIPoints.ToString ("f1"), screen.totalAIPointsLabel.text);
		Assert.Equal ("Rocky", screen.ownTeamLabel.text);
		Assert.Equal ("Japan", screen.otherTeamSprite.spriteName);
		Assert.Equal ("result: you win on points", screen.results.text);
	}

	[Theory]
	[InlineData (3, 2, 5, 1, 2.3f, 1.5f, "you win on points")]
	[InlineData (4, 0, 1, 1, 0.4f, 1.1f, "you lose on points")]
	[InlineData (10, 0, 0, 1, 1f, 1f, "draw")]
	public void RoundPointsAreLandedPunchesAndATenthOfThrownOnes (int thrown, int landed, int aiThrown, int aiLanded, float points, float aiPoints, string results) {
		// One one-second round ends within the 1.1 s run. Points are landed hits plus a tenth of
		// thrown ones: 2 + 3/10 = 2.3 beats 1 + 5/10 = 1.5, 0 + 4/10 = 0.4 loses to 1 + 1/10 =
		// 1.1, and 0 + 10/10 = 1 ties 1 + 0/10 = 1 for a draw.
		GameConstants.totTime = 1;
		GameConstants.totRounds = 1;
		Host.LoadScene ("Boxing_Match");
		Host.Frame ();
		LevelManager match = LevelManager.instance;
		// The points are expected to come only from the hits added below, so the opponent is moved
		// 50 units away before the clock starts.
		match.enemyPlayer.transform.position = new Vector3 (0, 0, 50);
		match.startGame ();
		for (int i = 0; i < thrown; i++)
			match.AddHit ("player");
		for (int i = 0; i < landed; i++)
			match.AddSuccessfulHit ("player");
		for (int i = 0; i < aiThrown; i++)
			match.AddHit ("enemy");
		for (int i = 0; i < aiLanded; i++)
			match.AddSuccessfulHit ("enemy");

		Host.Run (1.1f);

		Assert.Equal (points, GameConstants.plRoundPoints[0], 3);
		Assert.Equal (aiPoints, GameConstants.aiRoundPoints[0], 3);
		Assert.Equal (points, GameConstants.totalPlayerPoints, 3);
		Assert.Equal (results, match.matchResults);
		Assert.Equal (GameConstants.WinStatus.POINTS, GameConstants.winStatus);
	}

	[Theory]
	[InlineData ("SubMenus/KOMatchEndMenu", 4, GameConstants.Winner.PLAYER, 3)]
	[InlineData ("SubMenus/MatchEndMenu", 4, GameConstants.Winner.PLAYER, 2)]
	[InlineData ("SubMenus/KOMatchEndMenu", 1, GameConstants.Winner.PLAYER, 0)]
	[InlineData ("SubMenus/MatchEndMenu", 4, GameConstants.Winner.AI, 0)]
	public void AMapMatchWonAfterLevelOneGetsItsStars (string screen, int mapLevel, GameConstants.Winner winner, int stars) {
		// Stars are saved under MapLevelStar 7. A knockout win at map level 4 gives 3 stars, a
		// points win gives 2, and a win at level 1 or any loss gives 0.
		GameConstants.mode = GameConstants.GameMode.MAP_MATCH;
		GameConstants.MapLevelNo = mapLevel;
		GameConstants.MapLevelStar = 7;

		Result (screen, winner);

		Assert.Equal (stars, new PlayerPrefsMapProgressManager ().LoadLevelStarsCount (7));
	}

	[Theory]
	[InlineData (2, false, true)]
	[InlineData (3, false, false)]
	[InlineData (4, true, false)]
	public void ThePointsScreenAsksForARatingOnEverySecondMatch (int matches, bool rated, bool asks) {
		// With 2 matches recorded the screen asks for a rating, and with 3 it does not. With 4 it
		// does not ask once the app is rated. Confirming must mark the app rated and open a URL
		// that ends with the package name.
		for (int i = 0; i < matches; i++)
			GameConstants.recordAMatchComplete ();
		if (rated)
			ControllerScript.userHasRatedApp ();

		Result ("SubMenus/MatchEndMenu", GameConstants.Winner.AI);
		Host.Frame ();

		GameObject dialog = Host.Opened ("SubMenus/AlertDialog");
		Assert.Equal (asks, dialog != null);
		if (asks) {
			Assert.Equal (GameConstants.ratepopubMessage, dialog.GetComponent<AlertDialogManager> ().descriptionLabel.text);
			dialog.GetComponent<AlertDialogManager> ().confirmButtonClicked ();
			Assert.True (ControllerScript.hasUserRatedApp ());
			Assert.EndsWith (AdConstants.packageName, Host.OpenedURL);
		}
	}

	[Theory]
	[InlineData ("SubMenus/KOMatchEndMenu")]
	[InlineData ("SubMenus/MatchEndMenu")]
	public void RestartReloadsTheMatch (string screen) {
		GameObject menu = Result (screen, GameConstants.Winner.AI);
		// Time is slowed first, so the restart is seen to set it back to 1.
		Time.timeScale = 0.5f;

		menu.SendMessage ("restartButtonClicked");
		Host.Frame ();

		Assert.Equal ("Boxing_Match", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Theory]
	[InlineData ("SubMenus/MatchEndMenu", GameConstants.GameMode.QUICK_MATCH, "SubMenus/QuickMatchEndMenuManager")]
	[InlineData ("SubMenus/MatchEndMenu", GameConstants.GameMode.TOURNAMENT, "SubMenus/KOMatchEndMenuManager")]
	[InlineData ("SubMenus/MatchEndMenu", GameConstants.GameMode.WORLDCUP, "SubMenus/WCMatchEndMenuManager")]
	[InlineData ("SubMenus/KOMatchEndMenu", GameConstants.GameMode.MAP_MATCH, "SubMenus/QuickMatchEndMenuManager")]
	[InlineData ("SubMenus/KOMatchEndMenu", GameConstants.GameMode.SUDDEN_DEATH, "SubMenus/KOMatchEndMenuManager")]
	public void QuitOpensTheNextScreenByMode (string screen, GameConstants.GameMode mode, string next) {
		GameConstants.mode = mode;
		GameObject menu = Result (screen, GameConstants.Winner.AI);
		// Set after the screen opens, so Quit's reset to 0 shows. The next screen follows the
		// mode, and the current screen must close.
		GameConstants.totalAIPoints = 5;

		menu.SendMessage ("QuitMatchButtonClicked");

		Assert.NotNull (Host.Opened (next));
		Assert.Null (Host.Opened (screen));
		Assert.Equal (0f, GameConstants.totalAIPoints);
	}
}
