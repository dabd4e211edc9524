using UnityEngine;
using UnityEngine.EventSystems;

public class CountrySelectionButtonListener: MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnClick()
	{
		// The button's GameObject name holds the country, set from the flag list by
		// CountrySelectionMenuListener.
		LevelSelectionManager.instance.selectedOponentCountry = gameObject.name;
		Debug.Log("--->>>> "+LevelSelectionManager.instance.selectedOponentCountry);
		ControllerScript.LoadGamePlayScene();


	}
}
