using UnityEngine;
using System.Collections;

/// <summary>
/// The sudden-death ladder as the tournament menus see it: match numbers from 0, kept in step with
/// GameConstants.suddenDeathMatchNumber (from 1).
/// </summary>
public static class GameModeManager {

	/// <summary>
	/// Opponent team names, one a match, drawn once a tournament by tournamentRandomTeamSelection.
	/// </summary>
	public static ArrayList tornamentPlayingTeams = new ArrayList();

	public static int tournamentMatchNumber {
		get { return GameConstants.suddenDeathMatchNumber - 1; }
	}

	public static int tournamentTotalMatches {
		get { return GameConstants.suddenDeathTotalMatches; }
	}

	/// <summary>
	/// Draws tournamentTotalMatches distinct teams, none of them the player's team (team1).
	/// </summary>
	public static void tournamentRandomTeamSelection () {
		string[] teams = ControllerScript.getArrayOfTeams();
		string ownTeam = ControllerScript.getTeamNameInt(ControllerScript.team1);
		tornamentPlayingTeams.Clear();
		while (tornamentPlayingTeams.Count < tournamentTotalMatches) {
			string team = teams[Random.Range(0, teams.Length)];
			if (team != ownTeam && !tornamentPlayingTeams.Contains(team)) {
				tornamentPlayingTeams.Add(team);
			}
		}
	}

	public static string tournamentMatchTitle (int match) {
		if (match == tournamentTotalMatches - 1) {
			return "final";
		} else if (match == tournamentTotalMatches - 2) {
			return "semi final";
		}
		return "match " + (match + 1);
	}

	/// <summary>
	/// The opponent's skill, from 40% on the first match up by 8% a match.
	/// </summary>
	public static string tournamentTeamsSkillLevelPercentage (int match) {
		return (40 + 8 * match) + "%";
	}

	public static void tournamentQuitAndResetStaticVariables () {
		GameConstants.SuddenDeathQuitAndResetStaticVariables();
	}
}
