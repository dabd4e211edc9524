/*
 * Plays one scripted match from the main menu to a result screen, printing what the screens and
 * the game's static state show along the way. Main registers the scene builders, loads the main
 * menu and quick-starts. It waits for the versus menu, starts the match and its warm-up, then
 * presses punch keys until either end screen opens. It returns 0 only when the match ended and
 * Host.Errors is empty, and 1 otherwise.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: loads MainMenuScene as the engine would and plays a quick match as a player would,
/// from the main menu to the result screen, printing what the screens show.
/// </summary>
public static class Program {

	/// <summary>
	/// The four punch keys, pressed in this order and then again from the start.
	/// </summary>
	static readonly KeyCode[] punches = { KeyCode.A, KeyCode.S, KeyCode.Q, KeyCode.W };

	public static int Main () {
		Scenes.Register ();
		// A fixed seed, so any draws through UnityEngine.Random repeat from one run to the next.
		UnityEngine.Random.InitState (7);

		Host.LoadScene ("MainMenuScene");
		Host.Run (0.1f);
		GameObject mainMenu = Host.Opened ("Menus/MainMenu");
		MainMenuListener menu = mainMenu.GetComponent<MainMenuListener> ();
		Console.WriteLine ("Main menu: coins " + menu.coinsLabel.text + ", player " + menu.playerName.text + ", team " + menu.flag.spriteName);

		menu.quickStartButtonClicked ();
		Host.Frame ();
		VersusMenuListener versus = Host.Opened ("SubMenus/VersusMenu3d").GetComponent<VersusMenuListener> ();
		// An active next button is taken as the sign that the versus menu has finished its intro
		// and can be left.
		Host.RunUntil (() => versus.nextButton.activeSelf, 10f);
		Console.WriteLine ("Versus: " + versus.team1Name.text + " against " + versus.team2Name.text + " (" + ControllerScript.getPlayerNameInt (ControllerScript.team2) + ")");

		versus.startMatchButtonClicked ();
		Host.Run (0.5f);
		Console.WriteLine ("Scene loaded: " + Application.loadedLevelName);
		// The root is found by its name, so the "WarmUpMenu" name given in Scenes.BoxingMatch must
		// stay as it is.
		GameObject.Find ("WarmUpMenu").GetComponent<WarmUpPlayersMenuManager> ().startMatchButtonClicked ();
		Host.Run (3f);
		Console.WriteLine ("Fight: round " + GameConstants.currentRound + ", " + GameConstants.totTime + " s a round");

		// Both times start at 0, so the first check both reports and punches.
		float nextReport = 0f, nextPunch = 0f;
		int punch = 0;
		// ended is false when the predicate never returned true before the 600f limit.
		bool ended = Host.RunUntil (() => {
			if (Time.time >= nextReport) {
				Console.WriteLine (string.Format ("  t={0,5:F1}s round {1} clock {2,4:F1}  player life {3,5:F1} stamina {4,5:F1}  opponent life {5,5:F1} stamina {6,5:F1}",
					Time.time, GameConstants.currentRound, LevelManager.instance.currentSecond, GameConstants.playerLife, GameConstants.playerStamina, GameConstants.enemyLife, GameConstants.enemyStamina));
				nextReport = Time.time + 5f;
			}
			// punch counts the presses made so far. After the fourth press punch is 4 and 4 % 4 ==
			// 0, so the wait is 3 s. After the other presses it is 0.6 s, which puts presses at t,
			// t+0.6, t+1.2 and t+1.8, then the next one at t+4.8.
			if (Time.time >= nextPunch) {
				Host.PressKey (punches[punch++ % punches.Length]);
				// Bursts of four punches, then a breath.
				nextPunch = Time.time + (punch % punches.Length == 0 ? 3f : 0.6f);
			}
			// LevelManager.showResultScreen opens the KO screen for a knock-out and the points
			// screen otherwise, so either one means the match is over.
			return Host.Opened ("SubMenus/KOMatchEndMenu") || Host.Opened ("SubMenus/MatchEndMenu");
		}, 600f, 1f / 15f);
		if (!ended) {
			Console.WriteLine ("The match did not end.");
			return 1;
		}

		Host.Frame ();
		Console.WriteLine ("Match over: " + GameConstants.winner + " by " + GameConstants.winStatus + ", winning team '" + ControllerScript.winningTeam + "'");
		GameObject ko = Host.Opened ("SubMenus/KOMatchEndMenu");
		// The points-screen branch can look up MatchEndMenu without a null check because the
		// predicate only returned true once one of the two screens was open.
		if (ko) {
			KOMatchEndMenuListener screen = ko.GetComponent<KOMatchEndMenuListener> ();
			Console.WriteLine ("KO screen: " + screen.ownTeamLabel.text + " (" + screen.ownTeamSprite.spriteName + ") vs " + screen.otherTeamLabel.text + " (" + screen.otherTeamSprite.spriteName + "), " + screen.results.text);
		} else {
			MatchEndMenuManager screen = Host.Opened ("SubMenus/MatchEndMenu").GetComponent<MatchEndMenuManager> ();
			// Scenes.MatchEndMenu gives this array one label per round of GameConstants.totRounds.
			for (int i = 0; i < screen.playerPointsLabel.Length; i++)
				Console.WriteLine ("Points screen: round " + (i + 1) + " " + screen.playerPointsLabel[i].text + " - " + screen.AIPointsLabel[i].text);
			Console.WriteLine ("Points screen: total " + screen.totalPlayerPointsLabel.text + " - " + screen.totalAIPointsLabel.text + ", " + screen.ownTeamLabel.text + " vs " + screen.otherTeamLabel.text + ", " + screen.results.text);
		}
		// Script errors collected while running fail the run even after a finished match.
		if (Host.Errors.Count > 0) {
			Console.WriteLine (Host.Errors.Count + " script errors.");
			return 1;
		}
		return 0;
	}
}
