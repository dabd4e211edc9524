/// <summary>
/// Ad state shared by the menus and AdManager: a menu sets currentState, then calls
/// AdManager.ChangeState.
/// </summary>
public static class AdConstants {

	public enum States { OnPlaying, OnGameOver, OnMoreGames };

	public static States currentState;

	/// <summary>
	/// Store id of the app, for the rate and more-games pages.
	/// </summary>
	public static string packageName = "com.example.boxing";
}
