using UnityEngine;
using UnityEngine.EventSystems;

public class CountrySelectionButtonListener: MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnClick()
	{
		// The button's GameObject name holds the country, set from the flag list by
		// CountrySelectionMenuListener; that country becomes the opponent team.
		LevelSelectionManager.instance.selectedOponentCountry = gameObject.name;
		ControllerScript.team2 = System.Array.IndexOf(ControllerScript.getArrayOfTeams(), gameObject.name) + 1;
		Debug.Log("--->>>> "+LevelSelectionManager.instance.selectedOponentCountry);
		ControllerScript.LoadGamePlayScene();


	}
}
