/*
 * Edits the player's profile: a name, an age bracket picked with three toggles, and a team chosen
 * by cycling through logos. Start fills the form from saved values, and the arrow handlers move
 * indexOfTeam1 through team numbers 1 to the logo count. okBtnClicked checks the form, saves it to
 * PlayerPrefs and GameConstants, then replaces this menu with the next one. A player with no saved
 * name can neither close nor go back until a profile is saved.
 */
using UnityEngine;

public class UserProfileData : MonoBehaviour
{

    public UILabel nameLabel;
    public UILabel ageLabel;
    public UILabel status;
    public UIToggle option1;
    public UIToggle option2;
    public UIToggle option3;
    string playerName;
    int age;
    public GameObject closeBtn;
    public UISprite team1Logo;
    string[] arrayOfTeamLogo;
    /// <summary>
    /// Current team number, counted from 1; the arrow handlers keep ControllerScript.team1 equal to
    /// it.
    /// </summary>
    int indexOfTeam1 = 1;


    void Start()
    {
        GameConstants.loadMySelectedTeam();
        ControllerScript.team1 = GameConstants.mySelectedTeam;
        arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
        indexOfTeam1 = GameConstants.mySelectedTeam;
        if (ControllerScript.team1 == 1)
            ControllerScript.team1 = 1;
        team1Logo.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team1);
        // With no saved name the close button is destroyed, so the first profile has to be
        // confirmed with OK.
        if (GameConstants.getPlayerName() == string.Empty)
        {
            Destroy(closeBtn);
        }
        else
        {
            nameLabel.text = GameConstants.getPlayerName();

            // Saved ages 1 and 2 check the first two toggles; any other value, including 0, checks
            // option3.
            if (GameConstants.getPlayerAge() == 1)
            {
                option1.value = true;
            }
            else if (GameConstants.getPlayerAge() == 2)
            {
                option2.value = true;
            }
            else
            {
                option3.value = true;
            }

        }
    }

    void Update()
    {

    }

    public void downArrowClicked()
    {
        // Team numbers run from 1 to the number of teams; past the last it wraps back to 1.
        if ((++indexOfTeam1) > arrayOfTeamLogo.Length)
        {
            // With 5 logos, pressing down on team 5 gives 6, which wraps here to 1.
            indexOfTeam1 = 1;
        }
        team1Logo.spriteName = ControllerScript.getTeamNameInt(indexOfTeam1);
        ControllerScript.team1 = indexOfTeam1;

        // Scaling to zero and then tweening back to 1 over 0.05 s pops the new logo in;
        // upArrowClicked adds a bounce ease.
        team1Logo.gameObject.transform.localScale = Vector3.zero;
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
    }

    public void upArrowClicked()
    {
        // Stepping below 1 wraps to Length, the last team.
        if ((--indexOfTeam1) < 1)
        {
            indexOfTeam1 = arrayOfTeamLogo.Length;
        }
        team1Logo.spriteName = ControllerScript.getTeamNameInt(indexOfTeam1);
        ControllerScript.team1 = indexOfTeam1;

        team1Logo.gameObject.transform.localScale = Vector3.zero;
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
    }

    public void backButtonClicked()
    {
        // Checks the saved name rather than the label text, so leaving stays blocked until a name
        // has been saved.
        if (GameConstants.getPlayerName() == string.Empty)
        {
            status.text = "Enter all fields";
        }
        else
        {
            Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
            Destroy(transform.root.gameObject);

        }
    }

    public void countryClicked()
    {
        Instantiate(Resources.Load("Menus/TeamSelectMenu"));
        Destroy(transform.root.gameObject);
    }

    public void infoUpdateClicked()
    {
        Debug.Log("Your Info Updated :)");
    }

    public void okBtnClicked()
    {
        // Age is the first checked toggle, from 1 to 3, or 0 when none is checked; 0 fails the
        // check below.
        if (option1.value)
        {
            age = 1;
        }
        else if (option2.value)
        {
            age = 2;
        }
        else if (option3.value)
        {
            age = 3;
        }
        else
        {
            age = 0;
        }
        if (nameLabel.text != string.Empty && age != 0)
        {
            playerName = nameLabel.text;
            /// if user country or name is changed then reset cup and sudden death variable
            if (indexOfTeam1 != GameConstants.mySelectedTeam || playerName != GameConstants.getPlayerName())
            {
                GameConstants.wcQuitAndResetStaticVariables();
                GameConstants.SuddenDeathQuitAndResetStaticVariables();
            }
            // The name and age go to PlayerPrefs, while the team is stored through
            // GameConstants.saveMySelectedTeam.
            PlayerPrefs.SetString("playerName", playerName);
            PlayerPrefs.SetInt("playerAge", age);
            PlayerPrefs.Save();
            GameConstants.mySelectedTeam = indexOfTeam1;
            GameConstants.saveMySelectedTeam();
            status.text = "updated";

            // update coins after reseting cup and sudden da.
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
            // Once Tutorial is unlocked, the menu returns to the one named by MenuManager.state;
            // in any other menu state, backButtonClicked runs after 2 seconds. Before the unlock,
            // the player always goes on to the player customization menu.
            if (GameConstants.isItemUnlocked("Tutorial"))
            {
                if (MenuManager.state == MenuManager.MenuState.MAIN_MENU)
                {
                    Instantiate(Resources.Load("Menus/MainMenu"));
                    Destroy(transform.root.gameObject);
                }
                else if (MenuManager.state == MenuManager.MenuState.PLAYER_CUSTOM_MENU)
                {
                    Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
                    Destroy(transform.root.gameObject);
                }
                else
                {
                    // after delay back button clicked
                    Invoke("backButtonClicked", 2);
                }

            }
            else
            {
                Destroy(transform.root.gameObject);
                Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
            }



        }

        else
        {
            status.text = "enter all fields";
        }
        // Runs after both the success and the failure path, using the status text as its own
        // localization key.
        status.GetComponent<UILocalize>().key = status.text;
        Localization.LoadAndSelect(Localization.language);

    }
}
