/*
 * Runs the tutorial menu through its punch lesson. Tutorial builds the menu with a child for every
 * public GameObject field of TutorialMenuManager, all hidden at first; the tests then send the
 * punch messages the manager handles and wait on its instruction labels. steps lists in order the
 * message that completes a punch, the prompt for the next punch and the control that should then
 * be shown. Perform walks this table from the jab prompt to the closing message and calls back at
 * each prompt, so every test adds its own checks. Other cases cover the map match follow-up,
 * punches sent too early, the button layout and where close leads.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest {

	/// <summary>
	/// The jab prompt comes before the table, and the last entry leads to the closing message
	/// instead of another punch.
	/// </summary>
	static readonly (string punch, string prompt, Func<TutorialMenuManager, GameObject> control)[] steps = {
		("jabPerformed", "Tap, To Perform Cross!", t => t.crossButton),
		("crossPerformed", "Swipe, To Perform Upper Cut Left!", t => t.upperCutLeftWidget),
		("upperCutLeftPerformed", "Swipe, To Perform Upper Cut Right!", t => t.upperCutRightWidget),
		("upperCutRightPerformed", "Swipe, To Perform Hook Right!", t => t.hookRightWidget),
		("hookRightPerformed", "Swipe, To Perform Hook Left!", t => t.hookLeftWidget),
		("hookLeftPerformed", "Double Tap, To Perform Double Punch!", t => t.doubleTapWidget),
		("doubleTapPerformed", "Thats it for NOW !!!", t => t.leftActionButton),
	};

	static UILabel Label (GameObject parent, string name) {
		UILabel label = Scenes.LocalizedLabel (Scenes.Child (parent, name), "Label");
		label.gameObject.AddComponent<TypewriterEffect> ();
		return label;
	}

	static TutorialMenuManager Tutorial () {
		Host.Frame ();
		GameObject root = Scenes.Root ("TutorialMenu");
		GameObject panel = Scenes.Child (root, "Tutorial");
		TutorialMenuManager tutorial = panel.AddComponent<TutorialMenuManager> ();
		tutorial.instructionLabel = Label (panel, "Instructions");
		tutorial.ButtonsinstructionLabel = Label (panel, "ButtonInstructions");
		// Reflection gives every public GameObject field a child of the same name, so a new
		// control field on the manager gets its object without changes here.
		foreach (FieldInfo field in typeof (TutorialMenuManager).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (tutorial, Scenes.Child (panel, field.Name));
		// Every child starts hidden, so anything shown later was shown by the manager.
		for (int i = 0; i < panel.transform.childCount; i++)
			panel.transform.GetChild (i).gameObject.SetActive (false);
		Scenes.Activate (root);
		Host.Frame ();
		return tutorial;
	}

	static void Prompts (TutorialMenuManager tutorial, string prompt) {
		// Waits up to 7 seconds of game time, because the prompts arrive after a delay.
		Assert.True (Host.RunUntil (() => tutorial.instructionLabel.text == prompt, 7f));
	}

	static void Perform (TutorialMenuManager tutorial, Action<string, GameObject> shows) {
		Prompts (tutorial, "Tap, To Perform Jab!");
		shows ("Tap, To Perform Jab!", tutorial.leftJabButton);
		foreach (var step in steps) {
			tutorial.SendMessage (step.punch);
			// A correct punch first changes the label to "Great!!!", and the next prompt follows
			// later.
			Assert.Equal ("Great!!!", tutorial.instructionLabel.text);
			Prompts (tutorial, step.prompt);
			shows (step.prompt, step.control (tutorial));
		}
		Prompts (tutorial, "Do some practice and get your hands on");
	}

	[Fact]
	public void EachStepPromptsItsPunchAndTheRightPunchLeadsToTheNextUntilTheClosingMessages () {
		ControllerScript.displayTutorial ();
		TutorialMenuManager tutorial = Tutorial ();
		Assert.True (GameConstants.isItemUnlocked ("Tutorial"));
		Assert.True (tutorial.instructionLabel.transform.parent.gameObject.activeSelf);
		Assert.False (tutorial.leftJabButton.activeSelf);
		GameObject shown = null;

		Perform (tutorial, (prompt, control) => {
			Assert.Equal (prompt, tutorial.instructionLabel.text);
			Assert.Equal (prompt, tutorial.instructionLabel.GetComponent<UILocalize> ().key);
			Assert.True (control.activeSelf);
			// At this prompt a hook left, which is taught later, is sent and must not move the
			// lesson on.
			if (prompt == "Swipe, To Perform Upper Cut Left!") {
				tutorial.SendMessage ("hookLeftPerformed");
				Assert.Equal (prompt, tutorial.instructionLabel.text);
			}
			// The control shown before must be hidden by now, with leftActionButton excepted.
			if (shown && shown != tutorial.leftActionButton)
				Assert.False (shown.activeSelf);
			shown = control;
		});

		Assert.True (tutorial.closeButton.activeSelf);
		// After the closing message the instruction panel hides within 4 seconds, while the
		// tutorial itself stays active.
		Assert.True (Host.RunUntil (() => !tutorial.instructionLabel.transform.parent.gameObject.activeSelf, 4f));
		Assert.True (tutorial.gameObject.activeInHierarchy);
	}

	[Fact]
	public void InAMapMatchTheTutorialSetsTheEnemyStatsAndStartsTheFight () {
		GameConstants.mode = GameConstants.GameMode.MAP_MATCH;
		GameConstants.MapLevelNo = 4;
		GameConstants.QuickMatch_Tutorial = true;
		ControllerScript.LoadGamePlayScene ();
		TutorialMenuManager tutorial = Tutorial ();
		Perform (tutorial, (prompt, control) => { });

		Assert.True (Host.RunUntil (() => !tutorial.gameObject.activeInHierarchy, 4f));

		Assert.Equal (30f, GameConstants.ENEMY_DEFENCE_VALUE);
		Assert.Equal (26f, GameConstants.ENEMY_STAMINA_VALUE);
		Assert.Equal (28f, GameConstants.ENEMY_STRENGTH_VALUE);
		Assert.Equal (24f, GameConstants.ENEMY_QUICKNESS_VALUE);
		Assert.False (GameConstants.QuickMatch_Tutorial);
		Assert.True (LevelManager.instance.HUD.activeSelf);
		Assert.Equal (GameConstants.totTime, LevelManager.instance.currentSecond);
	}

	[Theory]
	[InlineData ("upperCutLeftPerformed")]
	[InlineData ("hookLeftPerformed")]
	[InlineData ("doubleTapPerformed")]
	public void APunchNotYetTaughtIsIgnored (string punch) {
		ControllerScript.displayTutorial ();
		TutorialMenuManager tutorial = Tutorial ();
		Prompts (tutorial, "Tap, To Perform Jab!");

		tutorial.SendMessage (punch);

		Assert.Equal ("Tap, To Perform Jab!", tutorial.instructionLabel.text);
		Assert.True (tutorial.leftJabButton.activeSelf);
	}

	[Fact]
	public void TheButtonLayoutPromptsOnItsOwnLabelWithThePunchButtons () {
		GameConstants.setFightButton (true);
		ControllerScript.displayTutorial ();
		TutorialMenuManager tutorial = Tutorial ();
		Assert.True (Host.RunUntil (() => tutorial.JabButton.activeSelf, 7f));
		Assert.Equal ("Tap, To Perform Jab!", tutorial.ButtonsinstructionLabel.text);
		Assert.False (tutorial.leftActionButton.activeSelf);

		tutorial.SendMessage ("jabPerformed");
		Assert.False (tutorial.JabButton.activeSelf);

		Assert.True (Host.RunUntil (() => tutorial.CrossButton.activeSelf, 4f));
		Assert.Equal ("Tap, To Perform Cross!", tutorial.ButtonsinstructionLabel.text);
	}

	/// <summary>
	/// Close goes to MainMenu when the tutorial came from the main menu or the mode is a quick
	/// match, and to Map for a map match that did not start from the main menu.
	/// </summary>
	[Theory]
	[InlineData (true, GameConstants.GameMode.MAP_MATCH, "Menus/MainMenu")]
	[InlineData (false, GameConstants.GameMode.MAP_MATCH, "Menus/Map")]
	[InlineData (false, GameConstants.GameMode.QUICK_MATCH, "Menus/MainMenu")]
	public void CloseGoesBackByMode (bool fromMainMenu, GameConstants.GameMode mode, string menu) {
		GameConstants.mode = mode;
		GameConstants.MainMenuTutorialCheck = fromMainMenu;
		ControllerScript.LoadGamePlayScene ();
		TutorialMenuManager tutorial = Tutorial ();

		tutorial.closeButtonCliced ();
		// A tenth of a second is enough for the scene load and the menu opening to take effect.
		Host.Run (0.1f);

		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.NotNull (Host.Opened (menu));
	}
}
