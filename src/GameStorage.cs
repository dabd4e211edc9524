using UnityEngine;
using System.Collections;

/// <summary>
/// Saves the world cup team lists in PlayerPrefs: a count under KEY + "Count" and each team under
/// KEY + "_" + index. The loads add the saved teams to the lists without clearing them.
/// </summary>
public static class GameStorage {

	public static void wcSave (ArrayList teams) {
		save("wcPlayingTeams", teams);
	}

	public static void wcS4Save (ArrayList teams) {
		save("wcSFTeams", teams);
	}

	public static void wcFinalSave (ArrayList teams) {
		save("wcFinalTeams", teams);
	}

	public static void wcLoad () {
		load("wcPlayingTeams", GameConstants.wcPlayingTeams);
	}

	public static void wcSFLoad () {
		load("wcSFTeams", GameConstants.wcSFTeams);
	}

	public static void wcFinalLoad () {
		load("wcFinalTeams", GameConstants.wcFinalTeams);
	}

	static void save (string key, ArrayList teams) {
		PlayerPrefs.SetInt(key + "Count", teams.Count);
		for (int i = 0; i < teams.Count; i++) {
			PlayerPrefs.SetString(key + "_" + i, teams[i].ToString());
		}
	}

	static void load (string key, ArrayList teams) {
		int count = PlayerPrefs.GetInt(key + "Count", 0);
		for (int i = 0; i < count; i++) {
			teams.Add(PlayerPrefs.GetString(key + "_" + i, string.Empty));
		}
	}
}
