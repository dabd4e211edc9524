/*
 * Static hub shared by the menus and match screens: it holds the cross-scene match state, such as
 * the 1-based team numbers of the player and the opponent, and offers scene loads that reset the
 * time scale and show a loading overlay first. Settings and counters (sound, sharing, the rated
 * flag, matches played) live in PlayerPrefs, so they survive scene changes and restarts, while the
 * static fields last only until the app quits. The match-end screens call displayRateUsDialog,
 * which reads the count that recordAMatchComplete raises. They also turn team1 and team2 into flag
 * sprites and fighter names through getTeamNameInt and getPlayerNameInt.
 */
using UnityEngine;
using SA.Common.Data;
using SA.Common.Pattern;
using SA.Common.Models;
using UnityEngine.UI;

public class ControllerScript : MonoBehaviour{

	/// <summary>
	/// 1-based team numbers: team1 is the player's side and team2 the opponent. Both index
	/// getTeamNameInt, where 1 is USA and 30 is Nicaragua, and team2 also picks the opponent's
	/// fighter name through getPlayerNameInt.
	/// </summary>
	public static int team1;
	public static int team2;
	public static string winningTeam; 
	public static bool matchDraw;
	public static bool isTorunament;
	public static bool isRatesUS;  
	public static bool isGameEnd;
	public static bool sprintEnabled;
	public static string myPlayerName = string.Empty;
	public static string tournamentPlaayingTeam = string.Empty;
	public static int rateCount = 1;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void LoadGamePlayScene()
	{
		// Time.timeScale persists across scene loads, so a paused match at scale 0 would leave the
		// next scene frozen unless it is reset to 1 here. The loading overlay is spawned before
		// the asynchronous load starts, so it is visible while the scene loads.
		Time.timeScale = 1;  
		Instantiate(Resources.Load("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync("Boxing_Match");
	}
	public static void LoadMainMenuScene()
	{
		Time.timeScale = 1;  
		Instantiate(Resources.Load("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("MainMenuScene");
	}

	public static void LoadVictoryMenuScene()
	{
		Time.timeScale = 1;
		Instantiate(Resources.Load("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("Victory Scene");
	}

	public static void displayTutorial()
	{
		// Sets up a fixed first match: opponent team 1, map mode and map level 1, with level 1
		// marked complete on the map before the fight loads. The end screens skip level completion
		// when MapLevelNo is 1, so this match gives no stars there.
		ControllerScript.team2=1;
		GameConstants.MainMenuTutorialCheck = true;
		GameConstants.mode = GameConstants.GameMode.MAP_MATCH;
		GameConstants.MapLevelNo = 1;
		Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(1);
		ControllerScript.LoadGamePlayScene();
	}

	public static void displayRateUsDialog()
	{
		// Prompts only on an even, non-zero match count: 2, 4 and 6 show the dialog, while 0 and 3
		// do not. Once hasUserRatedApp returns true, the dialog is not shown again.
		int countMatches = totalNumberOfMatchesPlayed();
		if( countMatches != 0 && countMatches%2 == 0)
		{
			if(!hasUserRatedApp())
			{
				AlertDialogManager.descriptionText = GameConstants.ratepopubMessage;
				AlertDialogManager.enableCloseButton = true;
				AlertDialogManager.shouldShowCoinWidget = false;
				AlertDialogManager.AlertDialogConfirmButtonClicked += rateUsConfirmed;
				Instantiate(Resources.Load("SubMenus/AlertDialog"));
			}
		}
	}

	/// <summary>
	/// Runs when the dialog's confirm button fires. It stores the rated flag before opening the
	/// store page for AdConstants.packageName, so later calls to displayRateUsDialog stop
	/// prompting.
	/// </summary>
	private static void rateUsConfirmed()
	{
		userHasRatedApp();
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdConstants.packageName);
	}

	public static string[] getArrayOfTeams()
	{
		string[] arrayTeamNames = new string[]{"USA",
			"Mexico",
			"Japan",
			"Russia",
			"Kazakistan",
			"Cuba",
			"Argentina",
			"Germany",
			"Ukraine",
			"Philippines",
			"China",
			"England",
			"South Africa",
			"Azerbaijan",
			"Poland",
			"Thailand",
			"Italy",
			"Panama",
			"Venezuela",
			"Ireland",
			"Dominican",
			"South Korea",
			"Uruguay",
			"North Korea",
			"Pakistan",
			"India",
			"France",
			"Indonesia",
			"Spain",
			"Nicaragua"};

		return arrayTeamNames;
	}
	public static string[] getArrayOfPlayingTeams()
	{
		string[] arrayTeamNames = new string[]{"France",
			"USA",
			"Mexico",
			"Japan",
			"Russia",
			"Kazakistan",
			"Cuba",
			"Argentina",
			"Germany"
		};

		return arrayTeamNames;
	}
	public static string[] getArrayOfPlayerNames()
	{
		string[] arrayPlayerNames = new string[]{"Francious",
			"Ali",
			"Jack",
			"Shang",
			"George",
			"Ahmed",
			"Angelo",
			"Bruce",
			"Craig"
			};
		return arrayPlayerNames;
	}

	public static bool isFacebookSharingEnabled()
	{
		// The default of 1 treats a key that was never set as enabled. Any stored value other than
		// 1, such as 0 or 2, reads as disabled.
		return 1==PlayerPrefs.GetInt("FacebookSharing", 1);
	}
	
	public static void toggleFacebookSharingOnOff(int flag)
	{
		PlayerPrefs.SetInt("FacebookSharing", flag);
		PlayerPrefs.Save();
	}

	public static bool isSoundOn()
	{
		return 1==PlayerPrefs.GetInt("soundEnabled", 1);
	}
	
	public static void toggleSoundOnOff(bool shouldSoundEnabled)
	{
		// The stored flag and the playing music change together, so the setting and what is heard
		// stay in step. Save writes to disk now rather than at quit.
		if(shouldSoundEnabled)
		{
			PlayerPrefs.SetInt("soundEnabled", 1);
			BackgroundMusicController.instance.play();
		}
		else
		{
			PlayerPrefs.SetInt("soundEnabled", 0);
			BackgroundMusicController.instance.stop();
		}
		PlayerPrefs.Save();
	}
	public static BackgroundMusicController getBGMController()
	{
		// Needs an object tagged BGMController in the current scene, because FindGameObjectWithTag
		// returns null when none exists.
		return GameObject.FindGameObjectWithTag("BGMController").GetComponent<BackgroundMusicController>();
	}

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("isRatesUS", 1);
		PlayerPrefs.Save();
	}

	public static bool hasUserRatedApp()
	{
		return 1 == PlayerPrefs.GetInt("isRatesUS",0);
	}

	public static void submitScoreToLeaderBoard(int score,string leaderboard_key)
	{
		// Submits only while Google Play is connected; otherwise the score is not kept for a later
		// attempt.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
				Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_score",score);
		}
	}
	
	public static void displayLeaderBoard(string leaderboard_key)
	{
	}

	public static int totalNumberOfMatchesPlayed()
	{
		return PlayerPrefs.GetInt("MatchedPlayed",0);
	}

	public static void recordAMatchComplete()
	{
		// Reads the count, adds one and writes it back under the same key that
		// totalNumberOfMatchesPlayed reads, so a fresh install goes from 0 to 1 on its first
		// completed match.
		int count = totalNumberOfMatchesPlayed();
		count++;
		PlayerPrefs.SetInt("MatchedPlayed", count);
		PlayerPrefs.Save();
	}
	public static string getSocialSharingMessage()
	{
		return "wow";
	}
	public static string getTeamNameInt(int TeamNumber)
	{
		string teamName = string.Empty;

		// Maps 1..30 to the names in getArrayOfTeams order, so array position i is team i+1, as
		// CountrySelectionButtonListener assumes when it adds 1 to IndexOf. The names also serve
		// as flag sprite names. Any other number, such as 0 or 31, returns an empty string.
		switch (TeamNumber)
		{

			case 1:
			teamName="USA";
			break;
			case 2:
			teamName="Mexico";
			break;
			case 3:
			teamName="Japan";
			break;
			 
			case 4:
			 teamName="Russia";
			break;
			case 5:
			 teamName="Kazakistan";
			break;
			 
			case 6:
			 teamName="Cuba";
			break;
			 
			case 7:
			 teamName="Argentina";
			break;
			case 8:
			 teamName="Germany";
			break;
			 
			case 9:
			 teamName="Ukraine";
			break;
			 
			case 10:
			 teamName="Philippines";
			break;
			case 11:
			 teamName="China";
			break;
			 
			case 12:
			 teamName="England";
			break;
			case 13:
			 teamName="South Africa";
			break;
			 			
			 
			case 14:
			 teamName="Azerbaijan";
			break;
			case 15:
			 teamName="Poland";
			break; 
			case 16:
			 teamName="Thailand";
			break;
			 
			case 17:
			 teamName="Italy";
			break;
			case 18:
			 teamName="Panama";
			break;
			 
			case 19:
			teamName="Venezuela";
			break;
			 
			case 20:
			 teamName="Ireland";
			break;
			case 21:
			 teamName="Dominican";
			break;
			 
			case 22:
			 teamName="South Korea";
			break;
			case 23:
			 teamName="Uruguay";
			break;
			 
			case 24:
			 teamName="North Korea";
			break;
			case 25:
			teamName="Pakistan";
			break;
			 
			case 26:
			 teamName="India";
			break;
			case 27:
			 teamName="France";
			break;
			case 28:
			 teamName="Indonesia";
			break;
			 
			case 29:
			 teamName="Spain";
			break;
			case 30:
			teamName="Nicaragua";
			break;
		}


		return teamName;
	}

	public static string getPlayerNameInt(int PlayerNumber)
	{	
		string playerName = string.Empty;

		// Maps 1..31 to the fighter names that the match-end screens show and use as localization
		// keys. A value of 0 or anything above 31 returns an empty string.
		switch (PlayerNumber)
		{
			case 1:
			playerName = "FLOED";
			break;

			 
			case 2:
			playerName = "MAX";
			break;
			 
			case 3:
			playerName = "JOE";
			break;
			 
			case 4:
			playerName = "ROCKY";
			break;
			 
			case 5:
			playerName = "ALEEA";
			break;

			 
			case 6:
			playerName = "KILLER";
			break;

			 
			case 7:
			playerName = "ALY";
			break;
			   
			case 8:
			playerName = "OSCAR";
			break;
			 
			case 9:
			playerName = "LEO";
			break;
			 
			case 10:
			playerName = "XAVI";
			break;
			 
			case 11:
			playerName = "ANGELA";
			break;
			 
			case 12:
			playerName = "NICK";
			break;
			 
			case 13:
			playerName = "GABERIAL";
			break;
			 
			case 14:
			playerName = "MARSHAL";
			break;

			 
			case 15:
			playerName = "ROCK";
			break;

			 
			case 16:
			playerName = "LEHMAN";
			break;

			  
			case 17:
			playerName = "WILLS";
			break;

			 
			case 18:
			playerName = "SHAMAZ";
			break;

			 
			case 19:
			playerName = "SHAH";
			break;
			 
			case 20:
			playerName = "BRAD";
			break;
			 
			case 21:
			playerName = "BEAST";
			break;
			 
			case 22:
			playerName = "WESSE";
			break;
			 
			case 23:
			playerName = "ALOK";
			break;
			 
			case 24:
			playerName = "BIRD";
			break;
			 
			case 25:
			playerName  ="JACKSON";
			break; 
			case 26:
			playerName = "UMAGA";
			break;
			 
			case 27:
			playerName = "FINCH";
			break;
			 
			case 28:
			playerName = "DEASI";
			break;
			 
			case 29:
			playerName = "MARSH";
			break;
			 
			case 30:
			playerName = "AMIR";
			break;
			 
			case 31:
			playerName  ="SHAMAZ";
			break;

		}

		return playerName;
	}
}
