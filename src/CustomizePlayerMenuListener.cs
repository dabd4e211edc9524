/*
 * Player customization menu: arrow buttons cycle gloves and body textures 1..5 by loading
 * Textures/Gloves/gloves_N or Textures/Body/Body_N into shared materials, so the change shows at
 * once on any model that uses those materials. Start reads the saved selections, and the back
 * button writes them to GameConstants before returning to the team menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CustomizePlayerMenuListener : MonoBehaviour {
	int indexOfTeam1;
	string[] arrayOfTeamLogo;
	public Material glovesMaterial;
	public Material bodyMaterial;
	private int selectedGlovesNumber = 1;
	private int selectedBodyNumber = 1;
	private int totalNumberOfGlovesTexture = 5;
	private int totalNumberOfBodyTexture = 5;
	// Use this for initialization
	void Start () {
		selectedGlovesNumber = GameConstants.getSelectedGloves();
		selectedBodyNumber = GameConstants.getSelectedBody();
		arrayOfTeamLogo = ControllerScript.getArrayOfTeams();

		BackgroundMusicController.instance.play();
		if(ControllerScript.team1.Equals(string.Empty))
		{
			ControllerScript.team1=1;
		}

	}

	public void downArrowClicked()
	{
		// Wraps the team index over the 30-entry team list, so 29 goes to 0 here and
		// upArrowClicked sends 0 to 29.
		if (++indexOfTeam1>= arrayOfTeamLogo.Length)
			indexOfTeam1=0;
	}

	public void upArrowClicked()
	{
		if (--indexOfTeam1<0)
			indexOfTeam1=arrayOfTeamLogo.Length-1;


	}
	public void nextGlovesArrowClicked()
	{
		// Wraps within 1..totalNumberOfGlovesTexture: 5 goes to 1 here, and 1 goes to 5 in
		// backGlovesArrowClicked. The body arrows follow the same rule.
		if (++selectedGlovesNumber>totalNumberOfGlovesTexture) {
			selectedGlovesNumber = 1;
		}
		glovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_"+selectedGlovesNumber) as Texture2D; 
	}
	public void backGlovesArrowClicked()
	{
		if (--selectedGlovesNumber<1) {
			selectedGlovesNumber = totalNumberOfGlovesTexture;
		}
		glovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_"+selectedGlovesNumber) as Texture2D; 
	}
	public void nextBodyArrowClicked()
	{
		if (++selectedBodyNumber>totalNumberOfBodyTexture) {
			selectedBodyNumber = 1;
		}
		bodyMaterial.mainTexture = Resources.Load("Textures/Body/Body_"+selectedBodyNumber) as Texture2D;
	}
	public void backBodyArrowClicked()
	{
		if (--selectedBodyNumber<1) {
			selectedBodyNumber = totalNumberOfBodyTexture;
		}
		bodyMaterial.mainTexture = Resources.Load("Textures/Body/Body_"+selectedBodyNumber) as Texture2D;
	}

	public void backButtonClicked()
	{
		GameConstants.setSelectedBody(selectedBodyNumber);
		GameConstants.setSelectedGloves(selectedGlovesNumber);
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(transform.root.gameObject);
	}
	public void customizePlayerButtonClicked ()
	{
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);
	}
	public void nextButtonClicked()
	{ 
		// Only quick match and sudden death have a next menu. In any other mode this menu is
		// destroyed without opening another.
		if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH) {
			Instantiate(Resources.Load("Menus/VersusMenu"));
		} else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
		}

		Destroy(transform.root.gameObject);
	}



}
