/*
 * Shows and sells upgrades for three player attributes (stamina, defence and strength), which are
 * static values on GameConstants. Start loads the saved values and fills each attribute's label
 * and its pair of sliders: one for the current level and one for the level a purchase would reach.
 * It prices the next step from itemsPriceMenu.playerGymUpgradeLevel. Each increase handler spends
 * coins, raises its attribute by 10, refreshes the same widgets and calls the matching
 * GameConstants setter; when coins fall short it passes the shortfall through the difference field
 * to a pop-up. The object tagged "Header" refreshes the coin total and has its setting button
 * disabled by Start and re-enabled by BackButtonClicked.
 */
using UnityEngine;

public class MonsterGymMenuScript : MonoBehaviour {

    public UILabel playerName;
    public UILabel playerAge;
    public UISprite playerNationality;
    public UILabel totalCoins;
    public UILabel buyStaminaLabel;
    public UILabel buyDefenceLabel;
    public UILabel buyStrengthLabel;

  
    public UILabel player_current_strengthValue;
    public UILabel player_current_defenseValue;
    public UILabel player_current_staminaValue;

    public UISlider currentStamina;
    public UISlider nextStamina;
    public UISlider currentDefense;
    public UISlider nextDefense;
    public UISlider currentStrength;
    public UISlider nextStrength;



    /// <summary>
    /// Shortfall in coins, written by an increase handler just before insufficientAmountPopUp reads
    /// it; it has no meaning between calls.
    /// </summary>
    private int difference;

    // Use this for initialization
    void Start () 
    {
        
        // Saved values must be loaded before any of the labels and sliders below read the
        // GameConstants attribute fields.
        GameConstants.loadMySelectedTeam();
        GameConstants.loadAllPlayerGymValues();
        
        // Disable setting gui button from header menu
        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().disableSettingButton();
        

        MenuManager.state = MenuManager.MenuState.PLAYER_GYM_MENU;
        playerName.text = "" + GameConstants.getPlayerName().ToUpper();
        this.updateCoins();

        //character values
        player_current_staminaValue.text = "" + GameConstants.PLAYER_STAMINA_VALUE;
        // Sliders run from 0 to 1 while attributes step by 10 up to 90, so the value is divided by
        // 100: an attribute of 40 gives 0.4 here and 0.5 on the next-level slider.
        currentStamina.value = GameConstants.PLAYER_STAMINA_VALUE / 100f;
        // At 90 there is no further step to sell, so the whole buy button (the label's parent) is
        // removed instead of showing a price.
        if (GameConstants.PLAYER_STAMINA_VALUE != 90) {
            nextStamina.value = (GameConstants.PLAYER_STAMINA_VALUE / 100f) + 0.1f;
            // The next level's price is the table entry one past the current tens: an attribute of
            // 40 reads entry 40/10+1 = 5.
            buyStaminaLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[((int)GameConstants.PLAYER_STAMINA_VALUE/10) + 1];
        } else { Destroy(buyStaminaLabel.gameObject.transform.parent.gameObject); }

        // Defence and strength repeat the stamina setup with their own label, sliders and buy
        // button.
        player_current_defenseValue.text = "" + GameConstants.PLAYER_DEFENCE_VALUE;
        currentDefense.value = GameConstants.PLAYER_DEFENCE_VALUE / 100f;
        if (GameConstants.PLAYER_DEFENCE_VALUE != 90) {
            nextDefense.value = (GameConstants.PLAYER_DEFENCE_VALUE / 100f) + 0.1f;
            buyDefenceLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_DEFENCE_VALUE / 10)) + 1];
        } else { Destroy(buyDefenceLabel.gameObject.transform.parent.gameObject);  }

        player_current_strengthValue.text = "" + GameConstants.PLAYER_STRENGTH_VALUE;
        currentStrength.value = GameConstants.PLAYER_STRENGTH_VALUE / 100f;
        if (GameConstants.PLAYER_STRENGTH_VALUE != 90) {
            nextStrength.value = (GameConstants.PLAYER_STRENGTH_VALUE / 100f) + 0.1f;
            buyStrengthLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STRENGTH_VALUE / 10)) + 1];
        } else { Destroy(buyStrengthLabel.gameObject.transform.parent.gameObject); }
        
    }

    // Update is called once per frame
    void Update () 
    {



    }

    /// <summary>
    /// Spends coins for one 10-point stamina step. The purchase needs both an attribute below 90
    /// and a balance covering the next-level price; if either check fails, the else branch computes
    /// the shortfall and opens the coin pop-up.
    /// </summary>
    public void increaseStaminaButton() {
        if (GameConstants.PLAYER_STAMINA_VALUE < 90 && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STAMINA_VALUE / 10)) + 1]) {
            // The coin balance is written before the attribute changes, so the price is still
            // looked up at the old level.
            GameConstants.updateCoins(GameConstants.getCoins() - itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STAMINA_VALUE / 10)) + 1]);
            GameConstants.PLAYER_STAMINA_VALUE = GameConstants.PLAYER_STAMINA_VALUE + 10;
            // Reaching 90 removes the buy button, so no further purchase can be started from it.
            if (GameConstants.PLAYER_STAMINA_VALUE >= 90) { Destroy(buyStaminaLabel.gameObject.transform.parent.gameObject); }
            // The value label bounces in from zero scale over 0.3 s, then a delayed tween scales
            // it back to 1; ignoretimescale keeps both running even when Time.timeScale is zero.
            iTween.ScaleFrom(player_current_staminaValue.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce"));
            iTween.ScaleTo(player_current_staminaValue.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce",
                "delay", 0.4f));
            player_current_staminaValue.text = "" + GameConstants.PLAYER_STAMINA_VALUE;
            currentStamina.value = GameConstants.PLAYER_STAMINA_VALUE / 100f;
            updateCoins();
            // Called after the in-memory value has been raised, so the setter sees the new level.
            GameConstants.setStamina();
            // Tests the slider value from before this purchase. From 70 the slider was 0.8, so it
            // moves to 0.9 and the label shows entry 80/10+1 = 9. From 80 it was 0.9, so the block
            // is skipped, and the button was already removed at 90.
            if (nextStamina.value < 0.9f) {
                nextStamina.value = (GameConstants.PLAYER_STAMINA_VALUE / 100f) + 0.1f;
                buyStaminaLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_STAMINA_VALUE / 10) + 1];
            }

        } else {
            // The shortfall is the next price minus current coins, e.g. a price of 500 with 320
            // coins gives 180.
            difference = itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STAMINA_VALUE / 10)) + 1] - GameConstants.getCoins();
            insufficientAmountPopUp();
        }
    }

    /// <summary>
    /// Same flow as increaseStaminaButton, applied to the defence value, its sliders, setDefence
    /// and the defence buy button.
    /// </summary>
    public void increaseDefenceButton() {
        if (GameConstants.PLAYER_DEFENCE_VALUE < 90 && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[((int)GameConstants.PLAYER_DEFENCE_VALUE / 10) + 1]) {
            GameConstants.updateCoins(GameConstants.getCoins() - itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_DEFENCE_VALUE / 10)) + 1]);
            GameConstants.PLAYER_DEFENCE_VALUE = GameConstants.PLAYER_DEFENCE_VALUE + 10;
            if (GameConstants.PLAYER_DEFENCE_VALUE >= 90) { Destroy(buyDefenceLabel.gameObject.transform.parent.gameObject);  }
            iTween.ScaleFrom(player_current_defenseValue.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce"));
            iTween.ScaleTo(player_current_defenseValue.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce",
                "delay", 0.4f));
            player_current_defenseValue.text = "" + GameConstants.PLAYER_DEFENCE_VALUE;
            currentDefense.value = GameConstants.PLAYER_DEFENCE_VALUE / 100f;
            updateCoins();
            GameConstants.setDefence();
            if (nextDefense.value < 0.9f) {
                nextDefense.value = (GameConstants.PLAYER_DEFENCE_VALUE / 100f) + 0.1f;
                buyDefenceLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE / 10) + 1];
            }
        } else {
            difference = itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_DEFENCE_VALUE / 10)) + 1] - GameConstants.getCoins();
            insufficientAmountPopUp();
        }
    }

    /// <summary>
    /// Same flow again for strength; only the delay before the label scales back differs (0.3 s
    /// rather than 0.4 s).
    /// </summary>
    public void increaseStrengthButton() {
        if (GameConstants.PLAYER_STRENGTH_VALUE < 90 && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STRENGTH_VALUE / 10)) + 1]) {
            GameConstants.updateCoins(GameConstants.getCoins() - itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STRENGTH_VALUE / 10)) + 1]);
            GameConstants.PLAYER_STRENGTH_VALUE = GameConstants.PLAYER_STRENGTH_VALUE + 10;
            if (GameConstants.PLAYER_STRENGTH_VALUE >= 90) {Destroy(buyStrengthLabel.gameObject.transform.parent.gameObject); }
            iTween.ScaleFrom(player_current_strengthValue.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce"));
            iTween.ScaleTo(player_current_strengthValue.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.3f, "ignoretimescale", true, "EaseType", "easeOutBounce",
                "delay", 0.3f));
            player_current_strengthValue.text = "" + GameConstants.PLAYER_STRENGTH_VALUE;
            currentStrength.value = GameConstants.PLAYER_STRENGTH_VALUE / 100f;
            updateCoins();
            GameConstants.setStrength();
            if (nextStrength.value < 0.9f) {
                nextStrength.value = (GameConstants.PLAYER_STRENGTH_VALUE / 100f) + 0.1f;
                buyStrengthLabel.text = "" + itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_STRENGTH_VALUE / 10) + 1];
            }

        } else {
            difference = itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_STRENGTH_VALUE / 10)) + 1] - GameConstants.getCoins();
            insufficientAmountPopUp();
        }
    }


    // alert dialog for insufficient coins
    private void insufficientAmountPopUp() {
        // Reads the shortfall stored by the calling handler, so difference must be set before this
        // method runs.
        GameConstants.neededCoins = difference;
        // The handler is attached to a static event, and each pop-up adds one subscription that
        // AlertDialogConfirmButtonClicked later removes.
        InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
        InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
        AlertDialogManager.enableCloseButton = true;
        // The dialog is loaded from Resources and created as a new object each time a purchase
        // fails.
        Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));


    }
    void AlertDialogConfirmButtonClicked()
    {
        Debug.Log("onclick Event recieved in button listener");
        // Removes one subscription added by insufficientAmountPopUp, so one confirm click is
        // handled per pop-up opened.
        InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;

    }

    // --------------------- Button Listeners  ------------------------------------------


    private void updateCoins() {
        // Asks the header to redraw the coin total after the balance changed through
        // GameConstants.
        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
    }

    /// <summary>
    /// Leaves the gym. The preview player held by SelectEnemyPlayer_Monster.Share is destroyed
    /// first, and the next menu then depends on MenuManager.subState and the loaded scene name.
    /// </summary>
    public void BackButtonClicked() 
    {
        Destroy(SelectEnemyPlayer_Monster.Share.myPlayer.transform.root.gameObject);
        if (MenuManager.subState == MenuManager.MenuState.NONE) {

            // With no sub-state, the versus menu is recreated in place of this menu.
            Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
            Destroy(transform.root.gameObject);
        } else if (Application.loadedLevelName.Equals("Boxing_Match")) {
            // In the Boxing_Match scene this menu is only closed, with no new menu and no state
            // change.
            Destroy(transform.root.gameObject);
        } else {
            MenuManager.state = MenuManager.MenuState.MAIN_MENU;
            Instantiate(Resources.Load("Menus/MainMenu"));
            Destroy(transform.root.gameObject);
        }

        // Re-enables the setting button that Start disabled, on every exit path.
        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().enableSettingButton();
        

        
    }

   
}
