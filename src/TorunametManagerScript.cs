/*
 * Keeps one instance alive across scene loads, and only in tournament mode. When it is created, it
 * picks a random opponent that hasn't been chosen before and isn't the player's team.
 */
using UnityEngine;
using System.Collections;

public class TorunametManagerScript : MonoBehaviour
{
	static TorunametManagerScript mInstance;
	public static int depthOfTournament = 3;
	
	//	singleton instance of this script
	public static TorunametManagerScript instance {
		get
		{
			if (mInstance == null){
				UnityEngine.Debug.Log("Instance is null");
			}
			return mInstance;
		}
	}
	
	//	awake method
	public void Awake ()
	{

		// Outside tournament mode every copy destroys itself, so mInstance stays unset and the
		// instance getter logs and returns null.
		if (!ControllerScript.isTorunament) {
			Destroy (gameObject);
			return;
		}

		// The first copy becomes the instance and survives scene loads; any later copy destroys
		// itself.
		if (mInstance == null) {
			mInstance = this;
			arrayOfTeams = new ArrayList ();
			UnityEngine.Debug.Log ("DontDestroyOnLoad");
			DontDestroyOnLoad (gameObject);
			selectRandomTeamsForTournament ();
		} else {
			UnityEngine.Debug.Log ("DESTROY");
			Destroy (this.gameObject);
		}
	}

	public int tournamentProgressStatus = 1;
	//	arrays to store the multilevel tournament team strings
	private ArrayList arrayOfTeams;
	
	
	//	Use this for initialization
	private void Start ()
	{
	}
	
	//	Update is called once per frame
	private void Update ()
	{
	}

	public void selectRandomTeamsForTournament ()
	{

		var teams = ControllerScript.getArrayOfTeams ();
		// The integer Random.Range excludes its maximum, so the index is 0 to 8. team2 is stored
		// one-based, so index 3 gives team2 4. A draw that is already taken or names the player's
		// team redraws recursively.
		int random = Random.Range (0, 9);
		var team = teams [random];
		
		if (!arrayOfTeams.Contains (team) && !team.Equals (ControllerScript.getTeamNameInt (ControllerScript.team1))) {
			arrayOfTeams.Add (team);
			ControllerScript.team2 = random + 1;
			UnityEngine.Debug.Log (ControllerScript.team1 + " VS " + ControllerScript.team2);
		} else {
			selectRandomTeamsForTournament ();
		}

	}
}
