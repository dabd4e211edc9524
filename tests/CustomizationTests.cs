/*
 * Drives the customisation menu, the arena theme, the colour pickers, the animation keys and the
 * match reset inside the simulated engine. Each test first writes the GameConstants or PlayerPrefs
 * values the script depends on. It then builds a root with Scenes.Root, adds the component and the
 * materials or textures it edits, activates the root with Scenes.Activate and runs Host.Frame.
 * Only after that frame does it call handlers and compare texture names, colours or animator
 * parameters.
 */
using UnityEngine;
using Xunit;

public class CustomizationTests : GameTest {

	/// <summary>
	/// Builds the menu beside a background music controller. Both materials start without a
	/// texture, so any texture name read later was set by the menu.
	/// </summary>
	static CustomizePlayerMenuListener Customization () {
		GameObject music = Scenes.Root ("BGMController", "BGMController");
		music.AddComponent<AudioSource> ();
		music.AddComponent<BackgroundMusicController> ();
		GameObject root = Scenes.Root ("PostCustomizationMenu");
		CustomizePlayerMenuListener menu = root.AddComponent<CustomizePlayerMenuListener> ();
		menu.glovesMaterial = new Material ();
		menu.bodyMaterial = new Material ();
		Scenes.Activate (music, root);
		Host.Frame ();
		return menu;
	}

	[Fact]
	public void GlovesAndBodyWrapAroundAndBackSavesThem () {
		// Gloves start at 5, so one step forward must wrap to 1, while one step back on the body
		// is expected to land on 5. Back must then save both choices, open the team select menu
		// and destroy this one.
		GameConstants.setSelectedGloves (5);
		CustomizePlayerMenuListener menu = Customization ();
		Assert.True (BackgroundMusicController.instance.GetComponent<AudioSource> ().isPlaying);

		menu.nextGlovesArrowClicked ();
		menu.backBodyArrowClicked ();

		Assert.Equal ("gloves_1", menu.glovesMaterial.mainTexture.name);
		Assert.Equal ("Body_5", menu.bodyMaterial.mainTexture.name);

		menu.backButtonClicked ();
		Host.Frame ();

		Assert.Equal (1, GameConstants.getSelectedGloves ());
		Assert.Equal (5, GameConstants.getSelectedBody ());
		Assert.NotNull (Host.Opened ("Menus/TeamSelectMenu"));
		// Assert.False goes through the stub's bool conversion, which turns false once the object
		// is destroyed.
		Assert.False (menu);
	}

	[Theory]
	[InlineData ("backGlovesArrowClicked", 1, 1, "gloves_5")]
	[InlineData ("nextBodyArrowClicked", 1, 5, "Body_1")]
	[InlineData ("nextGlovesArrowClicked", 2, 1, "gloves_3")]
	[InlineData ("backBodyArrowClicked", 1, 4, "Body_3")]
	public void EachArrowStepsWithinOneToFive (string arrow, int gloves, int body, string texture) {
		// The cases cover both wraps, gloves 1 back to 5 and body 5 on to 1, and one plain step
		// each way, gloves 2 to 3 and body 4 to 3.
		GameConstants.setSelectedGloves (gloves);
		GameConstants.setSelectedBody (body);
		CustomizePlayerMenuListener menu = Customization ();

		// The call goes through SendMessage so the handler name can come from the case data.
		menu.SendMessage (arrow);

		Material changed = arrow.Contains ("Gloves") ? menu.glovesMaterial : menu.bodyMaterial;
		Assert.Equal (texture, changed.mainTexture.name);
	}

	[Theory]
	[InlineData (GameConstants.GameMode.QUICK_MATCH, "Menus/VersusMenu")]
	[InlineData (GameConstants.GameMode.SUDDEN_DEATH, "Menus/SuddenDeathTournament")]
	public void NextGoesOnByMode (GameConstants.GameMode mode, string next) {
		GameConstants.mode = mode;
		CustomizePlayerMenuListener menu = Customization ();

		menu.nextButtonClicked ();
		Host.Frame ();

		Assert.NotNull (Host.Opened (next));
		Assert.False (menu);
	}

	[Theory]
	[InlineData ("Warrok", "Theam_7", "Texture_5")]
	[InlineData ("Alina", "Theam_4", "Texture_4")]
	[InlineData ("", "Theam_1", "Texture_1")]
	[InlineData ("warrok", "Front", "Ground")]
	public void TheArenaTakesItsThemeFromTheOpponentsName (string opponent, string front, string ground) {
		// Exact names pick their themes and an empty name falls to theme 1. The lower-case name
		// leaves the placeholder textures Front and Ground unchanged, so the name lookup is
		// expected to be case-sensitive.
		GameConstants.EnemyName = opponent;
		GameObject arena = Scenes.Root ("Arena");
		TheamController theme = arena.AddComponent<TheamController> ();
		theme.Theam = new Material { mainTexture = new Texture2D (1, 1) { name = "Front" } };
		theme.PlaneTheam = new Material { mainTexture = new Texture2D (1, 1) { name = "Ground" } };
		Scenes.Activate (arena);
		Host.Frame ();

		Assert.Equal (front, theme.Theam.mainTexture.name);
		Assert.Equal (ground, theme.PlaneTheam.mainTexture.name);
	}

	static ColorPicker Picker (GameObject target) {
		GameObject root = Scenes.Root ("ColorPicker");
		ColorPicker picker = root.AddComponent<ColorPicker> ();
		picker.target = target;
		Scenes.Activate (target, root);
		return picker;
	}

	[Fact]
	public void ThePickerReadsAndSetsTheColoursOfParticlesAndObjects () {
		GameObject sparks = Scenes.Root ("Sparks");
		sparks.AddComponent<ParticleSystem> ();
		Material tint = new Material ();
		tint.SetColor ("_TintColor", new Color (0, 0, 1));
		sparks.AddComponent<Renderer> ().material = tint;
		sparks.AddComponent<PSColor> ();
		GameObject ropes = Scenes.Root ("Ropes");
		Material paint = new Material { color = new Color (0, 1, 0) }, trim = new Material ();
		ropes.AddComponent<Renderer> ().materials = new[] { paint, trim };
		ropes.AddComponent<ObjectColor> ();
		ObjectColor.x = 1;
		ColorPicker sparksPicker = Picker (sparks), ropesPicker = Picker (ropes);
		Host.Frame ();

		// Each picker first reads its target's current colour: blue from the particle tint and
		// green from the first rope material. A pick must then write the tint and the second rope
		// material, while the renderer's main material stays the same instance.
		Assert.Equal (new Color (0, 0, 1), sparksPicker.color);
		Assert.Equal (new Color (0, 1, 0), ropesPicker.color);

		sparksPicker.PickColor (new Color (1, 0, 0));
		ropesPicker.PickColor (new Color (1, 1, 0));

		Assert.Equal (new Color (1, 0, 0), tint.GetColor ("_TintColor"));
		Assert.Equal (new Color (1, 1, 0), trim.color);
		Assert.Same (paint, ropes.GetComponent<Renderer> ().material);
	}

	[Fact]
	public void AClickOnThePaletteColoursTheSharedMaterialWithTheTexelUnderIt () {
		Texture2D palette = new Texture2D (8, 8);
		palette.SetPixel (5, 3, new Color (1, 0.5f, 0));
		GameObject root = Scenes.Root ("ColorPalette");
		PlayerColorChanger changer = root.AddComponent<PlayerColorChanger> ();
		changer.uiTexture = Scenes.Add<UITexture> (root, "Palette");
		changer.uiTexture.mainTexture = palette;
		// With the mouse at (3,4), these offsets reach the coloured texel (5,3) only if each one
		// is added to its mouse coordinate: 3 + 2 and 4 - 1.
		changer.paramX = 2;
		changer.paramY = -1;
		changer.itemColor = new Material ();
		Scenes.Activate (root);
		Host.Frame ();

		Host.mousePosition = new Vector3 (3, 4, 0);
		root.SendMessage ("OnClick");

		Assert.Equal (new Color (1, 0.5f, 0), changer.itemColor.color);
	}

	static Animator AnimationTester () {
		GameObject fighter = Scenes.Root ("Player");
		Animator animator = fighter.AddComponent<Animator> ();
		fighter.AddComponent<PlayerActionsListener> ();
		Scenes.Activate (fighter);
		Host.Frame ();
		return animator;
	}

	[Fact]
	public void AKeyPlaysItsAnimationUntilEightyPercentOfTheClip () {
		Animator animator = AnimationTester ();

		// S must set attack with a blend of 0.166. The flag must still be set after 0.7 s and
		// cleared after 0.9 s.
		Host.PressKey (KeyCode.S);
		Host.Frame ();

		Assert.True (animator.GetBool ("attack"));
		Assert.Equal (0.166f, animator.GetFloat ("BlendValue"));
		Host.Run (0.7f);
		Assert.True (animator.GetBool ("attack"));
		Host.Run (0.2f);
		Assert.False (animator.GetBool ("attack"));
	}

	[Theory]
	[InlineData (KeyCode.X, "attack", 0.5f)]
	[InlineData (KeyCode.Space, "impact", 0.66f)]
	[InlineData (KeyCode.D, "dodge", 0.66f)]
	public void EachKeyStopsTheLastAnimationAndPlaysItsOwn (KeyCode key, string animation, float blend) {
		Animator animator = AnimationTester ();
		// A is pressed first, so each case checks that the earlier animation stops: attack must
		// read false after the impact and dodge keys.
		Host.PressKey (KeyCode.A);
		Host.Frame ();

		Host.PressKey (key);
		Host.Frame ();

		Assert.True (animator.GetBool (animation));
		Assert.Equal (blend, animator.GetFloat ("BlendValue"));
		Assert.Equal (animation == "attack", animator.GetBool ("attack"));
	}

	[Fact]
	public void AMatchStartsWithCleanWoundsAndTheSavedGymValues () {
		// Stamina and strength come from these saved values, while defence, which is not saved, is
		// expected to start at 45. Both wound materials start above level 0, so the reset to level
		// 0 is visible.
		PlayerPrefs.SetFloat ("Stamina", 70f);
		PlayerPrefs.SetFloat ("Strength", 60f);
		GameObject arena = Scenes.Root ("Arena");
		ResetPlayersMaterials reset = arena.AddComponent<ResetPlayersMaterials> ();
		reset.ownPlayerBodyMarks = new Material { mainTexture = Resources.Load ("Textures/Wounds/WoundLevel_3") as Texture2D };
		reset.enemyPlayerBodyMarks = new Material { mainTexture = Resources.Load ("Textures/Wounds/WoundLevel_2") as Texture2D };
		Scenes.Activate (arena);
		Host.Frame ();

		Assert.Equal ("WoundLevel_0", reset.ownPlayerBodyMarks.mainTexture.name);
		Assert.Equal ("WoundLevel_0", reset.enemyPlayerBodyMarks.mainTexture.name);
		Assert.Equal (70f, GameConstants.PLAYER_STAMINA_VALUE);
		Assert.Equal (45f, GameConstants.PLAYER_DEFENCE_VALUE);
		Assert.Equal (60f, GameConstants.PLAYER_STRENGTH_VALUE);
	}
}
