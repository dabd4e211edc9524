/*
 * Builds the map, country, fighter selection and profile menus by hand in a fresh scene and drives
 * their buttons. Each helper creates the objects and component fields its menu reads, activates
 * them together and runs a frame, so the menu's startup has filled its labels before the test
 * looks. For the same reason, saved preferences and game constants are set before the helper is
 * called. Destroyed menus are checked with Unity's bool conversion, which is false once an object
 * is gone.
 */
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	/// <summary>
	/// Sets the Lock child's active state from IsLevelLocked before activation, then returns the
	/// TextMesh that the level number is written into.
	/// </summary>
	static TextMesh Level (int number) {
		GameObject level = Scenes.Root ("Level" + number);
		GameObject label = Scenes.Child (level, "Number");
		TextMesh text = label.AddComponent<TextMesh> ();
		label.AddComponent<Renderer> ();
		label.AddComponent<MapLevelNumber> ();
		Scenes.Child (level, "Lock").SetActive (MapLevelNumber.IsLevelLocked (number));
		Scenes.Activate (level);
		return text;
	}

	[Fact]
	public void TheMapNumbersItsLevelsShowsTheCurrentInBlackAndTheLockedInBrown () {
		// Completing level 1 with 3 stars makes level 2 the current level and leaves level 3
		// locked. Finished levels must show white, the current one black, and locked ones brown,
		// drawn at sorting order 5.
		LevelsMap.CompleteLevel (1, 3);
		TextMesh[] levels = { Level (1), Level (2), Level (3) };
		Host.Frame ();

		Assert.Equal (new[] { "1", "2", "3" }, new[] { levels[0].text, levels[1].text, levels[2].text });
		Assert.Equal (2, MapLevelNumber.currentLevelNum);
		Assert.Equal (Color.white, levels[0].color);
		Assert.Equal (Color.black, levels[1].color);
		Assert.Equal (new Color (126f / 255f, 67f / 255f, 42f / 255f), levels[2].color);
		Assert.Equal (5, levels[2].GetComponent<Renderer> ().sortingOrder);
	}

	[Theory]
	[InlineData (1, 0, false)]
	[InlineData (2, 0, true)]
	[InlineData (2, 1, false)]
	public void ALevelUnlocksOnceTheOneBeforeHasStars (int level, int starsBefore, bool locked) {
		LevelsMap.CompleteLevel (level - 1, starsBefore);

		Assert.Equal (locked, MapLevelNumber.IsLevelLocked (level));
	}

	/// <summary>
	/// Adds the given number of flag buttons, each with a sprite, a button and a listener, under
	/// the Flags child that the menu reads.
	/// </summary>
	static CountrySelectionMenuListener CountryMenu (int buttons) {
		GameObject root = Scenes.Root ("CountrySelectionMenu");
		CountrySelectionMenuListener menu = root.AddComponent<CountrySelectionMenuListener> ();
		menu.countryButtonsParent = Scenes.Child (root, "Flags");
		for (int i = 0; i < buttons; i++) {
			GameObject button = Scenes.Child (menu.countryButtonsParent, "Flag");
			button.AddComponent<UISprite> ();
			button.AddComponent<UIButton> ();
			button.AddComponent<CountrySelectionButtonListener> ();
		}
		Scenes.Activate (root);
		Host.Frame ();
		return menu;
	}

	[Fact]
	public void TheCountryMenuShowsTheMapsFlagsAndAFlagStartsTheMatch () {
		// Map 2 with 12 buttons must leave 10. The first flag is named Japan and the tenth
		// Indonesia, and the tenth's sprite and all three button states carry the country name.
		LevelSelectionManager.instance.selectedMapNumber = 2;
		Transform flags = CountryMenu (12).countryButtonsParent.transform;

		Assert.Equal (10, flags.childCount);
		Assert.Equal ("Japan", flags.GetChild (0).name);
		GameObject last = flags.GetChild (9).gameObject;
		UIButton button = last.GetComponent<UIButton> ();
		Assert.Equal ("Indonesia", last.name);
		Assert.Equal (new[] { "Indonesia", "Indonesia", "Indonesia", "Indonesia" },
			new[] { last.GetComponent<UISprite> ().spriteName, button.normalSprite, button.hoverSprite, button.pressedSprite });

		// Clicking stores the opponent country and loads the match scene; one more frame lets the
		// warm-up menu show the opponent's flag.
		last.SendMessage ("OnClick");
		Host.Frame ();

		Assert.Equal ("Indonesia", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.Equal ("Boxing_Match", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("Indonesia", GameObject.Find ("WarmUpMenu").GetComponent<WarmUpPlayersMenuManager> ().OpponentFlag.spriteName);
	}

	[Fact]
	public void BackFromTheCountryMenuOpensTheMapSelection () {
		// With no buttons the menu only has to handle back, which must open the map selection and
		// destroy the country menu.
		CountrySelectionMenuListener menu = CountryMenu (0);

		menu.backButtonClicked ();
		Host.Frame ();

		Assert.NotNull (Host.Opened ("Menus/MapSelectionMenu"));
		Assert.False (menu);
	}

	/// <summary>
	/// Sizes every array from the price table. Each fighter gets a model, a costume button named by
	/// its one-based number whose first child is an inactive Selected marker, and a price text
	/// under Lock plus that number. The dialog starts hidden and gets its listener and labels here.
	/// </summary>
	static MonsterSelectionmenu FighterMenu () {
		GameObject header = Scenes.Header ();
		GameObject position = Scenes.Root ("PlayerPosition", "PlayerPositoin");
		GameObject root = Scenes.Root ("PlayerCustomizationMenu");
		MonsterSelectionmenu menu = root.AddComponent<MonsterSelectionmenu> ();
		int fighters = itemsPriceMenu.PlayerPrice.Length;
		menu.Players = new GameObject[fighters];
		menu.CustumeButtons = new GameObject[fighters];
		menu.PlayerPrices = new Text[fighters];
		for (int i = 0; i < fighters; i++) {
			menu.Players[i] = Scenes.MenuFighter (i + 1);
			menu.CustumeButtons[i] = Scenes.Child (root, "" + (i + 1));
			Scenes.Child (menu.CustumeButtons[i], "Selected").SetActive (false);
			menu.PlayerPrices[i] = Scenes.Add<Text> (Scenes.Child (root, "Lock" + (i + 1)), "Price");
		}
		menu.buyButtonWidget = Scenes.Child (root, "BuyButton");
		menu.buyButtonPriceLabel = Scenes.Add<Text> (menu.buyButtonWidget, "Price");
		menu.InsufficientAmoutDialog = Scenes.Child (root, "InsufficientAmoutDialog");
		menu.InsufficientAmoutDialog.SetActive (false);
		InsufficientAmountDialogListener dialog = menu.InsufficientAmoutDialog.AddComponent<InsufficientAmountDialogListener> ();
		dialog.descriptionLabel = Scenes.Add<UILabel> (menu.InsufficientAmoutDialog, "Description");
		dialog.neededCoinsLabel = Scenes.Add<UILabel> (menu.InsufficientAmoutDialog, "NeededCoins");
		Scenes.Activate (header, position, root);
		Host.Frame ();
		return menu;
	}

	/// <summary>
	/// A fighter counts as marked when its costume button's first child, the Selected marker, is
	/// active; the fighter number is one-based.
	/// </summary>
	static bool Marked (MonsterSelectionmenu menu, int fighter) {
		return menu.CustumeButtons[fighter - 1].transform.GetChild (0).gameObject.activeSelf;
	}

	static HeaderMenuListener Header () {
		return GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ();
	}

	static string Shortfall (MonsterSelectionmenu menu) {
		return menu.InsufficientAmoutDialog.GetComponent<InsufficientAmountDialogListener> ().neededCoinsLabel.text;
	}

	[Fact]
	public void BuyingAFighterUnlocksAndChargesItAndDoneSavesIt () {
		// Fighter 2 is saved and unlocked with 1200 coins, so the menu must open on it with its
		// price text gone and the home button hidden. Fighter 3 costs 1000, which leaves 200 after
		// the purchase.
		GameConstants.updateCoins (1200);
		GameConstants.saveMySelectedPlayer (2);
		GameConstants.unlockItem ("Player_2");
		MenuManager.subState = MenuManager.MenuState.MAIN_MENU;
		MonsterSelectionmenu menu = FighterMenu ();
		Assert.True (Marked (menu, 2));
		Assert.NotNull (GameObject.Find ("Player2(Clone)"));
		Assert.Equal ("" + itemsPriceMenu.PlayerPrice[2], menu.PlayerPrices[2].text);
		Assert.False (menu.PlayerPrices[1]);
		Assert.False (Header ().homeButton.activeSelf);

		// Selecting fighter 3 must swap the shown model and show the buy widget, because that
		// fighter is still locked.
		menu.SelectPlayer (menu.CustumeButtons[2]);
		Host.Frame ();

		Assert.True (Marked (menu, 3));
		Assert.Null (GameObject.Find ("Player2(Clone)"));
		Assert.True (GameObject.Find ("Player3(Clone)").GetComponent<Animator> ().GetBool ("PlayerSelection"));
		Assert.True (menu.buyButtonWidget.activeSelf);
		Assert.Equal ("1000", menu.buyButtonPriceLabel.text);

		// Buying must charge the coins, refresh the header, unlock the item, remove the price text
		// and hide the buy widget.
		menu.buyButtonClicked ();
		Host.Frame ();

		Assert.Equal (200, GameConstants.getCoins ());
		Assert.Equal ("200", Header ().coinsLabel.text);
		Assert.True (GameConstants.isItemUnlocked ("Player_3"));
		Assert.False (menu.PlayerPrices[2]);
		Assert.False (menu.buyButtonWidget.activeSelf);

		// Done saves the one-based number and makes that fighter's model the player. With subState
		// at MAIN_MENU, it returns to the main menu with the home button shown again.
		menu.doneButtonClicked ();

		Assert.Equal (3, GameConstants.loadMySelectedPlayer ());
		Assert.Same (menu.Players[2], GameConstants.myPlayer);
		Assert.True (Header ().homeButton.activeSelf);
		Assert.NotNull (Host.Opened ("Menus/MainMenu"));
	}

	[Fact]
	public void BuyingWithTooFewCoinsOpensTheDialogWithTheShortfallEachTime () {
		// With 600 coins, fighter 3 leaves a shortfall of 1000 - 600 = 400 and nothing is charged
		// or unlocked. Fighter 4's shortfall of 900 later implies a price of 1500.
		GameConstants.updateCoins (600);
		GameConstants.saveMySelectedPlayer (1);
		MonsterSelectionmenu menu = FighterMenu ();

		menu.SelectPlayer (menu.CustumeButtons[2]);
		menu.buyButtonClicked ();
		Host.Frame ();

		Assert.Equal (600, GameConstants.getCoins ());
		Assert.False (GameConstants.isItemUnlocked ("Player_3"));
		Assert.True (menu.PlayerPrices[2]);
		Assert.True (menu.InsufficientAmoutDialog.activeSelf);
		Assert.Equal ("400", Shortfall (menu));

		// Confirming hides the dialog; the second purchase must reopen it with the new shortfall.
		menu.InsufficientAmoutDialog.GetComponent<InsufficientAmountDialogListener> ().confirmButtonClicked ();
		Host.Frame ();
		Assert.False (menu.InsufficientAmoutDialog.activeSelf);
		menu.SelectPlayer (menu.CustumeButtons[3]);
		menu.buyButtonClicked ();
		Host.Frame ();

		Assert.True (menu.InsufficientAmoutDialog.activeInHierarchy);
		Assert.Equal ("900", Shortfall (menu));
	}

	[Fact]
	public void WithNoFighterSavedTheMenuOpensOnTheFirst () {
		// No fighter is saved, so the menu is expected to fall back to fighter 1.
		MonsterSelectionmenu menu = FighterMenu ();

		Assert.True (Marked (menu, 1));
		Assert.NotNull (GameObject.Find ("Player1(Clone)"));
	}

	[Theory]
	[InlineData (1, 4)]
	[InlineData (5, 1)]
	public void DoneSavesTheTeamAndAChangedTeamEndsSuddenDeath (int team, int suddenDeathMatch) {
		// SuddenDeathMatchNumber is seeded at 4. Done with team 1 must keep it, while team 5 must
		// reset it to 1; in both rows the team itself is saved.
		PlayerPrefs.SetInt ("SuddenDeathMatchNumber", 4);
		GameConstants.saveMySelectedPlayer (1);
		MonsterSelectionmenu menu = FighterMenu ();
		GameConstants.mySelectedTeam = team;

		menu.doneButtonClicked ();

		Assert.Equal (team, PlayerPrefs.GetInt ("mySelectedTeam"));
		Assert.Equal (suddenDeathMatch, PlayerPrefs.GetInt ("SuddenDeathMatchNumber"));
	}

	[Fact]
	public void DoneBeforeTheMainMenuOpenedGoesToTheVersusMenu () {
		// subState is not set to MAIN_MENU here, so done is expected to go to the versus menu
		// instead of the main menu.
		GameConstants.saveMySelectedPlayer (1);
		FighterMenu ().doneButtonClicked ();

		Assert.NotNull (Host.Opened ("SubMenus/VersusMenu3d"));
	}

	[Fact]
	public void CancelLeavesWithoutSavingTheFighter () {
		GameConstants.saveMySelectedPlayer (2);
		MonsterSelectionmenu menu = FighterMenu ();
		// Selecting fighter 1 and then cancelling must keep fighter 2 saved and show the header's
		// settings button again.
		menu.SelectPlayer (menu.CustumeButtons[0]);

		menu.CanceledButtonClicked ();

		Assert.Equal (2, GameConstants.loadMySelectedPlayer ());
		Assert.True (Header ().settingButton.activeSelf);
		Assert.NotNull (Host.Opened ("Menus/MainMenu"));
	}

	[Theory]
	[InlineData ("selectGlovesMenu", editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU)]
	[InlineData ("selectBeardMenu", editPlayerMenuListener.customPlayerMenuState.BEARD_MENU)]
	[InlineData ("selectMoustacheMenu", editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU)]
	[InlineData ("selectHairStyleMenu", editPlayerMenuListener.customPlayerMenuState.HAIR_MENU)]
	[InlineData ("selectBodyStyleMenu", editPlayerMenuListener.customPlayerMenuState.SKIN_MENU)]
	[InlineData ("selectShortsStyleMenu", editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU)]
	[InlineData ("selectShoesStyleMenu", editPlayerMenuListener.customPlayerMenuState.SHOES_MENU)]
	[InlineData ("selectTattooStyleMenu", editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU)]
	public void EachEditorButtonOpensTheEditorOnItsCategory (string button, editPlayerMenuListener.customPlayerMenuState category) {
		// Each button must set the editor's static category, open the customization editor and
		// destroy the fighter menu.
		GameConstants.saveMySelectedPlayer (1);
		MonsterSelectionmenu menu = FighterMenu ();

		menu.SendMessage (button);
		Host.Frame ();

		Assert.Equal (category, editPlayerMenuListener.customMenuState);
		Assert.NotNull (Host.Opened ("Menus/PostCustomizationMenu"));
		Assert.False (menu);
	}

	/// <summary>
	/// Wires the name and age labels, three age toggles, a localized status label, the close button
	/// and the flag sprite before activation.
	/// </summary>
	static UserProfileData Profile () {
		GameObject header = Scenes.Header ();
		GameObject root = Scenes.Root ("PlayerProfileMenu");
		UserProfileData profile = root.AddComponent<UserProfileData> ();
		profile.nameLabel = Scenes.Add<UILabel> (root, "Name");
		profile.ageLabel = Scenes.Add<UILabel> (root, "Age");
		profile.status = Scenes.LocalizedLabel (root, "Status");
		profile.option1 = Scenes.Add<UIToggle> (root, "Age1");
		profile.option2 = Scenes.Add<UIToggle> (root, "Age2");
		profile.option3 = Scenes.Add<UIToggle> (root, "Age3");
		profile.closeBtn = Scenes.Child (root, "Close");
		profile.team1Logo = Scenes.Add<UISprite> (root, "Flag");
		Scenes.Activate (header, root);
		Host.Frame ();
		return profile;
	}

	[Fact]
	public void TheProfileShowsTheSavedPlayerAndOkSavesTheNewOne () {
		// Age 2 checks the second toggle, and team 3 shows Japan. The down arrow moves to team 4,
		// which OK then saves, and because the team changed the sudden death count drops from 4 to
		// 1. Choosing the third toggle saves age 3.
		PlayerPrefs.SetString ("playerName", "Rocky");
		PlayerPrefs.SetInt ("playerAge", 2);
		PlayerPrefs.SetInt ("mySelectedTeam", 3);
		PlayerPrefs.SetInt ("SuddenDeathMatchNumber", 4);
		UserProfileData profile = Profile ();
		Assert.Equal ("Rocky", profile.nameLabel.text);
		Assert.True (profile.option2.value);
		Assert.Equal ("Japan", profile.team1Logo.spriteName);

		profile.downArrowClicked ();
		Assert.Equal ("Russia", profile.team1Logo.spriteName);
		profile.nameLabel.text = "Apollo";
		profile.option2.value = false;
		profile.option3.value = true;
		profile.okBtnClicked ();
		Host.Frame ();

		Assert.Equal ("Apollo", GameConstants.getPlayerName ());
		Assert.Equal (3, GameConstants.getPlayerAge ());
		Assert.Equal (1, PlayerPrefs.GetInt ("SuddenDeathMatchNumber"));
		Assert.NotNull (Host.Opened ("Menus/PlayerCustomizationMenu"));
		Assert.False (profile);
		Assert.Equal (4, PlayerPrefs.GetInt ("mySelectedTeam"));
	}

	[Theory]
	[InlineData ("", 1)]
	[InlineData ("Apollo", 0)]
	public void OkWithoutANameOrAnAgeAsksForAllFields (string name, int age) {
		// Either an empty name or no age toggle checked must set the status text and its localize
		// key to the prompt, save nothing and keep the profile open.
		UserProfileData profile = Profile ();
		profile.nameLabel.text = name;
		profile.option1.value = age == 1;

		profile.okBtnClicked ();
		Host.Frame ();

		Assert.Equal ("enter all fields", profile.status.text);
		Assert.Equal ("enter all fields", profile.status.GetComponent<UILocalize> ().key);
		// The dash fallback is returned only if no name was stored.
		Assert.Equal ("-", PlayerPrefs.GetString ("playerName", "-"));
		Assert.True (profile);
	}

	[Theory]
	[InlineData (29, true, "Nicaragua")]
	[InlineData (30, true, "USA")]
	[InlineData (1, false, "Nicaragua")]
	public void TheFlagArrowsCycleThroughEveryTeam (int saved, bool down, string flag) {
		// Teams run from 1 to 30 in these rows: down from 29 gives team 30, down from 30 wraps to
		// team 1, and up from 1 wraps to team 30, which is why Nicaragua appears twice.
		PlayerPrefs.SetInt ("mySelectedTeam", saved);
		UserProfileData profile = Profile ();

		profile.SendMessage (down ? "downArrowClicked" : "upArrowClicked");

		Assert.Equal (flag, profile.team1Logo.spriteName);
	}
}
