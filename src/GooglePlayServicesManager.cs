using UnityEngine;
using SA.Common.Pattern;

/// <summary>
/// Signs in to the game service (tag "GooglePlayServices") and, once connected, runs the action
/// that asked for the sign-in.
/// </summary>
public class GooglePlayServicesManager : MonoBehaviour {

	private string pendingAction;

	public void intializeGooglePlayServices (string action) {
		pendingAction = action;
		// Subscribed before connecting, since the connection can report at once.
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
		Singleton<GooglePlayConnection>.Instance.Connect();
	}

	private void OnPlayerConnected () {
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		if (pendingAction == "leaderboard") {
			Singleton<GooglePlayManager>.Instance.ShowLeaderBoard("leaderboard_score");
		}
		pendingAction = null;
	}

	private void OnDestroy () {
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
	}
}
