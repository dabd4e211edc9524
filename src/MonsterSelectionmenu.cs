/*
 * Lets the player preview, buy and pick one of the fighter prefabs in Players, and opens the
 * customization and profile menus. Start restores the saved selection and spawns its preview at
 * the object tagged "PlayerPositoin". It also fills the price labels and removes the lock widgets
 * of players already owned. Clicking a numbered button (its GameObject name is the 1-based player
 * number) respawns the preview and shows or hides the buy widget; buyButtonClicked spends coins
 * and unlocks key "Player_" plus that number. doneButtonClicked saves the team and, unless
 * MenuManager.subState is NONE, the player choice; CanceledButtonClicked saves neither.
 */
using UnityEngine;
using UnityEngine.UI;
public class MonsterSelectionmenu : MonoBehaviour {

    public UILabel playerName;
    public GameObject[] CustumeButtons;
    public Text[] PlayerPrices;

    public static bool novideo;

    /// <summary>
    /// Prefix for unlock keys: player n is stored as "Player_" plus n.
    /// </summary>
    private string key;
    /// <summary>
    /// Price of the player last chosen in SelectPlayer; it stays 0 until a button is clicked.
    /// </summary>
    private int currentItemPrice;

    public GameObject playerPosition;
    public GameObject[] Players;
    public UnityEngine.UI.Text buyButtonPriceLabel;
    public GameObject buyButtonWidget;
    private GameObject newPlayer;

    public GameObject InsufficientAmoutDialog;
    public int playerNo;

    public GameObject noVideoPanel;
    /// <summary>
    /// Team index captured in Start and compared in doneButtonClicked to detect a team change.
    /// </summary>
    int indexOfTeam;

    /// <summary>
    /// 1-based player number; the index into Players is this number minus one.
    /// </summary>
    private int buttonNumber;

    void Start () 
    {
        //last selected buttonNumber
        buttonNumber = GameConstants.loadMySelectedPlayer();

        playerPosition = GameObject.FindGameObjectWithTag("PlayerPositoin");

        // Needs buttonNumber and playerPosition, both assigned just above.
        SpawnPlayre();

        key = "Player_";
        buyButtonWidget.SetActive(false);

        GameConstants.loadMySelectedTeam();
        ControllerScript.team1 = GameConstants.mySelectedTeam;

        MenuManager.state = MenuManager.MenuState.PLAYER_CUSTOM_MENU;
        //previous team selection index
        indexOfTeam = GameConstants.mySelectedTeam;
        GameConstants.UserPlayed();

        playerNo = GameConstants.loadMySelectedPlayer();

        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().disableHomeButton();
        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().disableSettingButton();

        // settin custom menu playsr selection state
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.MAIN_CUSTOMMENU_STATE;
        foreach(GameObject button in CustumeButtons)
        {
            // Button names must parse as integers, or int.Parse throws; the parsed name is the
            // player number.
            int currButtonNumber = int.Parse(button.name);

            if(playerNo == currButtonNumber)
            {
                button.transform.GetChild(0).gameObject.SetActive(true);
            }
        }

        // Index 0 is skipped, so the first label keeps its scene text; player 1 never offers a buy
        // button in setBuyButtonValues.
        for (int i = 1; i < PlayerPrices.Length; i++)
        {
            PlayerPrices[i].text = "" + itemsPriceMenu.PlayerPrice[i];
        }

        //deactivate lock icon which are already unlocked
        for(int i = 1; i <= PlayerPrices.Length; i++)
        {
            if(GameConstants.isItemUnlocked(key + i))
            {
                Destroy(PlayerPrices[i-1].gameObject.transform.parent.gameObject);
            }
        }
    }

    void Update () 
    {
        // Static flag polled every frame: while it is true the no-video panel is shown and the
        // flag is cleared, so each time it is set the panel opens once.
        if (novideo)
        {
            noVideoPanel.SetActive(true);
            novideo = false;
        }
    }

    public void SelectPlayer(GameObject buttonClicked)
    {
        // The selection is only held in memory here; doneButtonClicked is where it is saved.
        buttonNumber = int.Parse(buttonClicked.name);
        // The price table is indexed like the labels: button 3 reads PlayerPrice[2].
        currentItemPrice = itemsPriceMenu.PlayerPrice[buttonNumber-1];
        // Child 0 of each button is its highlight; all are cleared so that only the clicked one
        // stays on.
        foreach(GameObject button in CustumeButtons)
            button.transform.GetChild(0).gameObject.SetActive(false);
        buttonClicked.transform.GetChild(0).gameObject.SetActive(true);

        SpawnPlayre();

        setBuyButtonValues();

    }

    void SpawnPlayre()
    {
        // Destroying the previous preview keeps a single model on the stand.
        if (newPlayer)
        {
            Destroy(newPlayer);
        }
        newPlayer = Instantiate(Players[buttonNumber - 1], playerPosition.transform.position, playerPosition.transform.rotation);
        newPlayer.gameObject.GetComponent<Animator>().SetBool("PlayerSelection", true);
       
        newPlayer.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
    }

    public void selectGlovesMenu() 
    {
        // Each select...Menu method stores which editor page to open in the static customMenuState
        // before OpenPlayerEditMenu builds the customization menu.
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU;
        OpenPlayerEditMenu();

    }

    public void selectBeardMenu() 
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.BEARD_MENU;
        OpenPlayerEditMenu();

    }

    public void selectMoustacheMenu() 
    {

        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU;
        OpenPlayerEditMenu();

    }
    public void selectHairStyleMenu() 
    {

        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.HAIR_MENU;
        OpenPlayerEditMenu();

    }
    public void selectBodyStyleMenu() 
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SKIN_MENU;
        OpenPlayerEditMenu();
    }

    public void selectShortsStyleMenu() 
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU;
        OpenPlayerEditMenu();
    }

    public void selectShoesStyleMenu() 
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SHOES_MENU;
        OpenPlayerEditMenu();
    }

    public void selectTattooStyleMenu() {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU;
        OpenPlayerEditMenu();
    }



    public void OpenPlayerEditMenu() {

        // The customization prefab replaces this menu, whose root object is destroyed.
        Instantiate(Resources.Load("Menus/PostCustomizationMenu"));
        Destroy(transform.root.gameObject);
    }




    public void PlayerNameEditMenu() {

        Instantiate(Resources.Load("Menus/PlayerProfileMenu"));
        Destroy(transform.root.gameObject);
    }



    //-------------------------------Button Listeners------------------------------------


    void setPlayer()
    {
        // Reads the saved number, not buttonNumber, so it must run after saveMySelectedPlayer.
        GameConstants.myPlayer = Players[GameConstants.loadMySelectedPlayer() - 1];
    }


    public void doneButtonClicked() {
        
        if (newPlayer)
        {
            Destroy(newPlayer);
        }

        // With no sub-state the versus menu is opened and the player choice is not saved.
        if (MenuManager.subState == MenuManager.MenuState.NONE) {
     
            Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
            Destroy(transform.root.gameObject);
        } 
        else {
            // Falls back to player 1, so setPlayer never indexes Players below zero.
            if (buttonNumber < 1)
            {
                buttonNumber = 1;
            }
            GameConstants.saveMySelectedPlayer(buttonNumber);
            setPlayer();
            MenuManager.state = MenuManager.MenuState.MAIN_MENU;
          
            Instantiate(Resources.Load("Menus/MainMenu"));
            Destroy(transform.root.gameObject);
        }
        // The team is saved on both paths and then compared with the index captured in Start.
        GameConstants.saveMySelectedTeam();

        //if team selction index changed then quit WC mode
        if(indexOfTeam != GameConstants.mySelectedTeam)
        {
            // A changed team resets the WC and sudden-death static state.
            GameConstants.wcQuitAndResetStaticVariables();
            GameConstants.SuddenDeathQuitAndResetStaticVariables();
        }

        // Restores the header buttons that Start disabled and redraws the coin total.
        HeaderMenuListener HeaderValue = GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>();
        HeaderValue.updateCoins();
        HeaderValue.enableHomeButton();
        HeaderValue.enableSettingButton();
    }

    // --------------------- buy button actions ------------------------

    public void buyButtonClicked()
    {
        // currentItemPrice comes from the last SelectPlayer call.
        if (GameConstants.getCoins() >= currentItemPrice)
        {
            // Removes this player's lock widget, using the same number-minus-one index as Start.
            Destroy(PlayerPrices[buttonNumber - 1].gameObject.transform.parent.gameObject);
            GameConstants.updateCoins(GameConstants.getCoins() - currentItemPrice);
            GameConstants.unlockItem(key + buttonNumber);

  
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();

            buyButtonWidget.SetActive(false);
        }
        else
        {
            // Shortfall shown by the dialog: a price of 500 with 320 coins gives 180.
            GameConstants.neededCoins = currentItemPrice - GameConstants.getCoins();
            InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
            InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
            AlertDialogManager.enableCloseButton = true;
            // Unlike the gym menu, this dialog is an existing scene object that is activated
            // rather than loaded.
            InsufficientAmoutDialog.SetActive(true);
        }
    }

    void AlertDialogConfirmButtonClicked()
    {
        Debug.Log("onclick Event recieved in button listener");
        // Detaches the handler added in buyButtonClicked, so one click is handled per failed
        // purchase.
        InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;

    }

    void setBuyButtonValues()
    {
        buyButtonPriceLabel.text = "" + currentItemPrice;
        // The buy widget stays hidden for owned players and for player 1; any other number shows
        // it with the price set above.
        if (GameConstants.isItemUnlocked(key + buttonNumber))
        {
            buyButtonWidget.SetActive(false);
        }
        else if(buttonNumber == 1)
        {
            buyButtonWidget.SetActive(false);
        }
        else
        {
            buyButtonWidget.SetActive(true);
        }
    }



    //close button listener

    public void CanceledButtonClicked() {
        
        // Leaves for the main menu without saving the player or team choice.
        Destroy(newPlayer);
        MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        HeaderMenuListener HeaderValue = GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>();
        HeaderValue.enableHomeButton();
        HeaderValue.enableSettingButton();

        Instantiate(Resources.Load("Menus/MainMenu"));
        Destroy(transform.root.gameObject);
    }

    private void OnClick() {
        if (gameObject.name.Equals("buttonName")) {
            
        }
    }
}
