using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SA.Common.Pattern;

/// <summary>
/// Static match state, prices, rewards and the PlayerPrefs keys for saved progress. The key strings
/// are the save format, so renaming one loses that value for existing players.
/// </summary>
public class GameConstants {

	public static int powerAddon = 20; // default default 20

	public enum GameMode { QUICK_MATCH, TOURNAMENT, SUDDEN_DEATH, WORLDCUP,LEAGUE, TUTORIAL,MAP_MATCH };
	public enum WinStatus { KO, POINTS, FORFIET, TIMEOUT, NONE };
	public enum Winner { PLAYER, AI, DRAW };

	public static GameObject myPlayer;// default


	public static int TOTAL_NUMBER_OF_TEAMS = 5;//default


	public static float enemyLife;
	public static float playerLife;

	public static int totalPunchesDefendable = 1;

	public static float enemyStamina = 0.0f;
	public static float playerStamina = 0.0f;
	public static float playerComboStamina = 0.0f;

	//new One's
	public static float ENEMY_STRENGTH_VALUE = 60.0f;
	public static float ENEMY_DEFENCE_VALUE = 60.0f;
	public static float ENEMY_STAMINA_VALUE = 50.0f;
	public static float ENEMY_QUICKNESS_VALUE = 50.0f;

	public static float PLAYER_STRENGTH_VALUE;
	public static float PLAYER_DEFENCE_VALUE;
	public static float PLAYER_STAMINA_VALUE;

	public static int totalEnemyStates = 5;


	public static float totalPlayerPoints = 0; // TOTAL PLAYER POINTS
	public static float totalAIPoints = 0;// TOTAL AI POINTS



	public static int totRounds = 3;
	public static int totTime = 90;
	/// <summary>
	/// 31 non-decreasing entries from 1 to 12. Any index into it must stay within 0..30.
	/// </summary>
	public static int[] totRoundMap = new int[31] { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 9, 9, 10, 10, 10, 10, 10, 11, 11, 12, 12, 12, 12 };


	public static int currentRound = 1;

	public static List<float> plRoundPoints = new List<float> ();
	public static List<float> aiRoundPoints = new List<float> ();

	public static int getPlayerEnergy = 20;
	public static int getPlayerStamina = 40;

	public static bool canGetEnergy = false;
	public static bool canGetStamina = false;

	public static bool isRoundOver = false;
	public static bool canPlay = true;

	public static bool isEveryPlayVideoSupported = false;
	public static bool isGameEnded = false;

	public static int MapLevelNo;
	public static string EnemyName;
	public static bool QuickMatch_Tutorial = false;
	public static bool MainMenuTutorialCheck = false;
	public static int MapLevelStar;

	public static  string[] lang = {"ENGLISH","FRENCH","CHINESE","SPANISH","GERMAN","JAPANESE","RUSSIAN","ITALIAN"};



	public static GameMode mode;
	public static Winner winner;
	public static WinStatus winStatus;


	public static int neededCoins = 0;

	public static string beardName;
	public static string moustacheName;
	public static string hairName;
	public static string gloveName;
	public static string skinName;


	public static bool ComboCheck = false;


	public static string OpponentPlayerName;
	public static string OpponentTeamName   ;
	public static int OpponentNumber        ;	//Opponent Jersey Number

	public static int isSuddenMatchWinner;

	//Purchase IAP KEYS
	public static string INAPPKEY_REMOVEADS = "com.zalbevel.playboxing.disableads";

	public static string INAPPKEY_GERMANY_STADIUM = "ZalbeVel.PlayFootballMatch.GermanyStadium";
	public static string INAPPKEY_BRAZIL_STADIUM  = "ZalbeVel.PlayFootballMatch.BrazilStadium";

	public const string  INAPPKEY_PILE_OF_COINS   = "com.zalbevel.playboxing.pileofcoins";
	public const string  INAPPKEY_BAG_OF_COINS    = "com.zalbevel.playboxing.bagofcoins";
	public const string  INAPPKEY_SACK_OF_COINS   = "com.zalbevel.playboxing.sackofcoins";
	public const string  INAPPKEY_PITCHER_OF_COINS= "com.zalbevel.playboxing.pitcherofcoins";
	public const string  INAPPKEY_TRUNK_OF_COINS  = "com.zalbevel.playboxing.trunkofcoins";


	//social message
	public static string FACEBOOK_SHARING_MESSAGE = "Street Fighter Boxing 3D. Love it https://itunes.apple.com/app/id";
	//IN-APP-DATABASE
	public static string REMOVE_ADS_KEY = "REMOVE_ADS_KEY";
	
	public static string comeBackTitle;
	public static string[] comeBackMessages;


	//social message
	public const  string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
	public const  string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";


	//Android variables
	public static bool isDev = true; //Send Google Analytics Report as Debug if TRUE
	public static bool isHalfTimeAnimationRunning = false; // disable Stamina Diplay at left corner


	public static int perfectSnatchAvailableCount = 2;



	public static bool isfirstTime = true;

	public static int signupGooglePlayServices = 0;
	public static int getEmail = 0;
	public static int comeBackMessageAfterSeconds = 86400;

	public static int comeBackMessagesArraySize = 0;
	
	public static string storeAppID = string.Empty;
	
	public static int ratepopubRateMeAfter = 3;

	public static string ratepopubTitle = "a";
	public static string ratepopubMessage = "a";
	public static string ratepopubOkButtonText = "a";
	public static string ratepopubLaterButtonText = "a";
	public static string ratepopubMoreGamesButtonText = "a";
	
	public static string ratepopubUrl = "YOUR_APP_STORE_ID";
	public static string ratepopubMoreGamesUrl = string.Empty;

	public static string shareFacebook = string.Empty;
	public static string shareTwitter = string.Empty;
	public static string shareGooglePlus = string.Empty;
	public static string shareWebsite = string.Empty;


	public static string GoogleAnalyticsV4Key = string.Empty;




	public static int wcTournamentEntryFees = 150;
	/// <summary>
	/// World cup table points: a win is 2, a draw 1, a loss 0.
	/// </summary>
	public static int wcMatchWinPoints = 2;  // match win point
	public static int wcMatchLosePoints = 0;  // match lose point
	public static int wcMatchDrawPoints = 1;

	public static int coinsEarnWCMatchWin = 20;   // coin earn  when player win  a match
	public static int coinsEarnWCMatchLose = 0;   // coin earn  when player lose  a match
	public static int coinsEarnWCMatchDraw = 40;   // coin earn  when a match is draw
	public static int totalCoinEarnWCMatchWin = 100;

	public static int coinsToRestartwcMatch = 100;  // coins needed to continue the match
	public static int coinsToWinCup = 300;  // coins needed to win the cup
	public static int coinsToLooseCup = 100; 
	public static int wcMatchNumber = 0;   // current match number played
	public static int wcknockoutMatch = 0; 
	public static int wctournamentSave = 0; // # set it to 1 to save  


	/// <summary>
	/// A const, so it cannot be changed at run time.
	/// </summary>
	public const int wcTotalMatches = 3; // # OF MATCHES PLAYED

	public static string tournamentOppenentTeam;     // CURRENT OPPONENT TEAM

	public static ArrayList wcPlayingTeams = new ArrayList();//list of team not played yet
	public static ArrayList wcKOTeams = new ArrayList();//knockout teams
	public static ArrayList wcSFTeams = new ArrayList();//semi final teams
	public static ArrayList wcFinalTeams = new ArrayList();//winning teams

	public static int mySelectedTeam;

	//----** UNLOCK CONDITIONS FOR THE STADIUM **------

	public static int matchesNeedToUpgradeLevel = 5;        // upgrade the team level after no of matches played..
	public static int coinsToUnlockStadium3 = 200;          // coins require to unlock the next level...
	public static int coinsToUnlockStadium2 = 250;          // coins require to unlock the next level...



	public static int CoinsEarnQuickMatchWin = 60;  // coin earn  when player win  a match
	public static int CoinsEarnQuickMatchLose = 30;  // coin earn when player loose a match


	public static int coinsEarnKnockoutWin = 50;  // coins earn when player win KO match
	public static int coinsEarnKnockoutLose = 30;
	public static int coinsToRestartKnockoutMatch = 99;


	public static int coinsEarntournamentMatchWin = 50; // coin earn when player win a match from tournament
	public static int coinsEarntournamentMatchLose = 30; // coin earn when player loose a match from tournament
	public static int coinsEarntournamentMatchDraw = 30; // coin earn when match is draw from tournament

	public static int neededCoinsToBuyEnergy = 100;
	public static int neededCoinsToBuyStamina = 20;

	public static int suddenDeathTournamentEntryFees = 100; //use this to charge money before playing Sudden Death Tournament
	public static int suddenDeathMatchNumber = 1;           // CURRENT SUDDEN DEATH MATCH NUMBER
	public static int suddenDeathTotalMatches = 8;        // TOTAL SUDDEN DEATH MATCHES

	public static int coinsToRestartSuddenDeathMatch = 100;  // coin required to continue the sudden death match
	public static int coinsToWinSuddenDeathMatch = 20; // coin earn when player win a match from tournament
	public static int totalCoinEarnKOMatchWin = 350;  // coin earn when player win a match from knockout 

    


	public static int coinsToLooseSuddenDeathMatch = 10; //When Match is Lost in Sudden Death
	public static int coinsToWinSuddenDeathTournament = 100; //When Sudden Death Tourna is Won



	public static void setPowerCounter(int value)
	{
		// Not followed by PlayerPrefs.Save. The value persists only when something else saves or
		// Unity saves on a normal quit. This also holds for the other setters here that do not
		// call Save.
		PlayerPrefs.SetInt ("AddonCount", value);
	}

	public static int GetPowerCounter()
	{
		// Returns 0 if nothing was stored.
		return PlayerPrefs.GetInt ("AddonCount");
	}

	//code for sudden death tournament......... start
	public static void SuddenDeathQuitAndResetStaticVariables(){
	

		// Resets the stored and the static match number to 1, the same default
		// LoadSuddenDeathTournament uses, and forgets the drawn teams. Quitting also relocks KO by
		// setting KO_Unlock to 0.
		PlayerPrefs.SetInt("SuddenDeathMatchNumber",1);
		suddenDeathMatchNumber = 1;
		GameModeManager.tornamentPlayingTeams.Clear();
		PlayerPrefs.SetInt ("KO_Unlock", 0);
		isSuddenMatchWinner=1;
		PlayerPrefs.SetInt ("isSuddenMatchWinner",isSuddenMatchWinner);
	}
	
	
	
	public static void saveSuddenDeathTournament(){
		PlayerPrefs.SetInt("SuddenDeathMatchNumber",suddenDeathMatchNumber);
		
	}

	public static void LoadSuddenDeathTournament(){
		
		suddenDeathMatchNumber= PlayerPrefs.GetInt("SuddenDeathMatchNumber",1);
	}
	private void Start(){
	}
	//code for sudden death tournament......... end

	public static bool shoudDisplayAds(){
		return PlayerPrefs.GetInt ("ADS_KEY",1) == 1;
	}

	public static void disableAds(){
		PlayerPrefs.SetInt ("ADS_KEY",0);
		PlayerPrefs.Save();
	}

	public static bool isKnockoutUnlocked(){
		return PlayerPrefs.GetInt ("KNOCKOUT",0) == 1;
	}
	
	public static void unlockKnockout(){
		PlayerPrefs.SetInt ("KNOCKOUT",1);
		PlayerPrefs.Save();
	}
	/***
	 *   TOURNAMENT
	 */ 
	public static bool isTournamentUnlock(){
		return PlayerPrefs.GetInt ("TOURNAMENT",0) == 1;
	}

	public static void unLockTournament(){
		PlayerPrefs.SetInt ("TOURNAMENT",1);
		PlayerPrefs.Save ();
	}


	/***
	*   COINS
	*/

	public static void updateCoins(int coins){
		// Overwrites the stored total rather than adding to it. Callers pass the new balance, for
		// example getCoins() - 150 for the world cup entry.
		PlayerPrefs.SetInt ("COINS_KEY", coins);
		// The header coin label is refreshed only in scenes that have an object tagged "Header".
		if (GameObject.FindGameObjectWithTag ("Header") != null) {
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
		}
		PlayerPrefs.Save();
	}

	public static int getCoins(){
		// A new player starts with 100 coins.
		return PlayerPrefs.GetInt ("COINS_KEY", 100); 
	}



	//*** MY SELECTED PLAYER
	
	public static void saveMySelectedPlayer(int Player)
	{
		PlayerPrefs.SetInt ("PlayerNo", Player);
		PlayerPrefs.Save();
	}
	
	public static int loadMySelectedPlayer(){
		
		// Defaults to the first fighter when no player is stored, as the team defaults to 1.
		return PlayerPrefs.GetInt ("PlayerNo", 1);
	}


	//MY TEAM SELECTION
	public static void saveMySelectedTeam()
	{
		PlayerPrefs.SetInt ("mySelectedTeam", mySelectedTeam);
	}

	public static void loadMySelectedTeam(){
		
		mySelectedTeam = PlayerPrefs.GetInt ("mySelectedTeam", 1);
	}

	/***
	*   CUSTOMIZATION
	*/ 
	//*** CUSTOMIZE PLAYER DETAILS


	//Beard
	public static void setBeard(string itemName){
		PlayerPrefs.SetString ("Beard", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getBeard(){
		// An empty string means no beard was chosen. Hair and moustache work the same way. The
		// other looks default to "1", and tattoo to "0".
		return PlayerPrefs.GetString ("Beard", string.Empty);
	}
	
	//Hairs
	public static void setHair(string itemName){
		PlayerPrefs.SetString ("Hairs", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getHair(){
		return PlayerPrefs.GetString ("Hairs", string.Empty);
	}
	
	//Moustache
	public static void setMoustache(string itemName){
		PlayerPrefs.SetString ("Moustache", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getMoustache(){
		return PlayerPrefs.GetString ("Moustache", string.Empty);
	}
	
	//Skin
	public static void setSkin(string itemName){
		PlayerPrefs.SetString ("Skin", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getSkin(){
		return PlayerPrefs.GetString ("Skin", "1");
	}
	
	//REPLACING TATTOO WITH NIGHTER SHORTS
	//Tattoo
	public static void setTattoo(string itemName){
		PlayerPrefs.SetString ("Tattoo", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getTattoo(){
		return PlayerPrefs.GetString ("Tattoo", "0");
	}
	
	//Legs
	public static void setLegs(string itemName){
		// Legs are stored under the key "Shoes". Existing saves depend on that key.
		PlayerPrefs.SetString ("Shoes", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getLegs(){
		return PlayerPrefs.GetString ("Shoes", "1");
	}
	
	//Arms
	public static void setArms(string itemName){
		PlayerPrefs.SetString ("Arms", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getArms(){
		return PlayerPrefs.GetString ("Arms", "1");
	}
	
	//Shorts
	public static void setShorts(string itemName){
		PlayerPrefs.SetString ("Shorts", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getShorts(){
		return PlayerPrefs.GetString ("Shorts", "1");
	}
	//Tor

	public static void setTor(string itemName){
		PlayerPrefs.SetString ("Tor", itemName);
		PlayerPrefs.Save ();
	}
	
	public static string getTor(){
		return PlayerPrefs.GetString ("Tor", "1");
	}
	//Gloves
	public static int getSelectedGloves(){
		return PlayerPrefs.GetInt ("gloves_", 1);
	}
	public static void setSelectedGloves(int glovesNumber){
		PlayerPrefs.SetInt ("gloves_", glovesNumber);
		PlayerPrefs.Save ();
	}
	
	
	//BODY
	public static int getSelectedBody(){
		return PlayerPrefs.GetInt ("Body_", 1);
	}
	public static void setSelectedBody(int bodyNumber){
		PlayerPrefs.SetInt ("Body_", bodyNumber);
		PlayerPrefs.Save ();
	}

	/***
	*  SETTINGS
	*
	*/
	//FIGHT BUTTON option

	public static bool getFightButton(){

		return(1==PlayerPrefs.GetInt("FightButton",0));

	}

	public static void setFightButton(bool fightbuttonEnabled){
		if (fightbuttonEnabled == true) {
			PlayerPrefs.SetInt ("FightButton", 1);
		} else {
			PlayerPrefs.SetInt ("FightButton", 0);
		}
		PlayerPrefs.Save ();
	}
	/**
	 *   USER DETAILS
	 */
	public static int isUserPlayingFirstTime(){
		// Returns 0 until UserPlayed has run, then 1. So 0 means first time.
		return PlayerPrefs.GetInt ("Welcome", 0);
	}

	public static void UserPlayed(){
		PlayerPrefs.SetInt ("Welcome", 1);
	}

	public static string getPlayerName() {
		return PlayerPrefs.GetString ("playerName","Name");
	}
	public static int getPlayerAge() {
		return PlayerPrefs.GetInt ("playerAge",1);
	}
	/**
	 * 
	 * SCORE LOG
	 * 
	 */
	
	public static int totalNumberOfMatchesPlayed(){
		return PlayerPrefs.GetInt ("MatchedPlayed",0);
	}
	
	public static void recordAMatchComplete(){
		int numberOfMatches = totalNumberOfMatchesPlayed ();
		numberOfMatches = numberOfMatches + 1;
		PlayerPrefs.SetInt ("MatchedPlayed",numberOfMatches);
		PlayerPrefs.Save ();

	}
	
	public static int totalNumberOfMatchesWon(){
		return PlayerPrefs.GetInt ("MatchedWon",0);
	}
	
	/// <summary>
	/// Reads, adds one, then writes. Two callers in the same frame each count only once from the
	/// same start value.
	/// </summary>
	public static void recordAMatchWon(){
		int numberOfMatchesWon = totalNumberOfMatchesWon ();
		numberOfMatchesWon = numberOfMatchesWon + 1;
		PlayerPrefs.SetInt ("MatchedWon", numberOfMatchesWon);
		PlayerPrefs.Save ();

		// The total wins become the leaderboard score only while signed in. A win made offline is
		// carried by the next higher total submitted.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.Instance.SubmitScore ("leaderboard_score", numberOfMatchesWon);
		}

	}


	/**
	 * World Cup
	 */
	public static void wcSaveWinningTeam ()
	{
		PlayerPrefs.SetString ("WinningTeam", ControllerScript.winningTeam);
		
	}
	
	
	public static void wcLoadWinningTeam ()
	{
		ControllerScript.winningTeam= PlayerPrefs.GetString ("WinningTeam", string.Empty);
		
	}


	/// <summary>
	/// Saves only while more than one team is still in wcPlayingTeams. With 0 or 1 team left, any
	/// earlier save stays in place. wcKOTeams is not saved here.
	/// </summary>
	public static void wcSavetournamentStaticVariablesValue ()
	{
		if (wcPlayingTeams.Count > 1) {
			
			PlayerPrefs.SetInt ("wcSave", 1);
			PlayerPrefs.SetInt ("wcMatchNumber", wcMatchNumber);
			PlayerPrefs.SetInt ("wcKOMatchNumber", wcknockoutMatch);
			Debug.Log("WC_STATUS_wcMatchNumber_"+ wcMatchNumber + "_wcKOMatchNumber_" + wcknockoutMatch);
			GameStorage.wcSave (wcPlayingTeams);
			GameStorage.wcS4Save (wcSFTeams);
		    GameStorage.wcFinalSave (wcFinalTeams);
			wcSaveWinningTeam ();
			
			
			PlayerPrefs.Save ();
		}      
		
	}
	
	public static void wcLoadtournamentStaticVariablesValue ()
	{
		// Loads only when a save was flagged with wcSave = 1. The in-memory SF, final and KO lists
		// are not cleared before loading.
		wctournamentSave = PlayerPrefs.GetInt ("wcSave", 0);
		if (wctournamentSave == 1) {
			
			wcPlayingTeams.Clear ();
			wcMatchNumber = PlayerPrefs.GetInt ("wcMatchNumber", 0);
			wcknockoutMatch = PlayerPrefs.GetInt ("wcKOMatchNumber", 0);
			
			GameStorage.wcLoad ();
			GameStorage.wcSFLoad ();
			GameStorage.wcFinalLoad ();
			wcLoadWinningTeam ();
		}
		
	}


	/// <summary>
	/// Clears both memory and prefs, and also relocks the world cup by setting WorldCupUnlock to 0.
	/// There is no Save call.
	/// </summary>
	public static void wcQuitAndResetStaticVariables ()
	{
		wcPlayingTeams.Clear ();
		wcSFTeams.Clear ();
		wcKOTeams.Clear ();
		wcFinalTeams.Clear ();
		wcMatchNumber= 0;
		wctournamentSave = 0;
		wcknockoutMatch = 0;
		
		PlayerPrefs.SetInt ("wcSave", 0);
		PlayerPrefs.SetInt ("wcMatchNumber", 0);
		PlayerPrefs.SetInt ("wcKOMatchNumber", 0);
		PlayerPrefs.SetString ("WinningTeam", string.Empty);

		PlayerPrefs.SetInt ("WorldCupUnlock", 0);
	}
	//end of worldcup

	
	/*
	 * Gym stuffs.......
	 */
	public static void setStamina()
	{
		// Writes the current static value. Call getStamina or loadAllPlayerGymValues first, or an
		// unloaded 0 is stored. Defence and strength follow the same rule.
		PlayerPrefs.SetFloat ("Stamina", PLAYER_STAMINA_VALUE);
	}
	
	public static void getStamina()
	{
		// Defaults to 50 stamina, 45 defence and 30 strength when nothing is stored.
		PLAYER_STAMINA_VALUE = PlayerPrefs.GetFloat ("Stamina", 50.0f);
		
	}
	
	public static void setDefence()
	{
		PlayerPrefs.SetFloat ("Defence", PLAYER_DEFENCE_VALUE);
	}
	
	public static void getDefence()
	{
		PLAYER_DEFENCE_VALUE = PlayerPrefs.GetFloat ("Defence", 45.0f);
		
	}
	
	public static void setStrength()
	{
		PlayerPrefs.SetFloat ("Strength", PLAYER_STRENGTH_VALUE);
	}
	
	public static void getStrength()
	{
		PLAYER_STRENGTH_VALUE = PlayerPrefs.GetFloat ("Strength", 30.0f);
		
	}
	

	public static void loadAllPlayerGymValues(){
	
		getStamina ();
		getDefence ();
		getStrength ();

	}
	//END OF GYM

	
	public static void unlockItem(string key) {
		// Any pref key can be passed. Built-in keys share this space, so unlockItem("KNOCKOUT")
		// has the same effect as unlockKnockout.
		PlayerPrefs.SetInt (key, 1);
		PlayerPrefs.Save ();
	}
	
	
	public static bool isItemUnlocked(string key) {
		return PlayerPrefs.GetInt (key,0) == 1;
	}

	//WORLD CUP UNLOCK
	public static void wcUnlock(int unlock)
	{
		PlayerPrefs.SetInt ("WorldCupUnlock", unlock);
	}
	
	public static int isWC_Unlocked()
	{
		return PlayerPrefs.GetInt ("WorldCupUnlock", 0);
	}




	//Sudden Death -> KO UNLOCK
	public static void koUnlock(int unlock)
	{
		PlayerPrefs.SetInt ("KO_Unlock", unlock);
	}
	
	public static int isKO_Unlocked()
		
	{
		
		return PlayerPrefs.GetInt ("KO_Unlock", 0);

	}
	public static void getSystemLanguage(){
		Debug.Log (Application.systemLanguage);
		for (int i=0;i<lang.Length;i++) {
			// The match ignores case. The index i is stored as "MyLanguage" and points into lang,
			// so reordering lang changes the meaning of saved values.
			if(Application.systemLanguage.ToString().ToLower()==lang[i].ToLower()){
				Localization.language = Application.systemLanguage.ToString().ToUpper();
				Localization.LoadAndSelect(Localization.language);
				PlayerPrefs.SetInt("MyLanguage",i);
				Debug.Log("matched...: "+Localization.language);
			}
		}
	}

	public static void saveMyLanguage (int myLanguage)
	{
		PlayerPrefs.SetInt ("MyLanguage", myLanguage);
		
	}
	
	public static int loadMyLanguage(){
		
		// Defaults to 0, which is "ENGLISH" in lang.
		return PlayerPrefs.GetInt ("MyLanguage",0);
	}

	//METHOD TO CLEAR ALL NECESSARY VALUES WHEN NEXT MATCH IS LOADED

	public static void clearAllValues(){
		// currentRound is not reset here.
		plRoundPoints.Clear (); //STORING PLAYERS ROUND POINTS in ROUND ORDER
		aiRoundPoints.Clear (); //STORING AIs ROUND POINTS in ROUND ORDER
		totalPlayerPoints = 0; //ADD ALL PLAYER ROUND POINTS AND DISPLAY IT
		totalAIPoints = 0; //ADD ALL AI ROUND POINTS AND DISPLAY IT
	
	
	}

	public static bool isSoundOn() {
		return 1 == PlayerPrefs.GetInt ("soundEnabled", 1);
	}

	public static bool shouldDisplayAds(){
		return PlayerPrefs.GetInt ("ADS_KEY",1) == 1;
	}

	public static void turnOffAds(){
		PlayerPrefs.SetInt ("ADS_KEY",0);
		PlayerPrefs.Save();
	}
	
}
