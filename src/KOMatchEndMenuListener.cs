/*
 * Result screen for a knockout finish. Start fills in fighter names, flag sprites and the result
 * line, and switches the ad manager to its game-over state when a UI-tagged object exists. On a
 * player win in map mode it records the level on the map. Its buttons either replay the fight
 * scene or open the end menu for the current mode and clear the match values.
 */
using System;


using UnityEngine;
using UnityEngine.EventSystems;
 
using UnityEngine.UI;

public class KOMatchEndMenuListener: MonoBehaviour {

	public UILabel ownTeamLabel;
	public UILabel otherTeamLabel;
	public UISprite ownTeamSprite;
	public UISprite otherTeamSprite;
	public UILabel results;
	// Use this for initialization
	void Start () {
		print("Winner is: "+GameConstants.winner);
		ownTeamLabel.text = GameConstants.getPlayerName();
		otherTeamLabel.text = ControllerScript.getPlayerNameInt(ControllerScript.team2);

		// The shown text is reused as the UILocalize key and localization is reloaded, so the
		// label displays the translated name. The result line below does the same with its own
		// text.
		otherTeamLabel.GetComponent<UILocalize>().key = otherTeamLabel.text;
		Localization.LoadAndSelect (Localization.language);
		ownTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team1);
		otherTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);

		results.text = "result: "+LevelManager.instance.matchResults.ToLower();
		results.GetComponent<UILocalize>().key = results.text;
		Localization.LoadAndSelect (Localization.language);

		GameObject adManager = GameObject.FindGameObjectWithTag ("UI");
		if (adManager != null) {
			AdConstants.currentState=AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
		}
		if(GameConstants.winner==GameConstants.Winner.PLAYER)
		{
			if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH && GameConstants.MapLevelNo != 1) {
				if(Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.IsStarsEnabled())
				{
					// A knockout win gives 3 stars, while MatchEndMenuManager gives 2 for a win on
					// points. Level 1 is skipped by the check above.
					Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(GameConstants.MapLevelStar,3);
				}
				else
				{
					Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(GameConstants.MapLevelStar);
				}
			}
		}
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
		if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH) {
			Instantiate (Resources.Load ("SubMenus/QuickMatchEndMenuManager"));
		} else if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH) {
			Instantiate (Resources.Load ("SubMenus/QuickMatchEndMenuManager"));
		} else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate (Resources.Load ("SubMenus/KOMatchEndMenuManager"));
		} else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
			Instantiate (Resources.Load ("SubMenus/WCMatchEndMenuManager"));
		}
		GameConstants.clearAllValues();
		Destroy(transform.root.gameObject);
	}
}
