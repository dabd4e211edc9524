/*
 * Checks that player progress written through GameConstants and ControllerScript survives a
 * simulated new session. Each test saves state, overwrites the static fields in memory, then calls
 * the matching load method and asserts that the saved values come back. GameTest's constructor
 * restores every static field and resets the host before each test, so every case starts from the
 * same first values, such as 100 coins. Other cases cover the World Cup save and its removal on
 * quit, the sound toggle driving BackgroundMusicController, win counting with leaderboard
 * submission, and choosing the system language.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class SavedProgressTests : GameTest {

	[Fact]
	public void SavedProgressIsReadBackInTheNextSession () {
		Assert.Equal (100, GameConstants.getCoins ());
		// Starting from 100, the later check for 340 shows that updateCoins sets the balance
		// rather than adding to it.
		GameConstants.updateCoins (340);
		GameConstants.unlockItem ("Player3");
		// setStamina takes no argument, so the stamina to save is put in PLAYER_STAMINA_VALUE
		// before the call.
		GameConstants.PLAYER_STAMINA_VALUE = 70f;
		GameConstants.setStamina ();
		GameConstants.suddenDeathMatchNumber = 4;
		GameConstants.saveSuddenDeathTournament ();
		ControllerScript.toggleFacebookSharingOnOff (0);
		// These values are overwritten so that the checks below can pass only if the loads read
		// the saved values back.
		GameConstants.PLAYER_STAMINA_VALUE = 0f;
		GameConstants.suddenDeathMatchNumber = 1;

		// Defence and strength are never saved in this test, so the 45 and 30 expected below are
		// what this load gives them with nothing saved.
		GameConstants.loadAllPlayerGymValues ();
		GameConstants.LoadSuddenDeathTournament ();

		Assert.Equal (340, GameConstants.getCoins ());
		Assert.True (GameConstants.isItemUnlocked ("Player3"));
		// Player4 was never unlocked, which shows that unlocking applies to each item separately.
		Assert.False (GameConstants.isItemUnlocked ("Player4"));
		Assert.Equal (70f, GameConstants.PLAYER_STAMINA_VALUE);
		Assert.Equal (45f, GameConstants.PLAYER_DEFENCE_VALUE);
		Assert.Equal (30f, GameConstants.PLAYER_STRENGTH_VALUE);
		Assert.Equal (4, GameConstants.suddenDeathMatchNumber);
		Assert.False (ControllerScript.isFacebookSharingEnabled ());
	}

	/// <summary>
	/// Fills every World Cup field with known values and saves them last, so that the save captures
	/// all of them.
	/// </summary>
	static void StartACup () {
		GameConstants.wcPlayingTeams.AddRange (new[] { "USA", "Japan", "Cuba" });
		GameConstants.wcSFTeams.Add ("Mexico");
		GameConstants.wcFinalTeams.Add ("Germany");
		GameConstants.wcMatchNumber = 2;
		GameConstants.wcknockoutMatch = 1;
		ControllerScript.winningTeam = "Cuba";
		GameConstants.wcSavetournamentStaticVariablesValue ();
	}

	/// <summary>
	/// Sets values different from both the saved ones and the first ones, so a load that did
	/// nothing would fail the asserts.
	/// </summary>
	static void NewSession () {
		GameConstants.wcPlayingTeams = new ArrayList { "Spain" };
		GameConstants.wcSFTeams = new ArrayList ();
		GameConstants.wcFinalTeams = new ArrayList ();
		GameConstants.wcMatchNumber = GameConstants.wcknockoutMatch = 0;
		ControllerScript.winningTeam = null;
	}

	[Fact]
	public void TheWorldCupIsSavedAndLoadedThroughGameStorage () {
		StartACup ();
		NewSession ();

		GameConstants.wcLoadtournamentStaticVariablesValue ();

		Assert.Equal (new ArrayList { "USA", "Japan", "Cuba" }, GameConstants.wcPlayingTeams);
		Assert.Equal (new ArrayList { "Mexico" }, GameConstants.wcSFTeams);
		Assert.Equal (new ArrayList { "Germany" }, GameConstants.wcFinalTeams);
		Assert.Equal (2, GameConstants.wcMatchNumber);
		Assert.Equal (1, GameConstants.wcknockoutMatch);
		Assert.Equal ("Cuba", ControllerScript.winningTeam);
	}

	[Fact]
	public void QuittingTheWorldCupDropsItsSave () {
		// The cup is unlocked first, so the final check that isWC_Unlocked returns 0 shows that
		// quitting also undoes the unlock.
		GameConstants.wcUnlock (1);
		StartACup ();
		GameConstants.wcQuitAndResetStaticVariables ();
		NewSession ();

		// After quitting there is nothing to load, so the NewSession values must stay as they are.
		GameConstants.wcLoadtournamentStaticVariablesValue ();

		Assert.Equal (new ArrayList { "Spain" }, GameConstants.wcPlayingTeams);
		Assert.Empty (GameConstants.wcSFTeams);
		Assert.Equal (0, GameConstants.wcMatchNumber);
		Assert.Equal (0, GameConstants.isWC_Unlocked ());
	}

	[Fact]
	public void SoundOffStopsTheMusicAndKeepsItOffUntilTurnedOn () {
		GameObject root = Scenes.Root ("BGMController", "BGMController");
		AudioSource music = root.AddComponent<AudioSource> ();
		root.AddComponent<BackgroundMusicController> ();
		Scenes.Activate (root);
		BackgroundMusicController.instance.play ();
		Assert.True (music.isPlaying);

		ControllerScript.toggleSoundOnOff (false);
		// Calling play while sound is off must leave the source silent.
		BackgroundMusicController.instance.play ();
		Assert.False (music.isPlaying);
		Assert.False (GameConstants.isSoundOn ());

		// Turning sound on is expected to restart the music without another play call, and the
		// ControllerScript and GameConstants sound flags must both report it.
		ControllerScript.toggleSoundOnOff (true);
		Assert.True (music.isPlaying);
		Assert.True (ControllerScript.isSoundOn ());
	}

	[Fact]
	public void WinsAreCountedAndSubmittedAsTheScoreOnlyWhenSignedIn () {
		// This win comes before signing in, so it counts toward the total but leaves the best
		// score at 0.
		GameConstants.recordAMatchWon ();
		Assert.Equal (0, GooglePlayManager.Instance.GetBestScore ("leaderboard_score"));

		GooglePlayConnection.Instance.Connect ();
		GameConstants.recordAMatchWon ();

		// The submitted score is the total of wins, 2, which includes the win made before signing
		// in.
		Assert.Equal (2, GameConstants.totalNumberOfMatchesWon ());
		Assert.Equal (2, GooglePlayManager.Instance.GetBestScore ("leaderboard_score"));
	}

	[Theory]
	[InlineData (SystemLanguage.English, "ENGLISH", 0)]
	[InlineData (SystemLanguage.Italian, "ITALIAN", 7)]
	[InlineData (SystemLanguage.Unknown, "English", 3)]
	public void TheSystemLanguageIsChosenAndSavedWhenTheGameHasIt (SystemLanguage system, string selected, int saved) {
		// A saved choice of 3 is in place first; English is expected to save 0 and Italian 7,
		// while an unknown language keeps 3 and selects "English".
		GameConstants.saveMyLanguage (3);
		Host.systemLanguage = system;

		GameConstants.getSystemLanguage ();

		Assert.Equal (selected, Localization.language);
		Assert.Equal (saved, GameConstants.loadMyLanguage ());
	}
}
