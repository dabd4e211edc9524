using System.Collections.Generic;

/// <summary>
/// The map and opponent country chosen for a map match. Maps are continents, from 0: the
/// Americas, Europe and Africa, Asia.
/// </summary>
public class LevelSelectionManager {

	public static LevelSelectionManager instance = new LevelSelectionManager();

	public int selectedMapNumber;
	public string selectedOponentCountry;

	/// <summary>
	/// Map of each team, in ControllerScript.getArrayOfTeams order.
	/// </summary>
	static int[] mapOfTeam = new int[30] { 0, 0, 2, 1, 2, 0, 0, 1, 1, 2, 2, 1, 1, 1, 1, 2, 1, 0, 0, 1, 0, 2, 0, 2, 2, 2, 1, 2, 1, 0 };

	public string[] teamsForContinent (int map) {
		string[] teams = ControllerScript.getArrayOfTeams();
		List<string> continentTeams = new List<string>();
		for (int i = 0; i < teams.Length; i++) {
			if (mapOfTeam[i] == map) {
				continentTeams.Add(teams[i]);
			}
		}
		return continentTeams.ToArray();
	}
}
