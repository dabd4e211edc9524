/*
 * Builds the scenes and menu prefabs that the game loads by name. Register maps each scene and
 * prefab path to a builder method. Scene builders create every root inactive, attach the game's
 * scripts, fill their public fields with child widgets, then activate all the roots in a set
 * order, so each script wakes with its references already in place. Prefab builders return a root
 * with its script and child labels, sprites and buttons already wired.
 */
using UnityEngine;

/// <summary>
/// The engine's part of loading the game: builds the objects MainMenuScene and Boxing_Match hold
/// and the prefabs their menus open, with the game's own scripts on them. Scenes and prefabs are
/// engine files that are not in this project; these builders stand in for them.
/// </summary>
public static class Scenes {

	/// <summary>
	/// These keys are the names the game's scripts pass when loading, such as
	/// "SubMenus/KOMatchEndMenu" in LevelManager.showResultScreen, so a key must match that name
	/// exactly.
	/// </summary>
	public static void Register () {
		Host.RegisterScene ("MainMenuScene", MainMenuScene);
		Host.RegisterScene ("Boxing_Match", BoxingMatch);
		Host.RegisterPrefab ("Menus/MainMenu", MainMenu);
		Host.RegisterPrefab ("SubMenus/VersusMenu3d", VersusMenu);
		Host.RegisterPrefab ("SubMenus/KOMatchEndMenu", KOMatchEndMenu);
		Host.RegisterPrefab ("SubMenus/MatchEndMenu", MatchEndMenu);
		Host.RegisterPrefab ("SubMenus/AlertDialog", AlertDialog);
		Host.RegisterPrefab ("SubMenus/InsufficientAmoutDialog", InsufficientAmountDialog);
	}

	// ---- building blocks ----

	/// <summary>A scene root, inactive until Activate so that its scripts wake with their fields set.</summary>
	public static GameObject Root (string name, string tag = "Untagged") {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// Roots wake in the order given, which matters when one script looks up another object in its
	/// Awake.
	/// </summary>
	public static void Activate (params GameObject[] roots) {
		foreach (GameObject root in roots)
			root.SetActive (true);
	}

	/// <summary>
	/// A child added under an inactive root stays inactive in the hierarchy until that root is
	/// activated.
	/// </summary>
	public static GameObject Child (GameObject parent, string name) {
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform);
		return go;
	}

	public static T Add<T> (GameObject parent, string name) where T : Component, new() {
		return Child (parent, name).AddComponent<T> ();
	}

	/// <summary>A label whose text is also its localisation key.</summary>
	public static UILabel LocalizedLabel (GameObject parent, string name) {
		UILabel label = Add<UILabel> (parent, name);
		label.gameObject.AddComponent<UILocalize> ();
		return label;
	}

	public static Material WoundMaterial () {
		// If the resource is missing or is not a Texture2D, the cast gives null and the material
		// gets no texture.
		return new Material { mainTexture = Resources.Load ("Textures/Wounds/WoundLevel_0") as Texture2D };
	}

	// ---- MainMenuScene ----

	public static void MainMenuScene () {
		GameObject menuManager = Root ("MenuManager");
		menuManager.AddComponent<MenuManager> ();

		GameObject header = Header ();

		// The tags given here are the ones the scripts' own comments name, so objects can be found
		// by tag at run time.
		GameObject music = Root ("BGMController", "BGMController");
		music.AddComponent<AudioSource> ();
		music.AddComponent<BackgroundMusicController> ();

		GameObject ads = Root ("AdManager", "UI");
		ads.AddComponent<AdManager> ();

		GameObject services = Root ("GooglePlayServices", "GooglePlayServices");
		services.AddComponent<GooglePlayServicesManager> ();

		// MenuManager is activated last, so the header, music, ad and service objects are already
		// active and findable by tag when it wakes.
		Activate (header, music, ads, services, menuManager);
	}

	/// <summary>The header bar over the menus, with the coins and the home and setting buttons.</summary>
	public static GameObject Header () {
		GameObject header = Root ("Header", "Header");
		HeaderMenuListener headerListener = header.AddComponent<HeaderMenuListener> ();
		headerListener.coinsLabel = Add<UILabel> (header, "Coins");
		headerListener.settingButton = Child (header, "SettingButton");
		headerListener.homeButton = Child (header, "HomeButton");
		return header;
	}

	/// <summary>A fighter as the menus show it: a model with its Animator and turntable.</summary>
	public static GameObject MenuFighter (int number) {
		return Host.Prefab (() => {
			// MainMenu numbers its fighters from 1, so they are named Player1, Player2 and so on.
			GameObject fighter = new GameObject ("Player" + number);
			fighter.AddComponent<Animator> ();
			fighter.AddComponent<TweenRotation> ();
			return fighter;
		});
	}

	public static GameObject MainMenu () {
		GameObject root = new GameObject ("MainMenu");
		MainMenuListener menu = root.AddComponent<MainMenuListener> ();
		// One fighter for each entry of itemsPriceMenu.PlayerPrice, so both arrays line up index
		// for index.
		menu.myPlayers = new GameObject[itemsPriceMenu.PlayerPrice.Length];
		for (int i = 0; i < menu.myPlayers.Length; i++)
			menu.myPlayers[i] = MenuFighter (i + 1);
		menu.coinsLabel = Add<UILabel> (root, "Coins");
		menu.playerName = Add<UILabel> (root, "PlayerName");
		menu.playerposition = Child (root, "PlayerPosition");
		menu.flag = Add<UISprite> (root, "Flag");
		return root;
	}

	public static GameObject VersusMenu () {
		GameObject root = new GameObject ("VersusMenu3d");
		root.AddComponent<AudioSource> ();
		VersusMenuListener menu = root.AddComponent<VersusMenuListener> ();
		menu.team1Name = Add<UILabel> (root, "Team1Name");
		menu.team2Name = Add<UILabel> (root, "Team2Name");
		menu.team1Flag = Add<UISprite> (root, "Team1Flag");
		menu.team2Flag = Add<UISprite> (root, "Team2Flag");
		// A fresh clip and material, so these fields are never null when the menu's script uses
		// them.
		menu.swipeSound = new AudioClip ();
		menu.nextButton = Child (root, "NextButton");
		menu.opponentsShortsMaterial = new Material ();
		return root;
	}

	public static GameObject AlertDialog () {
		GameObject root = new GameObject ("AlertDialog");
		AlertDialogManager dialog = root.AddComponent<AlertDialogManager> ();
		dialog.descriptionLabel = Add<UILabel> (root, "Description");
		dialog.coinWidget = Child (root, "CoinWidget");
		// The coin label sits under coinWidget, so when AlertDialogManager.Start hides the widget
		// according to shouldShowCoinWidget, the label goes with it.
		dialog.coinLabel = Add<UILabel> (dialog.coinWidget, "Coins");
		dialog.closeButton = Child (root, "CloseButton");
		return root;
	}

	public static GameObject InsufficientAmountDialog () {
		GameObject root = new GameObject ("InsufficientAmoutDialog");
		InsufficientAmountDialogListener dialog = root.AddComponent<InsufficientAmountDialogListener> ();
		dialog.descriptionLabel = Add<UILabel> (root, "Description");
		dialog.neededCoinsLabel = Add<UILabel> (root, "NeededCoins");
		return root;
	}

	// ---- Boxing_Match ----

	public static void BoxingMatch () {
		// Two separate materials, so wounds drawn on one fighter do not show on the other. Each is
		// also handed to ResetPlayersMaterials.
		Material playerWounds = WoundMaterial (), enemyWounds = WoundMaterial ();

		// The tags "OponentTeam" and "MyPlayer" must match the ones LevelManager.Awake searches
		// for.
		GameObject enemy = Root ("Opponent", "OponentTeam");
		enemy.transform.position = new Vector3 (0, 0, 1.5f);
		// The opponent stands at (0, 0, 1.5), so Vector3.zero minus that position is (0, 0, -1.5),
		// and it faces down the z axis toward the origin.
		enemy.transform.rotation = Quaternion.LookRotation (Vector3.zero - enemy.transform.position);
		enemy.AddComponent<CharacterController> ();
		enemy.AddComponent<AudioSource> ();
		// The opponent's punches are set to hit for less than the player's: a jab does 8 against
		// 10, and an uppercut 12 against 15.
		Ai_MonsterScript ai = enemy.AddComponent<Ai_MonsterScript> ();
		ai.damageJab = 8;
		ai.damageCross = 10;
		ai.damageUpperLeft = 12;
		ai.damageUpperRight = 12;
		ai.damageSwipeHook = 10;
		// No ring walls hold the fighters here, so they step slowly enough to stay within reach.
		ai.movSpeed = 0.3f;
		ai.changeStateRatio = 2;
		ai.actionRatio = 1;
		ai.staminaRecuperationFactor = 10;
		ai.woundMaterial = enemyWounds;
		enemy.AddComponent<Monster_AiAnimation> ();
		Child (enemy, "Body");
		Child (enemy, "Gloves");
		Child (enemy, "Model").AddComponent<Animator> ();

		GameObject player = Root ("Player", "MyPlayer");
		player.AddComponent<Animator> ();
		player.AddComponent<CharacterController> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<Animation> ();
		player.AddComponent<MonsterplayerAnimation> ();
		player_MonsterCombat combat = player.AddComponent<player_MonsterCombat> ();
		combat.damageJab = 10;
		combat.damageCross = 12;
		combat.damageUpperLeft = 15;
		combat.damageUpperRight = 15;
		combat.damageSwipeHook = 12;
		combat.damageDoublePunch = 20;
		combat.attackRatio = 0.5f;
		player.AddComponent<Monster_Movement> ().movSpeed = 0.05f;
		player.AddComponent<player_MonsterStatus> ().woundMaterial = playerWounds;

		GameObject levelManager = Root ("LevelManager", "LevelManager");
		// LevelManager.Start hides this HUD and startGame shows it again. Without a HUD, both
		// steps are skipped.
		levelManager.AddComponent<LevelManager> ().HUD = Child (levelManager, "HUD");

		GameObject arena = Root ("Arena");
		// This component gets the same two Material instances that the fighters get as
		// woundMaterial.
		ResetPlayersMaterials wounds = arena.AddComponent<ResetPlayersMaterials> ();
		wounds.ownPlayerBodyMarks = playerWounds;
		wounds.enemyPlayerBodyMarks = enemyWounds;
		TheamController theme = arena.AddComponent<TheamController> ();
		theme.Theam = new Material ();
		theme.PlaneTheam = new Material ();
		arena.AddComponent<GameControlScript> ();

		GameObject ads = Root ("AdManager", "UI");
		ads.AddComponent<AdManager> ();

		GameObject sounds = Root ("SoundEffectManager", "SoundEffectManager");
		sounds.AddComponent<AudioSource> ();
		SoundEffectManager soundEffects = sounds.AddComponent<SoundEffectManager> ();
		soundEffects.bellSoundClip = new AudioClip ();
		soundEffects.playerDeathSoundClip = new AudioClip ();

		GameObject effects = Root ("InGameEffects");
		InGameEffectsMenuManager blood = effects.AddComponent<InGameEffectsMenuManager> ();
		blood.ownPlayerBlood = Child (effects, "OwnPlayerBlood");
		blood.opponentPlayerBlood = Child (effects, "OpponentPlayerBlood");

		GameObject cutScene = Root ("CuteScene");
		WarmupmenusScrips walkIn = cutScene.AddComponent<WarmupmenusScrips> ();
		// The three points lie on the z axis at -4, 1 and 6, with the opponent's root at 1.5.
		walkIn.initainlPostion = Child (cutScene, "Initial").transform;
		walkIn.initainlPostion.position = new Vector3 (0, 0, -4);
		walkIn.finalPostion = Child (cutScene, "Final").transform;
		walkIn.finalPostion.position = new Vector3 (0, 0, 1);
		walkIn.enemyStartPosition = Child (cutScene, "EnemyStart").transform;
		walkIn.enemyStartPosition.position = new Vector3 (0, 0, 6);
		walkIn.speed = 0.2f;

		GameObject warmUp = Root ("WarmUpMenu");
		warmUp.AddComponent<AudioSource> ();
		WarmUpPlayersMenuManager intro = warmUp.AddComponent<WarmUpPlayersMenuManager> ();
		intro.OwnPlayerName = Add<UILabel> (warmUp, "OwnPlayerName");
		// The opponent's name goes through UILocalize, while the player's own name is set as plain
		// text.
		intro.OpponentName = LocalizedLabel (warmUp, "OpponentName");
		intro.OwnPlayerFlag = Add<UISprite> (warmUp, "OwnPlayerFlag");
		intro.OpponentFlag = Add<UISprite> (warmUp, "OpponentFlag");
		intro.OwnPlayerContainer = Child (warmUp, "OwnPlayerContainer");
		intro.OpponentContainer = Child (warmUp, "OpponentContainer");
		intro.fightLabel = Child (warmUp, "FightLabel");
		intro.startButton = Child (warmUp, "StartButton");

		// The opponent and the player come before levelManager. FindGameObjectWithTag only finds
		// active objects, so LevelManager.Awake can find both fighters only in this order.
		Activate (enemy, player, levelManager, arena, ads, sounds, effects, cutScene, warmUp);
	}

	public static GameObject KOMatchEndMenu () {
		GameObject root = new GameObject ("KOMatchEndMenu");
		KOMatchEndMenuListener menu = root.AddComponent<KOMatchEndMenuListener> ();
		menu.ownTeamLabel = Add<UILabel> (root, "OwnTeam");
		menu.otherTeamLabel = LocalizedLabel (root, "OtherTeam");
		menu.ownTeamSprite = Add<UISprite> (root, "OwnFlag");
		menu.otherTeamSprite = Add<UISprite> (root, "OtherFlag");
		menu.results = LocalizedLabel (root, "Results");
		return root;
	}

	public static GameObject MatchEndMenu () {
		GameObject root = new GameObject ("MatchEndMenu");
		MatchEndMenuManager menu = root.AddComponent<MatchEndMenuManager> ();
		// The arrays are sized when the prefab is built. Each round gets its own Hidelables parent
		// holding its player and AI points labels.
		int rounds = GameConstants.totRounds;
		menu.playerPointsLabel = new UILabel[rounds];
		menu.AIPointsLabel = new UILabel[rounds];
		menu.Hidelables = new GameObject[rounds];
		for (int i = 0; i < rounds; i++) {
			menu.Hidelables[i] = Child (root, "Round" + (i + 1));
			menu.playerPointsLabel[i] = Add<UILabel> (menu.Hidelables[i], "PlayerPoints");
			menu.AIPointsLabel[i] = Add<UILabel> (menu.Hidelables[i], "AIPoints");
		}
		menu.totalPlayerPointsLabel = Add<UILabel> (root, "TotalPlayerPoints");
		menu.totalAIPointsLabel = Add<UILabel> (root, "TotalAIPoints");
		menu.ownTeamLabel = Add<UILabel> (root, "OwnTeam");
		menu.otherTeamLabel = LocalizedLabel (root, "OtherTeam");
		menu.ownTeamSprite = Add<UISprite> (root, "OwnFlag");
		menu.otherTeamSprite = Add<UISprite> (root, "OtherFlag");
		menu.results = LocalizedLabel (root, "Results");
		return root;
	}
}
