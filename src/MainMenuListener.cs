/*
 * Main menu: Start picks the saved fighter prefab, then either hands over to the map menu in map
 * mode or fills in coins, name and flag and shows the fighter on a stand. Most buttons swap this
 * menu for another prefab by spawning it and destroying this menu's root, setting
 * GameConstants.mode and MenuManager.state for the next screen. Others call outside services such
 * as the store, leaderboard, ads and social pages. ControllerScript.team1 is set here from the
 * saved team, and the match-end screens read it later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MainMenuListener : MonoBehaviour {
	public GameObject[] myPlayers;
	public UILabel coinsLabel;
	public UILabel playerName;
	public GameObject playerposition;
	public UISprite flag;
	void Start () {
		// The saved selection is 1-based, so selection 1 takes myPlayers[0]. An already chosen
		// prefab is kept; Unity's bool check treats a destroyed object as missing.
		if(!GameConstants.myPlayer)
		{
			GameConstants.myPlayer=myPlayers [GameConstants.loadMySelectedPlayer()-1];
		}
		GameConstants.MainMenuTutorialCheck = false;
		Debug.Log ("//////////********/////GameMode" + GameConstants.loadMySelectedPlayer());
		 
		BackgroundMusicController.instance.play();

		// In map mode this menu replaces itself with the map and skips the main menu's own setup.
		if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH) {
			ControllerScript.isTorunament=false;
			MenuManager.state = MenuManager.MenuState.MAP_MENU;
			Instantiate(Resources.Load("Menus/Map"));
			Destroy(transform.root.gameObject);
			return;
		} 

		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		MenuManager.subState = MenuManager.MenuState.MAIN_MENU;

		GameConstants.loadMySelectedTeam ();
		ControllerScript.team1=GameConstants.mySelectedTeam;
		coinsLabel.text = ""+GameConstants.getCoins();

		playerName.text = GameConstants.getPlayerName();
		flag.spriteName = ControllerScript.getTeamNameInt(GameConstants.mySelectedTeam);
		InstantiatePlayer ();

	}
	// Update is called once per frame
	void Update () {
		// Check if Back was pressed this frame
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// On Android the back key arrives as Escape, so pressing back on the main menu quits
			// the app.
			Application.Quit();
		}
	}
	void InstantiatePlayer(){
		// The fighter is shrunk, its turning tween is stopped, and it is parented to the stand so
		// that its local position is measured from the stand.
		GameObject myPlayer	=Instantiate (GameConstants.myPlayer,playerposition.transform.position,playerposition.transform.rotation);
		myPlayer.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
		myPlayer.GetComponent<TweenRotation>().enabled = false;
		myPlayer.transform.SetParent (playerposition.gameObject.transform);
		myPlayer.transform.localPosition = new Vector3 (0, 60, 0);
		myPlayer.gameObject.GetComponent<Animator>().SetBool("MainMenu",true);
		StartCoroutine (setPlayerposition(myPlayer));
	}

	IEnumerator setPlayerposition(GameObject playerObject)
	{
		// Every 2 seconds the local position is set back to (0,60,0), which undoes any movement
		// during the animation. The coroutine restarts itself and stops only when this menu's
		// object is destroyed or disabled.
		yield return new WaitForSeconds (2);
		playerObject.transform.localPosition = new Vector3 (0, 60, 0);
		StartCoroutine (setPlayerposition (playerObject));
	}
	
	public void exitButton()
	{
		Application.Quit();
	}
	public void ClearAllPlayerPreference()
	{
		// Wipes every PlayerPrefs key, including the sound, sharing, rated flag and match count
		// that ControllerScript keeps, then sets coins to 500.
		PlayerPrefs.DeleteAll();
		GameConstants.updateCoins(500);
	}
	public void AdsCoins()
	{
		GameConstants.updateCoins (GameConstants.getCoins () + 100);
	}
	public void playTutorial()
	{
		ControllerScript.displayTutorial();
	}
	public void storeButtonClicked()
	{
		if(GameObject.FindGameObjectWithTag("StoreMenu")==null)
		{
			StoreMenuListener.state=StoreMenuListener.StoreMenuState.SELF_BUY;
			Instantiate(Resources.Load("Menus/StoreMenu"));
		}
	}

	public void tournamentButtonClicked()
	{

	 	// Respawns the main menu in sudden death mode, so the new menu's Start runs with that mode
	 	// already set.
	 	GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
			Instantiate(Resources.Load("Menus/MainMenu"));
			Destroy(transform.root.gameObject);
	}
	public void EditPlayerButtonClicked()
	{  
		// A blank name is replaced by the default Player under the playerName key before
		// customization opens. Both branches open the same menu.
		if (GameConstants.getPlayerName () == string.Empty) {
			PlayerPrefs.SetString("playerName","Player"); 
			Instantiate (Resources.Load ("Menus/PlayerCustomizationMenu"));
		} else {
			Instantiate (Resources.Load ("Menus/PlayerCustomizationMenu"));
		}
		Destroy(transform.root.gameObject);
	}
	public void quickStartButtonClicked()
	{
		ControllerScript.isTorunament=false;
		MenuManager.state = MenuManager.MenuState.FIGHT_MENU;
		GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
		Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
		Destroy(transform.root.gameObject);
	}
	public void settingsButtonClicked()
	{ 
		Instantiate(Resources.Load("SubMenus/SettingsMenu"));
	}
	public void PlayerGymButtonClicked()
	{
		Instantiate(Resources.Load("Menus/PlayerGymMenu"));
		Destroy(transform.root.gameObject);
	}
	public void LevelsButtonClicked()
	{
		Instantiate(Resources.Load("Menus/Map"));
		Destroy(transform.root.gameObject);
	}
	public void moreGamesButtonClicked()
	{
		Debug.Log ("moreGamesButtonClicked");
		GameObject adManager = GameObject.FindGameObjectWithTag ("UI");
		if (adManager != null) {
			AdConstants.currentState=AdConstants.States.OnMoreGames;
			adManager.GetComponent<AdManager> ().ChangeState ();

		}
	}
	public void RateUsButtonClicked()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + AdConstants.packageName);
	}
	public void MoreGamesButtonClicked()
	{		  
		GameObject adManager = GameObject.FindGameObjectWithTag ("UI");
		if (adManager != null) {
			AdConstants.currentState=AdConstants.States.OnMoreGames;
			adManager.GetComponent<AdManager> ().ChangeState ();
			
		}
	}
	public void FacebookButtonClicked()
	{
		openYoutubePage ();
	}
	void openYoutubePage()
	{  
		Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
	}

	public void LeaderboardButtonClicked()
	{
		// Shows the board only when already connected. Otherwise it passes the request to
		// GooglePlayServicesManager with the leaderboard argument.
		if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
			GameObject.FindGameObjectWithTag ("GooglePlayServices").GetComponent<GooglePlayServicesManager> ().intializeGooglePlayServices ("leaderboard");
		} else {
			SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.ShowLeaderBoard ("leaderboard_score");
		}
	}
	public void playerProgressButtonClicked()
	{
		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		Destroy(transform.root.gameObject);
	}
	private static bool checkPackageAppIsPresent(string package)
	{
		// Uses Android JNI to walk through every installed package via the current activity's
		// PackageManager and compare each name with the given one. It works only on an Android
		// device.
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
		
		AndroidJavaObject apps = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
		int len = apps.Call<int>("size");
		
		for (int i = 0; i < len; i++)
		{
			AndroidJavaObject app = apps.Call<AndroidJavaObject>("get", i);
			string packageName = app.Get<string>("packageName");
			
			if (packageName.CompareTo(package) == 0)
			{
				return true;
				
			}
		}	
		return false;
	
	}
	
	public static void OpenFacebookPage()
	{
		// Opens the page in the Facebook app when that app is installed, and in the browser
		// otherwise.
		if (checkPackageAppIsPresent ("com.facebook.katana")) {
			Application.OpenURL ("fb://profile/100000000000000");
		} else {
			Application.OpenURL ("http://facebook.com/examplestudio");
		}
	}
	
	public void languageButtonClicked()
	{
		Instantiate (Resources.Load ("Menus/LanguageSettings"));
		Destroy(transform.root.gameObject);
	}
}
