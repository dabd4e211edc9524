/*
 * Result screen for a match decided on points. Start shows per-round and total scores, fighter
 * names, flag sprites and the result line, and records a map level on a player win. It also sets
 * the fighters' win or loss states and may show the rate-us prompt. Its buttons replay the fight
 * or open the end menu for the current mode and clear the match values.
 */
using System;


using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MatchEndMenuManager : MonoBehaviour {

	public UILabel[] playerPointsLabel;
	public UILabel[] AIPointsLabel;
	public UILabel totalPlayerPointsLabel;
	public UILabel totalAIPointsLabel;
	public UILabel ownTeamLabel;
	public UILabel otherTeamLabel;
	public UISprite ownTeamSprite;
	public UISprite otherTeamSprite;
	public GameObject[] Hidelables;
	public UILabel results;

	// Use this for initialization
	void Awake () {
	}


	void Start () {
		if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH) {
			// Map matches hide the per-round labels and show only the totals.
			for(int i=0;i<Hidelables.Length;i++)
			{
				Hidelables[i].SetActive(false);
			}

		} else {
			// playerPointsLabel and AIPointsLabel need at least as many entries as plRoundPoints
			// has rounds, and aiRoundPoints is read at the same index. The f1 format gives one
			// decimal, so 9.5 shows as 9.5 and 10 as 10.0.
			for(int i=0;i<GameConstants.plRoundPoints.Count;i++)
			{
				playerPointsLabel[i].text = ""+GameConstants.plRoundPoints[i].ToString("f1");
				AIPointsLabel[i].text = ""+GameConstants.aiRoundPoints[i].ToString("f1");
				print("/////sRound points of player: " +GameConstants.plRoundPoints[i]);

			}
		}
		totalPlayerPointsLabel.text = GameConstants.totalPlayerPoints.ToString("f1");
		totalAIPointsLabel.text = GameConstants.totalAIPoints.ToString("f1");

		ownTeamLabel.text = GameConstants.getPlayerName();
		otherTeamLabel.text = ControllerScript.getPlayerNameInt(ControllerScript.team2);
		otherTeamLabel.GetComponent<UILocalize>().key = otherTeamLabel.text;
		Localization.LoadAndSelect (Localization.language);
		ownTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team1);
		otherTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);

		results.text = "result: "+LevelManager.instance.matchResults.ToLower();
		results.GetComponent<UILocalize>().key = results.text;
		Localization.LoadAndSelect (Localization.language);

		if(GameConstants.winner==GameConstants.Winner.PLAYER)
		{
			if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH && GameConstants.MapLevelNo != 1) {
				if(Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.IsStarsEnabled())
				{
					Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(GameConstants.MapLevelStar,2);
				}
				else
				{
					Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(GameConstants.MapLevelStar);
				}

			}
			// The static state fields of both fighter scripts are set so each side enters its
			// round victory or defeat state. A result that is neither a player nor an AI win
			// leaves them unchanged.
			Ai_MonsterScript. enemyCurrentState = Ai_MonsterScript.enemyState.ROUND_DEFEAT;
			player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.ROUND_VICTORY;
		}
		else if(GameConstants.winner==GameConstants.Winner.AI)
		{
			Ai_MonsterScript. enemyCurrentState = Ai_MonsterScript.enemyState.ROUND_VICTORY;
			player_MonsterCombat.playerCurrentState = player_MonsterCombat.playerState.ROUND_DEFEAT;
		}
		ControllerScript.displayRateUsDialog();
	}

	public void restartButtonClicked()
	{
		Time.timeScale=1;
		ControllerScript.LoadGamePlayScene();

	}

	public void tellFriendButtonClicked ()
	{
	
	}
	public void QuitMatchButtonClicked ()
	{
		Time.timeScale=1;
		// One prefab is spawned for each listed mode. Modes not named here, such as SUDDEN_DEATH,
		// spawn no menu but still clear the values and close this screen.
		if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH) {
			Instantiate (Resources.Load ("SubMenus/QuickMatchEndMenuManager"));
		}
		if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH) {
			Instantiate (Resources.Load ("SubMenus/QuickMatchEndMenuManager"));
		} else if (GameConstants.mode == GameConstants.GameMode.TOURNAMENT) {
			Instantiate (Resources.Load ("SubMenus/KOMatchEndMenuManager"));
		} else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
			Instantiate (Resources.Load ("SubMenus/WCMatchEndMenuManager"));
		}
		GameConstants.clearAllValues();
		Destroy(transform.root.gameObject);
	}
}
