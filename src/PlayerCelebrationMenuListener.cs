/*
 * Loads the saved player's prefab ("Players/Player" plus its number) and turns off its
 * CharacterController, MonsterplayerAnimation and player_MonsterCombat components so it only plays
 * the idlestraight pose. Then it opens koFinalDialog when MenuManager.state is SUDDEN_DEATH_MENU,
 * and wcFinalDialog otherwise.
 */
using UnityEngine;

public class PlayerCelebrationMenuListener : MonoBehaviour {

    GameObject player;
    
	// Use this for initialization
	void Start () {
        player = Instantiate(Resources.Load("Players/Player" + GameConstants.loadMySelectedPlayer())) as GameObject;
        player.GetComponent<CharacterController>().enabled = false;
        player.GetComponent<MonsterplayerAnimation>().enabled = false;
        player.GetComponent<player_MonsterCombat>().enabled = false;

        player.GetComponent<Animator>().SetBool("idlestraight", true);

        if (MenuManager.state == MenuManager.MenuState.SUDDEN_DEATH_MENU)
        {
            Instantiate(Resources.Load("SubMenus/koFinalDialog"));
        }
        else 
        {
            Instantiate(Resources.Load("SubMenus/wcFinalDialog"));
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
    public void backButtonClicked()
    {
        ControllerScript.LoadMainMenuScene();
    }
}
