/*
 * Fills a row of flag buttons with the teams of the selected map. The first children of
 * countryButtonsParent take a flag name as the sprite for every button state and as their object
 * name, which the button's click handler later reads to pick the opponent. Spare children are
 * removed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CountrySelectionMenuListener: MonoBehaviour {

	public GameObject countryButtonsParent;
	// Use this for initialization
	void Start () {
		string[] flagNames = LevelSelectionManager.instance.teamsForContinent(LevelSelectionManager.instance.selectedMapNumber);

		for(int i=0;i<countryButtonsParent.transform.childCount;i++)
		{
			if(i<flagNames.Length)
			{
				Debug.Log(flagNames[i]);
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = flagNames[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().normalSprite = flagNames[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().hoverSprite = flagNames[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().pressedSprite = flagNames[i];
				countryButtonsParent.transform.GetChild(i).gameObject.name = flagNames[i];
			}else
			{
				// Destroy takes effect only after the frame, so childCount and the GetChild
				// indexes stay stable for the rest of this loop.
				Destroy(countryButtonsParent.transform.GetChild(i).gameObject);
			}
		}
	}


	public void backButtonClicked()
	{
		Instantiate(Resources.Load("Menus/MapSelectionMenu"));
		Destroy(transform.root.gameObject);	
	}
	public void countryFlagButtonClicked(GameObject countryFlag)
	{
	}
}
