/*
 * Handles the player fighter's combat input and turns attacks into damage on the enemy. Update
 * branches on the static playerCurrentState, which Monster_Movement also writes. Warm-up, round
 * and rest states only drive MonsterplayerAnimation, while offensive and defensive poll keys under
 * a cooldown. Keys and CallAttack send "Attack" with SendMessage, which runs both this class's
 * Attack (damage and stamina) and MonsterplayerAnimation.Attack (animation).
 * initiatePlayerReaction rolls whether the enemy blocks or takes the hit.
 */
using UnityEngine;

public class player_MonsterCombat : MonoBehaviour {

	private MonsterplayerAnimation playerAnimationScript;
	
    public enum playerState { offensive, defensive, breathing, idle, WARM_UP, ROUND_BREAK ,ROUND_VICTORY,ROUND_DEFEAT }
    /// <summary>
    /// Static, so every instance shares it and it keeps its value across scenes. It starts as
    /// offensive, the first enum value.
    /// </summary>
    public static playerState playerCurrentState;
    public float damageJab;
    public float damageCross;
    public float damageUpperLeft;
    public float damageUpperRight;
    public float damageSwipeHook;
	public float damageDoublePunch;
    public float attackRatio;
    private float timeForNextAttack;
    private bool isDead;
    private float damageCaused;
    public int staminaLooseOnJabs = 15;
    public int staminaLooseOnUpperCuts = 30;
    public int staminaLooseOnSwipeHook = 10;
	public int staminaLooseOnDoublePunch = 20;
	private GameObject enemy;
	private GameObject blood;
	private GameObject enemyPlayer;
    private player_MonsterStatus playerStatusScript;
    private float dist;
	public bool canAct = true;

    public void Start() {
        playerStatusScript = transform.GetComponent<player_MonsterStatus>();
		 
		enemyPlayer = GameObject.FindGameObjectWithTag("OponentTeam");
        enemy = playerStatusScript.enemy;
		playerAnimationScript = transform.GetComponent<MonsterplayerAnimation>();
    }

    public void Update() {
        if (playerCurrentState == playerState.WARM_UP)
        {
            playerAnimationScript.playWarmUpAnimation();
        }
         else if (playerCurrentState == playerState.ROUND_BREAK)
        {
           
			playerAnimationScript.playRoundBreakAnimation();
        }
         else if (playerCurrentState == playerState.ROUND_VICTORY)
         {
			 playerAnimationScript.playRoundVictoryAnimation();
         }
         else if(playerCurrentState == playerState.ROUND_DEFEAT)
         {
         playerAnimationScript.playRoundDefeatAnimation();
         }
        else if (playerCurrentState == playerState.breathing)
        {
            playerAnimationScript.walking = false;
        }
		else if(playerCurrentState == playerState.idle){
			playerAnimationScript.walking = false;
			playerAnimationScript.resetAnimation();
		}
        else if (!isDead)
        {

            if (MonsterplayerAnimation.isCovered)
            {
                playerAnimationScript.playIdleAnimation();
            }


            // Attack sets the timer to attackRatio; it counts down here and blocks keys until it
            // falls below zero. With attackRatio 0.5 at 60 fps, that is about 30 frames.
            if (timeForNextAttack > 0) {
                timeForNextAttack -= Time.deltaTime;
                 canAct = false;
            }

            if (timeForNextAttack < 0) {
                timeForNextAttack = 0;
                canAct = true;
            }


            // GetKeyDown fires once per press: A jab, S cross, Q left uppercut, W right uppercut.
            if (Input.GetKeyDown(KeyCode.A)&& canAct) {
                    gameObject.SendMessage("Attack", "jab");
            }

            if (Input.GetKeyDown(KeyCode.S) && canAct) {
                    gameObject.SendMessage("Attack", "cross");
            }

            if (Input.GetKeyDown(KeyCode.Q) && canAct) {
                    gameObject.SendMessage("Attack", "uppercutleft");
        }

            if (Input.GetKeyDown(KeyCode.W) && canAct) {
                    gameObject.SendMessage("Attack", "uppercutright");
        }

            // Holding E sends "Covered" on every frame, with no cooldown.
            if (Input.GetKey(KeyCode.E)) {
					gameObject.SendMessage("Covered");

			}
        }
    }

    public void CallAttack(string attackType) {
        // The state and camera change only when the enemy is not breathing, but the attack is
        // always sent.
        if (Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing)
        {
			LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
            playerCurrentState = playerState.offensive;

        }
        gameObject.SendMessage("Attack", attackType);
    }
	
	public void CallDefense(string defenseType)
	{
		LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
		playerCurrentState = playerState.defensive;
		// Calls the animation directly rather than by message, so that component must be on this
		// object.
		gameObject.GetComponent<MonsterplayerAnimation>().Defended(defenseType);

    }

    public void Attack(string attackType) {
        // The cooldown and a base 5 stamina cost apply to every call, even a blocked or unknown
        // attack. When playerStatusScript is null, it is looked up by the "MyPlayer" tag and the
        // base cost is skipped this time.
        enemy.GetComponent<Ai_MonsterScript>().hit = false;
        timeForNextAttack = attackRatio;

        if (playerStatusScript)
            StartCoroutine(playerStatusScript.LoseStamina(5.0f));
        else {
            Debug.Log("playerStatusScript in NULL, Find it using tag");
            playerStatusScript = GameObject.FindGameObjectWithTag("MyPlayer").GetComponent<player_MonsterStatus>();
            enemy = playerStatusScript.enemy;

            if (playerStatusScript)
                Debug.Log("playerStatusScript instantiated");
            else
                Debug.Log("playerStatusScript still NULLLL....");
        }

        if (enemy) {
            dist = Vector3.Distance(transform.position, enemy.transform.position);

        }

        // Every branch is skipped while the enemy is breathing, so no damage or per-type stamina
        // cost follows. AddHit still runs.
        if (attackType == "jab" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
            // Damage scales with current stamina: stamina 80 and damageJab 10 give 8 before the
            // strength factor. Cross uses the jab stamina cost, both hooks share damageSwipeHook,
            // and a combo doubles the double_punch damage and cost.
            damageCaused = (playerStatusScript.stamina*damageJab)/100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnJabs));
        }

        if (attackType == "cross" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
			damageCaused = (playerStatusScript.stamina*damageCross)/100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnJabs));
        }

        if (attackType == "uppercutleft" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
            damageCaused = (playerStatusScript.stamina * damageUpperLeft) / 100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnUpperCuts));
        }

        if (attackType == "uppercutright" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
            damageCaused = (playerStatusScript.stamina*damageUpperRight)/100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnUpperCuts));
        }

        if (attackType == "hook_left" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
			damageCaused = (playerStatusScript.stamina*damageSwipeHook)/100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnSwipeHook));
        }
        if (attackType == "hook_Right" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
			damageCaused = (playerStatusScript.stamina*damageSwipeHook)/100;
            initiatePlayerReaction(damageCaused, attackType);
            StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnSwipeHook));
        }

		if (attackType == "double_punch" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
			damageCaused = (playerStatusScript.stamina*damageDoublePunch)/100;
			initiatePlayerReaction(damageCaused, attackType);
			StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnDoublePunch));
		}

		if (attackType == "Combo_Punch" && Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) {
			damageCaused = (playerStatusScript.stamina*(damageDoublePunch*2))/100;
			initiatePlayerReaction(damageCaused, attackType);
			StartCoroutine(playerStatusScript.LoseStamina(staminaLooseOnDoublePunch*2));
		}

        // Counted for every call, whether it was blocked or skipped.
        LevelManager.instance.AddHit("player");

    }

    public void initiatePlayerReaction(float damageCaused, string attackType) {

        // The roll is 30–119, since the int upper bound is exclusive. With ENEMY_DEFENCE_VALUE 70,
        // rolls 30–59 block, which is 30 out of 90, or one in three. Combo_Punch is never blocked.
        int randomValue = UnityEngine.Random.Range(30, 120);

        if (randomValue < GameConstants.ENEMY_DEFENCE_VALUE - 10f && attackType != "Combo_Punch") {
            enemy.SendMessage("Block", attackType);
            LevelManager.instance.cameraSlowMotionEffectForEvent(attackType, true, true);
        } else if (enemy.GetComponent<Ai_MonsterScript>().restTime == 0) {
			// With PLAYER_STRENGTH_VALUE 100 the factor is 1, so 8 becomes 12 after the 1.5 boost.
			damageCaused = damageCaused*(GameConstants.PLAYER_STRENGTH_VALUE/100)*1.5f;
            enemy.SendMessage("LoseLife", damageCaused);
        enemy.SendMessage("Impact", attackType);
        } else
            Debug.Log("No dame done");

    }

    public void Dead() { isDead = true; }
    /// <summary>
    /// Being hit restarts the attack cooldown, which delays the next key attack.
    /// </summary>
    public void Impact() { timeForNextAttack = attackRatio; }
}
