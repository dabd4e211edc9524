using UnityEngine;
using System.Collections;

/// <summary>
/// The match of the Boxing_Match scene: the round clock, the punches counted for round points, the
/// end of the match by knock-out or on points, the result screen and the slow motion on blocks.
/// </summary>
public class LevelManager : MonoBehaviour
{
	public static LevelManager instance;

	public GameObject player;
	public GameObject enemyPlayer;
	public GameObject HUD;

	public enum GameCameraState
	{
		PLAYING,
		OWN_FOCUS,
		ENEMY_FOCUS,
		NEAR_FOCUS,
		FAR_FOCUS,
		OWN_DEATH,
		ENEMY_DEATH,
	}
	public static GameCameraState cameraState;

	public bool canTaunt;
	//seconds left in the round
	public float currentSecond;
	public string matchResults = string.Empty;

	public float roundBreakTime = 5f;		//break between two rounds
	public float resultScreenDelay = 3f;	//from the end of the match to its result screen

	private bool isClockRunning;

	//punches of the current round: thrown and landed
	private int playerHits;
	private int playerSuccessfulHits;
	private int enemyHits;
	private int enemySuccessfulHits;


	void Awake()
	{
		instance = this;
		// Found here, so the fighters' scripts have them in their Start.
		player = GameObject.FindGameObjectWithTag ("MyPlayer");
		enemyPlayer = GameObject.FindGameObjectWithTag ("OponentTeam");
	}

	void Start()
	{
		//a new match
		GameConstants.clearAllValues ();
		GameConstants.currentRound = 1;
		GameConstants.isRoundOver = false;
		GameConstants.isGameEnded = false;
		isClockRunning = false;

		// Both fighters play their intro animations until startGame.
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.WARM_UP;
		Ai_MonsterScript.enemyCurrentState = Ai_MonsterScript.enemyState.WARM_UP;

		if (HUD)
			HUD.SetActive (false);
	}

	/// <summary>
	/// Sent by the warm-up menu and the tutorial: the fight starts.
	/// </summary>
	public void startGame()
	{
		if (HUD)
			HUD.SetActive (true);
		cameraState = GameCameraState.PLAYING;
		// The AI's attacks start disabled (Ai_MonsterScript.Awake); the fight lets them loose.
		enemyPlayer.GetComponent<Ai_MonsterScript> ().EnableAttack ();
		startRound ();
	}

	/// <summary>
	/// Sent when the player's walk-in ends.
	/// </summary>
	public void ResetPlayer()
	{
		player.GetComponent<Animator> ().SetBool ("walkIdle", false);
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.idle;
	}

	void startRound()
	{
		playerHits = 0;
		playerSuccessfulHits = 0;
		enemyHits = 0;
		enemySuccessfulHits = 0;

		GameConstants.isRoundOver = false;
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.idle;
		Ai_MonsterScript.enemyCurrentState = Ai_MonsterScript.enemyState.idle;

		currentSecond = GameConstants.totTime;
		isClockRunning = true;
	}

	void Update()
	{
		if (!isClockRunning || GameConstants.isGameEnded)
			return;

		// A life set to 0 without a punch (GameControlScript's Win/Loss) knocks that fighter out.
		if (GameConstants.enemyLife <= 0)
		{
			enemyPlayer.SendMessage ("Dead");
			return;
		}
		if (GameConstants.playerLife <= 0)
		{
			player.SendMessage ("Dead");
			return;
		}

		currentSecond -= Time.deltaTime;
		if (currentSecond <= 0)
		{
			currentSecond = 0;
			StartCoroutine (RoundOver ());
		}
	}

	#region punches count
	public void AddHit(string side)
	{
		if (side == "player")
			playerHits++;
		else if (side == "enemy")
			enemyHits++;
	}

	public void AddSuccessfulHit(string side)
	{
		if (side == "player")
			playerSuccessfulHits++;
		else if (side == "enemy")
			enemySuccessfulHits++;
	}
	#endregion

	IEnumerator RoundOver()
	{
		isClockRunning = false;

		// Round points: the punches landed plus a tenth of the punches thrown.
		float playerPoints = playerSuccessfulHits + playerHits / 10f;
		float aiPoints = enemySuccessfulHits + enemyHits / 10f;
		GameConstants.plRoundPoints.Add (playerPoints);
		GameConstants.aiRoundPoints.Add (aiPoints);
		GameConstants.totalPlayerPoints += playerPoints;
		GameConstants.totalAIPoints += aiPoints;

		GameConstants.isRoundOver = true;
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.ROUND_BREAK;
		Ai_MonsterScript.enemyCurrentState = Ai_MonsterScript.enemyState.ROUND_BREAK;

		if (GameConstants.currentRound >= GameConstants.totRounds)
		{
			GameConstants.Winner winner = GameConstants.Winner.DRAW;
			if (GameConstants.totalPlayerPoints > GameConstants.totalAIPoints)
				winner = GameConstants.Winner.PLAYER;
			else if (GameConstants.totalPlayerPoints < GameConstants.totalAIPoints)
				winner = GameConstants.Winner.AI;

			endMatch (winner, GameConstants.WinStatus.POINTS);
			yield return new WaitForSeconds (resultScreenDelay);
			showResultScreen ();
			yield break;
		}

		yield return new WaitForSeconds (roundBreakTime);

		// A knock-out during the break (Win/Loss) ends the match instead.
		if (GameConstants.isGameEnded)
			yield break;

		GameConstants.currentRound++;
		startRound ();
	}

	/// <summary>
	/// Started by the fighter knocked out ("player" or "enemy"): the match ends at once, the result
	/// screen opens a few seconds later.
	/// </summary>
	public IEnumerator KO(string loser)
	{
		if (GameConstants.isGameEnded)
			yield break;

		if (loser == "enemy")
			endMatch (GameConstants.Winner.PLAYER, GameConstants.WinStatus.KO);
		else
			endMatch (GameConstants.Winner.AI, GameConstants.WinStatus.KO);

		yield return new WaitForSeconds (resultScreenDelay);
		showResultScreen ();
	}

	void endMatch(GameConstants.Winner winner, GameConstants.WinStatus winStatus)
	{
		GameConstants.isGameEnded = true;
		isClockRunning = false;
		GameConstants.winner = winner;
		GameConstants.winStatus = winStatus;

		string how = (winStatus == GameConstants.WinStatus.KO) ? "by ko" : "on points";
		if (winner == GameConstants.Winner.PLAYER)
		{
			matchResults = "you win " + how;
			ControllerScript.winningTeam = ControllerScript.getTeamNameInt (ControllerScript.team1);
		}
		else if (winner == GameConstants.Winner.AI)
		{
			matchResults = "you lose " + how;
			ControllerScript.winningTeam = ControllerScript.getTeamNameInt (ControllerScript.team2);
		}
		else
		{
			matchResults = "draw";
			ControllerScript.winningTeam = string.Empty;
		}
		ControllerScript.matchDraw = (winner == GameConstants.Winner.DRAW);
		ControllerScript.isGameEnd = true;
	}

	void showResultScreen()
	{
		if (GameConstants.winStatus == GameConstants.WinStatus.KO)
			Instantiate (Resources.Load ("SubMenus/KOMatchEndMenu"));
		else
			Instantiate (Resources.Load ("SubMenus/MatchEndMenu"));
	}

	/// <summary>
	/// A blocked punch slows the game to half speed; the enemy's resumeNormalSpeed restores it
	/// shortly after (0.3 s of scaled time).
	/// </summary>
	public void cameraSlowMotionEffectForEvent(string hitType, bool blocked, bool byPlayer)
	{
		if (blocked)
		{
			Time.timeScale = 0.5f;
			enemyPlayer.GetComponent<Ai_MonsterScript> ().Invoke ("resumeNormalSpeed", 0.3f);
		}
	}
}
