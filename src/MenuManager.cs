using UnityEngine;

/// <summary>
/// Script of MainMenuScene: opens the menu that state names. state and subState are static, so a
/// state set before the scene loads decides which menu the scene opens on.
/// </summary>
public class MenuManager : MonoBehaviour {

	public enum MenuState { NONE, MAIN_MENU, MAP_MENU, FIGHT_MENU, PLAYER_GYM_MENU, PLAYER_CUSTOM_MENU, VERSUS_MENU, SUDDEN_DEATH_MENU };

	public static MenuState state;
	/// <summary>
	/// NONE until the main menu has opened; the gym and fighter menus then go back to the main
	/// menu instead of the versus menu.
	/// </summary>
	public static MenuState subState = MenuState.NONE;

	void Start () {
		if (state == MenuState.MAP_MENU) {
			Instantiate(Resources.Load("Menus/Map"));
		} else if (state == MenuState.VERSUS_MENU) {
			Instantiate(Resources.Load("Menus/VersusMenu"));
		} else if (state == MenuState.SUDDEN_DEATH_MENU) {
			Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
		} else {
			Instantiate(Resources.Load("Menus/MainMenu"));
		}
	}
}
