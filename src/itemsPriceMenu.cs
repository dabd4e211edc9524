/// <summary>
/// Prices in coins.
/// </summary>
public static class itemsPriceMenu {

	/// <summary>
	/// Price of the gym step that raises a stat from value to value + 10, read at index
	/// value/10 + 1; stats run from 30 to the cap of 90, so indices 4 to 10 are read.
	/// </summary>
	public static int[] playerGymUpgradeLevel = new int[11] { 50, 100, 150, 200, 250, 300, 400, 500, 600, 800, 1000 };

	/// <summary>
	/// Fighter n costs PlayerPrice[n-1]; the first fighter is free.
	/// </summary>
	public static int[] PlayerPrice = new int[6] { 0, 500, 1000, 1500, 2000, 3000 };
}
