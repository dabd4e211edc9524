// Stand-in for the sign-in and leaderboard service: signing in succeeds at once, and each
// leaderboard keeps the best score submitted to it.
using System;
using System.Collections.Generic;

namespace SA.Common.Pattern
{
	public class Singleton<T> where T : class, new()
	{
		static T instance;

		public static T Instance {
			get {
				if (instance == null)
					instance = new T ();
				return instance;
			}
		}

		protected static void ForgetInstance () {
			instance = null;
		}
	}
}

namespace SA.Common.Models
{
	public class GooglePlayConnectionResult
	{
	}
}

namespace SA.Common.Data
{
	public static class LeaderboardIds
	{
	}
}

public enum GPConnectionState {
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection> {
	public static GPConnectionState state;

	public static event Action ActionPlayerConnected;

	public void Connect () {
		state = GPConnectionState.STATE_CONNECTED;
		if (ActionPlayerConnected != null)
			ActionPlayerConnected ();
	}

	internal static void ResetStandIn () {
		state = GPConnectionState.STATE_DISCONNECTED;
		ActionPlayerConnected = null;
		ForgetInstance ();
	}
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager> {
	readonly Dictionary<string, long> bestScores = new Dictionary<string, long> ();

	public string lastShownLeaderBoard;

	public void SubmitScore (string leaderboardId, long score) {
		long best;
		if (!bestScores.TryGetValue (leaderboardId, out best) || score > best)
			bestScores [leaderboardId] = score;
	}

	public long GetBestScore (string leaderboardId) {
		long best;
		return bestScores.TryGetValue (leaderboardId, out best) ? best : 0;
	}

	/// <summary>
	/// Only records the id so it can be read back, while the plug-in's method opens the leaderboard
	/// screen.
	/// </summary>
	public void ShowLeaderBoard (string leaderboardId) {
		lastShownLeaderBoard = leaderboardId;
	}

	internal static void ResetStandIn () {
		ForgetInstance ();
	}
}
