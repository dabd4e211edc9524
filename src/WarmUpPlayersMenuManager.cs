/*
 * Runs a timed intro before the fight. It shows the player's own side for 13 s, then switches the
 * camera and UI to the opponent for 12 s. It then shows both players and the fight label, returns
 * the camera to play, sets the player idle and stops both entry animations. After 2 s more it
 * rings the bell, tells the LevelManager to start the game and destroys this menu's root. The
 * start button skips straight to the fight step.
 */
using UnityEngine;

public class WarmUpPlayersMenuManager : MonoBehaviour
{



	public UILabel OwnPlayerName;
	public UILabel OpponentName;

	public UISprite OwnPlayerFlag;
	public UISprite OpponentFlag;

	public GameObject OwnPlayerContainer;
	public GameObject OpponentContainer;

	public GameObject fightLabel;

	public GameObject startButton;

	GameObject ownPlayer;
	GameObject enemyPlayer;

    void Awake ()
    {
		fightLabel.SetActive (false);

        if (ControllerScript.isSoundOn ()) {
            GetComponent<AudioSource>().Play();
        }

		// The camera starts in the playing state while the player's own side is shown.
		LevelManager.cameraState = LevelManager.GameCameraState.PLAYING;
    }
	
	void Start ()
	{
		OwnPlayerName.text = GameConstants.getPlayerName ();

		OpponentName.text = ControllerScript.getPlayerNameInt (ControllerScript.team2);
		// The opponent's name doubles as its localization key; reloading the language applies it.
		OpponentName.gameObject.GetComponent<UILocalize> ().key = OpponentName.text;
		Localization.LoadAndSelect (Localization.language);

		OwnPlayerFlag.spriteName = ControllerScript.getTeamNameInt (GameConstants.mySelectedTeam);
		OpponentFlag.spriteName = ControllerScript.getTeamNameInt (ControllerScript.team2);
		
		ownPlayer = GameObject.FindGameObjectWithTag ("MyPlayer");
		enemyPlayer = GameObject.FindGameObjectWithTag ("OponentTeam");

		if (ownPlayer == null) {
			Debug.LogError ("No own player found");
			ownPlayer = GameObject.FindGameObjectWithTag ("MyPlayer");
		}
		// The opponent stays hidden until the focus step, so only the player's own character shows
		// at first.
		enemyPlayer.SetActive (false);


		OpponentContainer.SetActive(false);
		// The opponent is focused 13 s after Start.
		Invoke ("focusEnemyPlayer", 13);
	}

	void FocusNow() {
		OpponentContainer.SetActive(true);
		OwnPlayerContainer.SetActive(false);
		
		enemyPlayer.SetActive(true);
		ownPlayer.SetActive(false);
		LevelManager.cameraState = LevelManager.GameCameraState.ENEMY_FOCUS;
	}
	void focusEnemyPlayer() {
		FocusNow ();
		// The game starts 12 s after the focus, so the natural intro lasts about 25 s.
		Invoke ("startGame", 12);

	}



    void startGame()
    {
		OpponentContainer.SetActive(false);
		OwnPlayerContainer.SetActive(false);


	
		ownPlayer.SetActive (true);
		
		enemyPlayer.SetActive (true);

		fightLabel.SetActive (true);
		iTween.ScaleFrom (fightLabel, iTween.Hash (
                "x", 0, 
                "y", 0,
                "z", 0,
                "Time",1
                ));

		startButton.SetActive (false);
		LevelManager.cameraState = LevelManager.GameCameraState.PLAYING;
		// The player is set idle and both entry animations are stopped, so the fight begins from a
		// resting pose.
		player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.idle;

		enemyPlayer.GetComponent<Monster_AiAnimation>().stopAnimation("entry");
		ownPlayer.GetComponent<MonsterplayerAnimation>().stopAnimation("entry");

	    if(GameObject.Find("CuteScene"))
	        GameObject.Find("CuteScene").GetComponent<WarmupmenusScrips>().skipWarmup();
        // The 2 s delay lets the fight label scale in before the match begins.
        Invoke("DestroySelf", 2.0F);
    }

    void DestroySelf()
    {
		SoundEffectManager.instance.playBellSoundClip ();
		enemyPlayer.SetActive (true);

	
		ownPlayer.SetActive (true);
	    // SendMessage calls startGame on the object tagged LevelManager, which must exist or the
	    // call fails.
	    GameObject.FindGameObjectWithTag("LevelManager").SendMessage ("startGame");
        Destroy(gameObject.transform.root.gameObject);
    }

	/// <summary>
	/// Update this instance.
	/// </summary>

	void Update ()
	{
	}

	public void startMatchButtonClicked()
	{
		ownPlayer.SetActive(true);
		enemyPlayer.SetActive(true);
		// The pending focus switch is cancelled so it can't pull the camera back to the opponent
		// after the skip.
		CancelInvoke ("focusEnemyPlayer");
		startGame();
	}
}
