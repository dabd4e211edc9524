using UnityEngine;

/// <summary>
/// The fighter editor's script; the fighter menu sets customMenuState to the category to edit
/// before opening it.
/// </summary>
public class editPlayerMenuListener : MonoBehaviour {

	public enum customPlayerMenuState { MAIN_CUSTOMMENU_STATE, GLOVE_MENU, BEARD_MENU, MOUSTACHE_MENU, HAIR_MENU, SKIN_MENU, SHORTS_MENU, SHOES_MENU, TATTOO_MENU };

	public static customPlayerMenuState customMenuState;
}
