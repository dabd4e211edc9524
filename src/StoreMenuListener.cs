using UnityEngine;

/// <summary>
/// The store screen's script; the main menu sets state before opening the store.
/// </summary>
public class StoreMenuListener : MonoBehaviour {

	public enum StoreMenuState { SELF_BUY };

	public static StoreMenuState state;
}
