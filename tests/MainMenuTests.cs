/*
 * Loads the main menu scene with a chosen fighter and checks what the menu shows, which screen
 * each button opens, and what its actions do to the mode, coins, name, opened URLs and leaderboard
 * connection. The helper saves the fighter before loading so the menu spawns that one. It runs a
 * frame after the load and another after finding the menu, so the menu's setup has finished before
 * any assertion.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest {

	static MainMenuListener MainMenu (int fighter = 1) {
		GameConstants.saveMySelectedPlayer (fighter);
		Host.LoadScene ("MainMenuScene");
		Host.Frame ();
		MainMenuListener menu = Host.Opened ("Menus/MainMenu").GetComponent<MainMenuListener> ();
		Host.Frame ();
		return menu;
	}

	[Fact]
	public void MainMenuShowsCoinsNameFlagAndTheChosenFighter () {
		GameConstants.updateCoins (250);
		PlayerPrefs.SetString ("playerName", "Ali");
		PlayerPrefs.SetInt ("mySelectedTeam", 3);

		MainMenuListener menu = MainMenu (2);

		Assert.Equal ("250", menu.coinsLabel.text);
		Assert.Equal ("Ali", menu.playerName.text);
		Assert.Equal ("Japan", menu.flag.spriteName);
		Assert.Equal (3, ControllerScript.team1);
		// Fighter numbers are one-based while myPlayers is zero-based, so fighter 2 is element 1,
		// and its spawned clone is named Player2(Clone).
		Assert.Same (menu.myPlayers[1], GameConstants.myPlayer);
		Transform fighter = menu.playerposition.transform.GetChild (0);
		Assert.Equal ("Player2(Clone)", fighter.name);
		Assert.Equal (new Vector3 (0, 60, 0), fighter.localPosition);
		Assert.True (fighter.GetComponent<Animator> ().GetBool ("MainMenu"));
		Assert.True (BackgroundMusicController.instance.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void InAMapMatchTheMainMenuGivesWayToTheMap () {
		// The mode is set before loading, so the menu hands over to the map on startup; the main
		// menu must be gone and the menu state must point at the map.
		GameConstants.mode = GameConstants.GameMode.MAP_MATCH;

		MainMenu ();

		Assert.NotNull (Host.Opened ("Menus/Map"));
		Assert.Null (Host.Opened ("Menus/MainMenu"));
		Assert.Equal (MenuManager.MenuState.MAP_MENU, MenuManager.state);
	}

	/// <summary>
	/// The bool says whether the main menu is expected to close; in these rows only the settings
	/// sub menu opens on top of it.
	/// </summary>
	[Theory]
	[InlineData ("settingsButtonClicked", "SubMenus/SettingsMenu", false)]
	[InlineData ("PlayerGymButtonClicked", "Menus/PlayerGymMenu", true)]
	[InlineData ("LevelsButtonClicked", "Menus/Map", true)]
	[InlineData ("playerProgressButtonClicked", "Menus/PlayerAchievementsMenu", true)]
	[InlineData ("languageButtonClicked", "Menus/LanguageSettings", true)]
	public void AMenuButtonOpensItsScreen (string button, string path, bool leavesMainMenu) {
		// SendMessage calls the method named in the row on the menu's object, so each row must
		// name an existing handler.
		MainMenu ().SendMessage (button);
		Host.Frame ();

		Assert.NotNull (Host.Opened (path));
		Assert.Equal (leavesMainMenu, Host.Opened ("Menus/MainMenu") == null);
	}

	[Fact]
	public void MainMenuButtonsLeadToTheirResults () {
		// A prefab tagged StoreMenu is registered for the store path. After one store is destroyed
		// none may be found, which shows that the second click opened no second copy.
		Host.RegisterPrefab ("Menus/StoreMenu", () => new GameObject ("StoreMenu") { tag = "StoreMenu" });
		MainMenuListener menu = MainMenu ();

		menu.storeButtonClicked ();
		menu.storeButtonClicked ();
		GameObject store = Host.Opened ("Menus/StoreMenu");
		Assert.NotNull (store);
		GameObject.Destroy (store);
		Assert.Null (Host.Opened ("Menus/StoreMenu"));

		menu.quickStartButtonClicked ();
		Assert.Equal (GameConstants.GameMode.QUICK_MATCH, GameConstants.mode);
		Assert.NotNull (Host.Opened ("SubMenus/VersusMenu3d"));

		menu.tournamentButtonClicked ();
		Assert.Equal (GameConstants.GameMode.SUDDEN_DEATH, GameConstants.mode);
		Assert.NotNull (Host.Opened ("Menus/MainMenu"));

		// An empty saved name must be replaced by the default name before the editor opens.
		PlayerPrefs.SetString ("playerName", "");
		menu.EditPlayerButtonClicked ();
		Assert.Equal ("Player", GameConstants.getPlayerName ());
		Assert.NotNull (Host.Opened ("Menus/PlayerCustomizationMenu"));

		menu.AdsCoins ();
		Assert.Equal (200, GameConstants.getCoins ());
		// Clearing preferences must restore the starting balance of 500 and the default name, not
		// merely empty them.
		menu.ClearAllPlayerPreference ();
		Assert.Equal (500, GameConstants.getCoins ());
		Assert.Equal ("Name", GameConstants.getPlayerName ());

		menu.exitButton ();
		Assert.True (Host.QuitRequested);

		// The tutorial must start the first map level as a map match and load the match scene
		// after a frame.
		menu.playTutorial ();
		Host.Frame ();
		Assert.Equal (GameConstants.GameMode.MAP_MATCH, GameConstants.mode);
		Assert.Equal (1, GameConstants.MapLevelNo);
		Assert.Equal ("Boxing_Match", Application.loadedLevelName);
	}

	[Fact]
	public void LinkButtonsOpenTheirPagesAndTheLeaderboardSignsInFirst () {
		MainMenuListener menu = MainMenu ();

		// Each link is checked right after its call, comparing against the last URL the host
		// recorded.
		menu.RateUsButtonClicked ();
		Assert.Equal ("https://play.google.com/store/apps/details?id=" + AdConstants.packageName, Host.OpenedURL);
		menu.FacebookButtonClicked ();
		Assert.Equal ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID", Host.OpenedURL);
		// The static page opener and the button named after that page expect different addresses,
		// so both are checked.
		MainMenuListener.OpenFacebookPage ();
		Assert.Equal ("http://facebook.com/examplestudio", Host.OpenedURL);
		menu.MoreGamesButtonClicked ();
		Assert.Equal ("https://play.google.com/store/apps/developer?id=" + AdConstants.packageName, Host.OpenedURL);

		// The leaderboard button is expected to leave the connection in its connected state and
		// record which leaderboard it showed.
		menu.LeaderboardButtonClicked ();
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
		Assert.Equal ("leaderboard_score", GooglePlayManager.Instance.lastShownLeaderBoard);
	}
}
