/*
 * Runs a timed boxing tutorial that takes the player through jab, cross, both upper cuts, both
 * hooks and a double punch, one move at a time. Each startFor method sets state, shows the prompt
 * for its move and retypes the instruction label. The matching Performed method checks state,
 * hides that prompt, shows praise and uses Invoke to schedule the next startFor method by name
 * after delayBetweenNextAction seconds. GameConstants.getFightButton() chooses between two layouts
 * throughout: dedicated per-move buttons, or the left and right action buttons plus a widget for
 * the move. After the double punch the chain shows two closing messages, reveals the close button
 * and hides the instruction panel. When the tutorial was entered as a quick tutorial from a map
 * match, that last step also starts the match.
 */
using UnityEngine;

public class TutorialMenuManager : MonoBehaviour
{
    /// <summary>
    /// Label the instructions are typed into; in the fight-button layout Awake replaces it with
    /// ButtonsinstructionLabel, so every later text change goes to whichever label is on screen.
    /// </summary>
    public UILabel instructionLabel;
    /// <summary>
    /// Label used when getFightButton() is true; the per-move buttons from JabButton to
    /// DoubleTapButton belong to that same layout.
    /// </summary>
    public UILabel ButtonsinstructionLabel;

    //---------- BUTTONS ---------
    public GameObject JabButton;
    public GameObject CrossButton;
    public GameObject UpperCutleftButton;
    public GameObject UpperCutRightButton;
    public GameObject HookLeftButton;
    public GameObject HookRightButton;
    public GameObject DoubleTapButton;


    /// <summary>
    /// Steps in the order the tutorial visits them, with FINISHED set once the double punch is
    /// done; each Performed guard compares state against these values.
    /// </summary>
    enum TutorialState
    {
        JAB, CROSS, UPPER_CUT_RIGHT, UPPER_CUT_LEFT, HOOK_RIGHT, HOOK_LEFT,
        DOUBLE_TAP, FINISHED
    }

    /// <summary>
    /// Step in progress; as an enum field it starts as JAB, the first member, before startForJab
    /// assigns it.
    /// </summary>
    private TutorialState state;
    /// <summary>
    /// Widgets for the layout without fight buttons, each shown beside the left or right action
    /// button for its move.
    /// </summary>
    public GameObject crossButton;
    public GameObject leftJabButton;
    public GameObject upperCutRightWidget;
    public GameObject upperCutLeftWidget;
    public GameObject hookRightWidget;
    public GameObject hookLeftWidget;
    public GameObject doubleTapWidget;

    public GameObject closeButton;
    public GameObject leftActionButton;
    public GameObject rightActionButton;
    /// <summary>
    /// Seconds between a performed move and the next prompt, and between the closing messages; the
    /// first prompt instead waits a fixed 6 seconds from Awake.
    /// </summary>
    private int delayBetweenNextAction = 3;


    void Awake()
    {
        // Shows the parent panel of the label for the active layout only; the other panel keeps
        // whatever active state it has in the scene.
        if (GameConstants.getFightButton())
        {
            ButtonsinstructionLabel.transform.parent.gameObject.SetActive(true);
            instructionLabel = ButtonsinstructionLabel;

        }
        else
        {
            instructionLabel.transform.parent.gameObject.SetActive(true);
        }
        // Every move prompt starts hidden, and each startFor method shows only its own.
        crossButton.SetActive(false);
        leftJabButton.SetActive(false);
        upperCutRightWidget.SetActive(false);
        upperCutLeftWidget.SetActive(false);
        hookRightWidget.SetActive(false);
        hookLeftWidget.SetActive(false);
        doubleTapWidget.SetActive(false);
        leftActionButton.SetActive(false);
        rightActionButton.SetActive(false);

        // Invoke looks methods up by name, so renaming any startFor method or any follow-up step
        // breaks the chain without a compile error.
        Invoke("startForJab", 6);

        //LOCALIZATION (ADD)
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);

        //to unlock tutorial item for main menu tutorial complete
        GameConstants.UserPlayed();
        GameConstants.unlockItem("Tutorial");
    }

    void startForJab()
    {
        state = TutorialState.JAB;
        if (GameConstants.getFightButton())
        {
            JabButton.SetActive(true);

        }
        else
        {
            leftActionButton.SetActive(true);

            leftJabButton.SetActive(true);
        }
        instructionLabel.text = "Tap, To Perform Jab!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        // Restarts the typewriter animation so the new prompt is typed from its first character.
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    /// <summary>
    /// Returns without effect while state is FINISHED, UPPER_CUT_LEFT, HOOK_LEFT or DOUBLE_TAP;
    /// otherwise it hides the jab prompt and, after delayBetweenNextAction seconds (3 by default),
    /// startForCross runs.
    /// </summary>
    public void jabPerformed()
    {
        //to avoid extra calling of this function
        if (state == TutorialState.FINISHED || state == TutorialState.UPPER_CUT_LEFT
            || state == TutorialState.HOOK_LEFT || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            JabButton.SetActive(false);

        }
        else
        {
            leftJabButton.SetActive(false);
            leftActionButton.SetActive(false);
            animateLabel();
        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        Invoke("startForCross", delayBetweenNextAction);
    }

    void startForCross()
    {
        state = TutorialState.CROSS;

        if (GameConstants.getFightButton())
        {
            CrossButton.SetActive(true);

        }
        else
        {
            rightActionButton.SetActive(true);

            crossButton.SetActive(true);

        }
        instructionLabel.text = "Tap, To Perform Cross!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    /// <summary>
    /// Follows the jabPerformed pattern for the cross, rejecting FINISHED, UPPER_CUT_RIGHT,
    /// HOOK_RIGHT and DOUBLE_TAP, then queues startForUpperCutLeft.
    /// </summary>
    void crossPerformed()
    {
        if (state == TutorialState.FINISHED || state == TutorialState.UPPER_CUT_RIGHT
            || state == TutorialState.HOOK_RIGHT || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            CrossButton.SetActive(false);

        }
        else
        {
            rightActionButton.SetActive(false);
            crossButton.SetActive(false);

        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        animateLabel();
        Invoke("startForUpperCutLeft", delayBetweenNextAction);
    }

    void startForUpperCutLeft()
    {
        state = TutorialState.UPPER_CUT_LEFT;

        if (GameConstants.getFightButton())
        {
            UpperCutleftButton.SetActive(true);

        }
        else
        {
            leftActionButton.SetActive(true);
            upperCutLeftWidget.SetActive(true);
        }
        instructionLabel.text = "Swipe, To Perform Upper Cut Left!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    void upperCutLeftPerformed()
    {
        // Unlike the jab and cross guards, this one also rejects JAB.
        if (state == TutorialState.FINISHED || state == TutorialState.JAB
            || state == TutorialState.HOOK_LEFT || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            UpperCutleftButton.SetActive(false);

        }
        else
        {
            leftActionButton.SetActive(false);
            upperCutLeftWidget.SetActive(false);

        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        animateLabel();
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        Invoke("startForUpperCutRight", delayBetweenNextAction);
    }

    void startForUpperCutRight()
    {
        state = TutorialState.UPPER_CUT_RIGHT;

        if (GameConstants.getFightButton())
        {
            UpperCutRightButton.SetActive(true);

        }
        else
        {

            rightActionButton.SetActive(true);
            upperCutRightWidget.SetActive(true);

        }
        instructionLabel.text = "Swipe, To Perform Upper Cut Right!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();

    }

    void upperCutRightPerformed()
    {
        // Rejects CROSS among others, so the upper cut right only counts outside the cross step.
        if (state == TutorialState.FINISHED || state == TutorialState.CROSS
             || state == TutorialState.HOOK_RIGHT || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            UpperCutRightButton.SetActive(false);

        }
        else
        {
            rightActionButton.SetActive(false);
            upperCutRightWidget.SetActive(false);

        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        animateLabel();
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        Invoke("startForHookRight", delayBetweenNextAction);
    }

    void startForHookRight()
    {
        state = TutorialState.HOOK_RIGHT;

        if (GameConstants.getFightButton())
        {
            HookRightButton.SetActive(true);

        }
        else
        {

            rightActionButton.SetActive(true);
            hookRightWidget.SetActive(true);

        }
        instructionLabel.text = "Swipe, To Perform Hook Right!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    void hookRightPerformed()
    {
        // Rejects FINISHED, UPPER_CUT_RIGHT, CROSS and DOUBLE_TAP; on success the chain moves to
        // the left hook.
        if (state == TutorialState.FINISHED || state == TutorialState.UPPER_CUT_RIGHT
             || state == TutorialState.CROSS || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            HookRightButton.SetActive(false);

        }
        else
        {
            rightActionButton.SetActive(false);
            hookRightWidget.SetActive(false);


        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        animateLabel();
        Invoke("startForHookLeft", delayBetweenNextAction);
    }

    void startForHookLeft()
    {

        if (GameConstants.getFightButton())
        {
            HookLeftButton.SetActive(true);

        }
        else
        {
            leftActionButton.SetActive(true);
            hookLeftWidget.SetActive(true);
        }
        state = TutorialState.HOOK_LEFT;
        instructionLabel.text = "Swipe, To Perform Hook Left!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    void hookLeftPerformed()
    {
        // Rejects the left-hand steps UPPER_CUT_LEFT and JAB along with FINISHED and DOUBLE_TAP.
        if (state == TutorialState.FINISHED || state == TutorialState.UPPER_CUT_LEFT
            || state == TutorialState.JAB || state == TutorialState.DOUBLE_TAP)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            HookLeftButton.SetActive(false);

        }
        else
        {
            leftActionButton.SetActive(false);
            hookLeftWidget.SetActive(false);

        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        animateLabel();
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        Invoke("startForDoubleTapPunch", delayBetweenNextAction);
    }

    void startForDoubleTapPunch()
    {

        state = TutorialState.DOUBLE_TAP;

        if (GameConstants.getFightButton())
        {
            DoubleTapButton.SetActive(true);

        }
        else
        {
            // In the action-button layout the double punch shows both action buttons together with
            // its widget.
            leftActionButton.SetActive(true);
            rightActionButton.SetActive(true);
            doubleTapWidget.SetActive(true);

        }
        instructionLabel.text = "Double Tap, To Perform Double Punch!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
    }

    void doubleTapPerformed()
    {
        // Every state except DOUBLE_TAP is rejected, so the double punch only counts once its own
        // prompt is up.
        if (state == TutorialState.FINISHED || state == TutorialState.CROSS
            || state == TutorialState.JAB || state == TutorialState.HOOK_LEFT
            || state == TutorialState.HOOK_RIGHT || state == TutorialState.UPPER_CUT_LEFT
            || state == TutorialState.UPPER_CUT_RIGHT)
        {
            return;
        }

        if (GameConstants.getFightButton())
        {
            DoubleTapButton.SetActive(false);

        }
        else
        {
            rightActionButton.SetActive(false);
            leftActionButton.SetActive(false);
            doubleTapWidget.SetActive(false);
        }
        instructionLabel.text = "Great!!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        animateLabel();
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        // Setting FINISHED here makes a repeated double tap, and every other move handler, return
        // early from now on.
        state = TutorialState.FINISHED;
        Invoke("endOfTutorialMessage", delayBetweenNextAction);
    }

    void endOfTutorialMessage()
    {
        instructionLabel.text = "Thats it for NOW !!!";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        // In the fight-button layout nothing is shown again; otherwise both action buttons are
        // shown while the closing messages play.
        if (GameConstants.getFightButton())
        {

        }
        else
        {
            leftActionButton.SetActive(true);
            rightActionButton.SetActive(true);
        }

        Invoke("displayPracticeMessage", delayBetweenNextAction);
    }

    void displayPracticeMessage()
    {
        instructionLabel.text = "Do some practice and get your hands on";
        instructionLabel.GetComponent<UILocalize>().key = instructionLabel.text;
        Localization.LoadAndSelect(Localization.language);
        instructionLabel.GetComponent<TypewriterEffect>().ResetToBeginning();
        // The close button appears only here, after the last message; closeButtonCliced handles
        // its click.
        closeButton.SetActive(true);

        Invoke("distroyInstructionPanel", delayBetweenNextAction);
    }

    void distroyInstructionPanel()
    {
        // Only for a quick tutorial entered from a map match: each enemy stat is a fixed base plus
        // 2.5 per map level. For example, MapLevelNo 4 gives defence 30, stamina 26, strength 28
        // and quickness 24. The HUD is then shown, this object's parent hidden and startGame sent
        // to the object tagged LevelManager.
        if (GameConstants.QuickMatch_Tutorial && GameConstants.mode == GameConstants.GameMode.MAP_MATCH)
        {
            Debug.Log("**************Constants.Quick_Tutorial ");
            GameConstants.ENEMY_DEFENCE_VALUE = 20f + (GameConstants.MapLevelNo * 2.5f);
            GameConstants.ENEMY_STAMINA_VALUE = 16f + (GameConstants.MapLevelNo * 2.5f);
            GameConstants.ENEMY_STRENGTH_VALUE = 18f + (GameConstants.MapLevelNo * 2.5f);
            GameConstants.ENEMY_QUICKNESS_VALUE = 14f + (GameConstants.MapLevelNo * 2.5f);
            LevelManager.instance.HUD.SetActive(true);
            gameObject.transform.parent.gameObject.SetActive(false);
            LevelManager.instance.enemyPlayer.GetComponent<Ai_MonsterScript>().EnableAttack();
            GameObject.FindGameObjectWithTag("LevelManager").SendMessage("startGame");
            GameConstants.loadAllPlayerGymValues();
        }

        // Runs in every case, so the enemy can attack once the panel closes; clearing
        // QuickMatch_Tutorial keeps the branch above from running on a later call.
        LevelManager.instance.enemyPlayer.GetComponent<Ai_MonsterScript>().EnableAttack();
        GameConstants.QuickMatch_Tutorial = false;
        instructionLabel.gameObject.transform.parent.gameObject.SetActive(false);
    }

    void animateLabel()
    {
    }


    public void closeButtonCliced()
    {
        // A tutorial launched from the main menu is forced to QUICK_MATCH, so it always takes the
        // else branch below.
        if (GameConstants.MainMenuTutorialCheck)
        {
            GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
        }
        if (GameConstants.mode == GameConstants.GameMode.MAP_MATCH)
        {
            // For a map match, the menu state is set to MAP_MENU before the main menu scene loads;
            // the Tutorial item was already unlocked in Awake.
            MenuManager.state = MenuManager.MenuState.MAP_MENU;
            Debug.Log("///////////////////////////GameConstants.mode" + GameConstants.mode);
            ControllerScript.LoadMainMenuScene();
        }
        else
        {
            // Destroys the whole hierarchy this menu belongs to and unlocks Tutorial again before
            // returning to the main menu.
            Destroy(transform.root.gameObject);
            GameConstants.unlockItem("Tutorial");
            ControllerScript.LoadMainMenuScene();
        }
    }

    public void settingButtonCliced()
    {
        // Loads the settings prefab from Resources and instantiates it over the tutorial.
        Instantiate(Resources.Load("SubMenus/SettingsMenu"));
    }
}
