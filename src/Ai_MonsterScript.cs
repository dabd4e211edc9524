/*
 * Drives the enemy boxer in a Unity fight scene. Each frame Update either plays a round-phase
 * animation or runs the fight loop: regenerate stamina, turn toward the player and call
 * MakeDecisions, which runs three countdowns (state, cover action, attack) and may call Attack.
 * The chosen state then moves the enemy, and each movement sends the mirrored state message to the
 * player object. Breathing runs Takebreath and then FightAgain over several seconds. Attack and
 * initiatePlayerReaction decide the player's damage, while LoseLife applies the player's hits to
 * the shared GameConstants.enemyLife and can lead through Dead to the KO.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class Ai_MonsterScript : MonoBehaviour
{
	//game objective variables
	public GameObject player;
	public GameObject breathingTabLabel;
	
	private float playerEnemyGap;				//players gap
	
	private Vector3 attackPosition;
	private Vector3 defensePosition;
	private Vector3 restPosition;
	/// <summary>
	/// Seconds spent in the current rest, added to each frame by Takebreath and reset to 0 only in
	/// FightAgain; MakeDecisions allows an attack only while it is exactly 0.
	/// </summary>
	public float restTime;
	
	private bool isResting;
	/// <summary>
	/// Number of rests already taken. MakeDecisions compares it with the current round and with
	/// breathingLimit before it may choose breathing.
	/// </summary>
	private int breathingTab;
	/// <summary>
	/// Set only in Attack from the attack cooldown, so it stays 0 and blocks breathing until the
	/// first attack has happened.
	/// </summary>
	private int breathingLimit;
	private int totalCombo;
	//game objective variables	
	int RandomTaunt ;
	private string randomTauntAnimation;
	//Enemy current state tells about the current action of enemy
	public static enemyState enemyCurrentState;

	/// <summary>
	/// The shared enemyCurrentState field is static, so every instance and other scripts see one
	/// value. Update only plays animations for the four round-phase values, and MakeDecisions
	/// writes the other four.
	/// </summary>
	public enum enemyState
	{
		offensive,
		defensive,
		breathing,
		idle,
		WARM_UP,
		ROUND_BREAK,
		ROUND_VICTORY,
		ROUND_DEFEAT,
	}
	
	//Enemy Stats
	public float life = 100f;
	public float stamina = 100f;
	public float movSpeed = 1.5f;
	public float rotSpeed = 5f;
	/// <summary>
	/// Stamina points regained per second in RegenerateStamina.
	/// </summary>
	public int staminaRecuperationFactor;

	/// <summary>
	/// Base stamina costs of each punch type; LoseStamina scales them down by
	/// GameConstants.ENEMY_STAMINA_VALUE before subtracting.
	/// </summary>
	public int staminaLooseOnJabs = 15;
	public int staminaLooseOnUpperCuts = 30;
	public int staminaLooseOnSwipeHook = 10;
	public int staminaLooseOnDoublePunch = 20;
	/// <summary>
	/// Cleared for 3 seconds by LoseStamina when stamina drops below zero.
	/// </summary>
	private bool canRegenerateStamina = true;

	private Monster_AiAnimation iaAnimationScript;

	/// <summary>
	/// These values are percentages of the current stamina, so stamina 80 with damageJab 10 deals a
	/// base of 8.
	/// </summary>
	public float damageJab;
	public float damageCross;
	public float damageUpperLeft;			//LeftupperCut
	public float damageUpperRight;			//right upper cut
	public float damageSwipeHook;			//Swiphook
	public float damageDoublePunch = 25;	//Double punch
	
	//chance of the npc attack
	public float attackRatio;
	
	//time between two attacks
	public float timeForNextAttack;
	/// <summary>
	/// Cleared by Awake's disableAttack. If timeForNextAttack starts at 0, MakeDecisions neither
	/// sets nor clears this flag, so it stays false until EnableAttack arrives or a positive
	/// cooldown counts past zero.
	/// </summary>
	private bool canAttack = true;			
	
	/// <summary>
	/// Seconds a chosen state is held; defensive is held for half of this.
	/// </summary>
	public float changeStateRatio;
	private float timeForNextState;
	private bool canChangeState = true;
	
	/// <summary>
	/// Delay before the next cover roll after an attack, replacing any cover timer still running.
	/// </summary>
	public float actionRatio;
	private float timeForNextAction;
	private bool canChangeAction = true;

	/// <summary>
	/// An attack is possible only while this is true. LoseLife clears it for one second, and a 10%
	/// cover roll clears it too.
	/// </summary>
	public bool hit;
	private string hitType;					//hittype
	private bool isDead;
	private bool isVictory;
	private float damageCaused;
	//npc move direction
	private Vector3 moveDirection = Vector3.zero;	//npcmoveDirection
	//character contoller
	private CharacterController controller;
 	//npc rotation
	private Quaternion rotInitial;			
	private Monster_AiAnimation aiAnimation;	//enemyanimation
	
	//npc is covered OR not
	public bool isCovered;
	//distance reamining between npc and player
	private float distOponente;
	
	/// <summary>
	/// LoseLife swaps this material's texture between wound levels 0 to 3 as life falls.
	/// </summary>
	public Material woundMaterial;
	private bool isWarmedUp;


	void Start()
	{		
		// Overrides any player assigned in the Inspector with the one LevelManager holds.
		player = LevelManager.instance.player;
		restTime = 0f;
		breathingTab = 0;	
		//Show warning in console window when user has not assigned Character to this script in the Inspector window
		if (!player) {
			print ("WARNING: You must set one enemy (the player character) for this script in the Inspector View!");
		}

		iaAnimationScript = transform.GetComponent<Monster_AiAnimation> ();
		//Assign enemy stamina and life in game constants which will be shared with other scripts.
		GameConstants.enemyStamina = stamina;	//enemystamina
		// Resets shared life to 100 whatever the life field holds; the rest of the code reads
		// GameConstants.enemyLife, not the life field.
		GameConstants.enemyLife = 100;			//enemylife
		
		//Assign some vectors for rest,attack and defense
		restPosition = new Vector3 (1.01f, -0.22f, 5.0f);		//restposition
		attackPosition = new Vector3 (0.69f, -0.22f, 1.0f);		//attackposition
		defensePosition = new Vector3 (0.76f, -0.22f, 1.5f);	//defensiveposition
	}
	
	
	/// <summary>
	/// SendMessage reaches disableAttack on this component and on any other component of the object
	/// with that method.
	/// </summary>
	void Awake()
	{
		gameObject.SendMessage ("disableAttack");
	}


	public void disableAttack()
	{
		canAttack = false;

	}

	public void EnableAttack()
	{
		canAttack = true;

	}

	public void Update()
	{
		distOponente = Vector3.Distance (transform.position, player.transform.position);	//gap

		// The round-phase states are checked first, so while one of them is set, no death,
		// stamina, decision or movement logic runs.
		if (enemyCurrentState == enemyState.WARM_UP)	//warmup
		{
			iaAnimationScript.playWarmUpAnimation();	//warmup
		}
		
		else if(enemyCurrentState == enemyState.ROUND_BREAK)	//break
		{
			iaAnimationScript.playRoundBreakAnimation();
		}
		
		else if(enemyCurrentState == enemyState.ROUND_VICTORY)	//vicytory
		{
			iaAnimationScript.playRoundVictoryAnimation();	//roundsvictory
		}
		
		else if(enemyCurrentState == enemyState.ROUND_DEFEAT)	//loser
		{
			iaAnimationScript.playRoundDefeatAnimation();
		}

		else
		{
			// After death the component disables itself, so Update stops running entirely.
			if (isDead) 							//Check EnemyDeath
			{
				iaAnimationScript.playDeathAnimation ();
				this.enabled = false;
			}
			else
			{
			// Returning here also skips the playerEnemyGap update at the end.
			if (isVictory) 
		{							//Check VictoryState
				return;
			}
			
			RegenerateStamina ();
			if(player)
			{
				//rotate to look at the player
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(player.transform.position - transform.position), rotSpeed * Time.deltaTime);
			}
			//make decisions
			MakeDecisions ();	//decide

			// Takebreath sets isResting, so once breathing starts, each following frame comes to
			// the rest branch below, whatever state is set, until FightAgain clears it.
			if (!isResting) 
			{
				switch (enemyCurrentState) 
				{
				case enemyState.idle:
					iaAnimationScript.resetAnimation();
					break;
				
				case enemyState.offensive:				//offensive
					Offensive ();	
					break;
				
				case enemyState.defensive: 				//defensive
					Defensive ();
					break;
		
				case enemyState.breathing: 				//Take Breathing
					// Allows the taunt exchange during the first part of the rest; FightAgain
					// clears it again.
					LevelManager.instance.canTaunt=true;
					Takebreath ();
					break;				
				}		
				
			} 
			else {
				Takebreath ();						//Take Breathing
				// During the first 1.5 seconds of a rest, while not yet at restPosition, the enemy
				// idles and, if taunts are allowed, taunts and makes the player taunt too.
				if (restTime < 1.5f && transform.position != restPosition && LevelManager.cameraState != LevelManager.GameCameraState.ENEMY_DEATH) {
					iaAnimationScript.playIdleAnimation ();			//Play Idle Animation
				if(LevelManager.instance.canTaunt)
					{ 

							iaAnimationScript.tauntAnimation();		//Play Taunt Animation
							player.SendMessage("tauntAnimation");	//Player
					}
					iaAnimationScript.playIdleAnimation ();			//Play Idle Animation
			
				}			
			else 
				{
				// When the camera is in neither death state, both checks pass and idle is
				// requested twice.
				if (LevelManager.cameraState != LevelManager.GameCameraState.ENEMY_DEATH) 		//Check cameraStateEnemy
					{

						
						iaAnimationScript.playIdleAnimation ();		//Play Idle Animation
					}
					
				if (LevelManager.cameraState != LevelManager.GameCameraState.OWN_DEATH) 		//Check cameraStateOwn
					{
											
						iaAnimationScript.playIdleAnimation ();		//Play Idle Animation
					}
				}

			}
			}

		} 
		// Holds the same distance as distOponente, measured again after this frame's movement.
		playerEnemyGap = Vector3.Distance (transform.position, player.transform.position);						//PlayerGap
	}
	/// <summary>
	/// Each of the three timers follows one pattern: a positive value counts down and blocks its
	/// action, and once it falls below zero it is reset to 0 and unblocks. A value of exactly 0
	/// leaves the flag as it was. For example, 0.01 left with a 0.016 frame gives -0.006, which
	/// resets to 0 and allows a change in that same frame.
	/// </summary>
	public void MakeDecisions ()
	{
		if (timeForNextState > 0) 
		{				//Check For Next State
			timeForNextState -= Time.deltaTime;
			canChangeState = false;
		}
		
		if (timeForNextState < 0) {
			timeForNextState = 0f;
			canChangeState = true;
		}
		
		if (canChangeState)		//change Enemy State
		{
			int myChangedState;
			
			// The integer Random.Range excludes its upper bound, so this yields 1 to
			// totalEnemyStates-1. A roll not handled below, or a failed breathing check, adds no
			// time, so a new roll comes next frame.
			myChangedState = UnityEngine.Random.Range(1,GameConstants.totalEnemyStates);				//chooseEnemyState
			
			//idle randomly going
			if(myChangedState==1)					
			{
				enemyCurrentState = enemyState.idle;				//*Idle* State
				iaAnimationScript.walking = false;
				timeForNextState += changeStateRatio;				//statechangesRatio
			}
			
			//defensive and going backward
			if(myChangedState==2)					
			{
				enemyCurrentState = enemyState.defensive;			//*defensive*State
				iaAnimationScript.walking = true;
				timeForNextState += changeStateRatio/2f;			//statechangesRatio
			}
			
			//offensive but going forward
			if(myChangedState==3)					
			{
				enemyCurrentState = enemyState.offensive;			//*Agrressive* State
				iaAnimationScript.walking = true;					//walkStateTrue
				timeForNextState += changeStateRatio;				//statechangesRatio

			}
			
			//breathing
			if(myChangedState==4)
			{
				// Breathing needs fewer rests than the current round number, fewer than
				// breathingLimit, and the level clock between 40 and 50 seconds inclusive. Round 2
				// with one rest taken, limit 2 and second 45 qualifies.
				if ((breathingTab < GameConstants.currentRound) &&
					(breathingTab < breathingLimit) && (LevelManager.instance.currentSecond <= 50 && LevelManager.instance.currentSecond >= 40)) 
				{ // rest depends on difficult level
				
					enemyCurrentState = enemyState.breathing;
					iaAnimationScript.walking = true;
					timeForNextState += changeStateRatio;			//changeState Ratio
				} 
			}
		}
		
		if (timeForNextAction > 0) {
			timeForNextAction -= Time.deltaTime;
			canChangeAction = false;
		}
		
		if (timeForNextAction < 0) {
			timeForNextAction = 0;
			canChangeAction = true;		
		}
		
		#region change cover/uncover action
		if(canChangeAction)
		{
			// Range(1,11) yields 1 to 10. Rolls 1–7 (70%) uncover with hit allowed and no delay,
			// so the roll repeats next frame. Rolls 8–9 (20%) cover for one second, and a roll of
			// 10 uncovers with hit blocked for one second.
			int myRandomAction = UnityEngine.Random.Range(1,11);
			if(myRandomAction<8)
			{		
				#region Uncovered State                                      NPC is uncovered
				hit=true;
				gameObject.SendMessage("Uncovered");
				isCovered = false;
				#endregion
				
			}
			
			else if(myRandomAction<10)
			{

				#region Covered State
				gameObject.SendMessage("Covered");			//Covered
				isCovered = true;
				timeForNextAction = 1;
				#endregion

			}
			else
			{			
				#region Uncovered State
				hit=false;									//NotHit
				gameObject.SendMessage("Uncovered");		//UncoverNPC
				isCovered = false;
				timeForNextAction = 1;						//timegap
				#endregion

			}
		}

		#endregion
		
		if(timeForNextAttack>0)
			{
			timeForNextAttack -= Time.deltaTime;
			canAttack=false;									//noAttack
			}
		
		if(timeForNextAttack<0)
			{
			timeForNextAttack = 0f;
			canAttack=true;										//yesAttack
			}
		
		// An attack needs all of these: a hit allowed, the cooldown over, the player within 2.5
		// units, no rest in progress (restTime exactly 0), the player not on the offensive, and
		// no combo running.
		if(hit  && canAttack && (distOponente<2.5f)  && restTime==0  && player_MonsterCombat.playerCurrentState != player_MonsterCombat.playerState.offensive && !GameConstants.ComboCheck)			
		{

			Attack();
			// The cover countdown is replaced so the enemy does not reroll cover right after
			// throwing.
			timeForNextAction = actionRatio;
			
		
		}
	}

	public void Covered()
	{
		isCovered = true;
	}

	public void Uncovered()
	{
		isCovered = false;
	}
	
	/// <summary>
	/// Fetches the CharacterController on every call and walks forward at 0.4 × movSpeed units per
	/// second, about 0.6 with the default 1.5.
	/// </summary>
	public void Offensive()
	{
		controller = GetComponent<CharacterController> ();
		#region movePointer
		moveDirection = new Vector3 (0, 0, 0.4f);					//veclocity
		moveDirection = transform.TransformDirection (moveDirection);	//directs
		moveDirection *= movSpeed;			//speedmultiplier
		controller.Move (moveDirection * Time.deltaTime);			//moCommand
		#endregion
		#region playerSend
		// The player is told the mirrored state, so an advancing enemy puts the player on the
		// defensive.
		player.SendMessage ("Defensive");
		#endregion
	}

	
	/// <summary>
	/// Walks backward at 0.8 × movSpeed, about 1.2 units per second with the default speed, and
	/// sends the player the mirrored Offensive message.
	/// </summary>
	public void Defensive()
	{
		controller = GetComponent<CharacterController> ();
		#region movePointer
		moveDirection = new Vector3 (0, 0, -0.8f);			//veclocity
		moveDirection = transform.TransformDirection (moveDirection);	//directs
		moveDirection *= movSpeed;		//SpeedTimes
		controller.Move (moveDirection * Time.deltaTime);	//moCommand
		#endregion
		#region playerSend
		// If player is null, it is fetched again from LevelManager before the message is sent.
		if (player) 							//playerSet
			{
				player.SendMessage("Offensive");
			}
			
			else 
			{
				player = LevelManager.instance.player;
				player.SendMessage ("Offensive");
			}
		#endregion
	}
	
	
	/// <summary>
	/// Called every frame while resting. For the first 3 seconds the enemy glides toward
	/// restPosition under the far camera, and after that it hands each frame to FightAgain.
	/// </summary>
	public void Takebreath()
	{
		restTime += Time.deltaTime;
		isResting = true;
		#region accminitarget
		if (restTime <= 3f) 		//checkTimeInterval	
			{
				LevelManager.cameraState = LevelManager.GameCameraState.FAR_FOCUS;		//camerafocus
				// Lerp with a deltaTime fraction closes only part of the gap each frame, so the
				// approach slows and never lands exactly.
				transform.position = Vector3.Lerp (transform.position, restPosition, Time.deltaTime);
			}
			
			else 
			{
				FightAgain ();					//Fight

			}
		#endregion

	}
	
	/// <summary>
	/// Runs every frame from 3 seconds into the rest, moving toward defensePosition and sending
	/// FightAgain to the player each time.
	/// </summary>
	public void FightAgain()
	{
		transform.position = Vector3.Lerp (transform.position, defensePosition, Time.deltaTime);	//moveLocation
		#region camerafocus
		LevelManager.cameraState = LevelManager.GameCameraState.NEAR_FOCUS;
		player.SendMessage ("FightAgain");
		#endregion
		#region checkUpporleft and OffensiveState
		// The rest ends only after 5 seconds, and only while the rest count is below the current
		// round.
		if (restTime > 5 && breathingTab < GameConstants.currentRound)				//checktime
		{		
			breathingTab++;
			
			LevelManager.instance.canTaunt=false;
			
			enemyCurrentState = enemyState.offensive;
			
			restTime =0;
			isResting = false;
			// Called for a single frame: one step back and an Offensive message to the player.
			Defensive();						//switchdefensive
		
		}
		#endregion
	}
	
	
	public void Attack()
	{
		//Randome Action for #Animation
			
			int enemyRandomAction = UnityEngine.Random.Range(1, 8);
			
			#region #animationCasing
			// Range(1,8) yields 1 to 7, and each value maps to one of the seven punch names below.
			if(enemyRandomAction ==1)
			{
			hitType = "jab";
			}
			
			if(enemyRandomAction ==2)
			{
			hitType = "cross";	
			}
			
			if(enemyRandomAction ==3)
			{
			hitType = "uppercutleft";	
			}
			
			if(enemyRandomAction ==4)
			{
			hitType = "uppercutright";	
			}
			
			if(enemyRandomAction ==5)
			{
			hitType = "hook_left";	
			}
			
			if(enemyRandomAction ==6)
			{
			hitType = "double_punch";	
			}
			
			if(enemyRandomAction ==7)
			{
			hitType = "hook_Right";	
			}
			#endregion
			iaAnimationScript.Hit(hitType);
			
			#region Camera position
			LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;		//OwnPosition
			#endregion												
		
			#region Difficulty handling
			
			#region General
			// When Attack runs from MakeDecisions, the attack timer is 0, so this sum is the full
			// cooldown; higher quickness means shorter gaps.
			timeForNextAttack += ((100 - GameConstants.ENEMY_QUICKNESS_VALUE)/100)*6;
			
			// A cooldown of 2 to under 4 seconds allows two rests and under 2 seconds allows one;
			// 4 or more leaves the previous limit.
			if(timeForNextAttack >= 2 && timeForNextAttack < 4)
			{
				breathingLimit = 2;
			}
			if(timeForNextAttack >= 0 && timeForNextAttack < 2)
			{
				breathingLimit = 1;
			}
			// A flat cost of 5 for every attack, charged on top of the punch's own cost below.
			StartCoroutine(LoseStamina(5));							//ReduceAmount	
			
			#endregion	
			
			#region Can Attack!
			// While breathing, the animation, camera, cooldown and hit count still happen, but no
			// damage is dealt and no per-punch stamina is spent.
			if(enemyCurrentState != enemyState.breathing){				//Check npcState not breathing
			//ALL Combat Logic will be written here
				
				if(hitType=="jab") 													//Check npcJab
				{	
					// Damage shrinks with fatigue: stamina 60 with damageJab 10 sends 6 to the
					// reaction step.
					damageCaused = stamina * damageJab/100;
					initiatePlayerReaction(damageCaused, hitType);					
					StartCoroutine(LoseStamina(staminaLooseOnJabs));
				}
			
				if(hitType=="cross") 												//Check npcCross
				{
					damageCaused = stamina * damageCross/100;
		
					initiatePlayerReaction(damageCaused, hitType);
					// The cross uses the jab's stamina cost.
					StartCoroutine(LoseStamina(staminaLooseOnJabs));
				}
				
				if(hitType=="uppercutleft") 										//LeftUpperCutCheck
				{
					damageCaused = stamina * damageUpperLeft/100;
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnUpperCuts));
				}
			
				if(hitType=="uppercutright") 										//RightUppercutCheck
				{
					damageCaused = stamina * damageUpperRight/100;
		
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnUpperCuts));
				}
				
				if(hitType=="hook_left") 										//hook_leftcheck
				{
					damageCaused = stamina * damageSwipeHook/100;
		
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnSwipeHook));
				}
			
				if(hitType=="hook_Right") 									//checkRighthook
				{
					damageCaused = stamina * damageSwipeHook/100;
		
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnSwipeHook));
				}
			
				
				if(hitType=="double_punch")
				{
					damageCaused = stamina * damageDoublePunch/100;
		
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnDoublePunch));
				}
				
				
				if(hitType=="Combo_Punch")									//ComboAttack
				{
					
					damageCaused = stamina * damageDoublePunch*2/100;
				
					initiatePlayerReaction(damageCaused, hitType);
					StartCoroutine(LoseStamina(staminaLooseOnDoublePunch));
				}
			}
				#endregion

			
			#endregion
			// Counted for every attack, whether blocked or not.
			LevelManager.instance.AddHit ("enemy");
		}		
		
		#region ___________INITIATE PLAYER REACTION_______________
		/// <summary>
		/// Decides how the player takes a punch: blocked, taken uncovered, or taken while covered.
		/// </summary>
		public void initiatePlayerReaction(float damageCaused, string hitType)		
		{
			#region isBlock and Defend
			
			// Yields 0 to 99.
			int playerDefendOrNot = UnityEngine.Random.Range(0,100); 				//chooseDefend
			
			
			#region #Block							//HitDefended
			
			// The && binds tighter than ||, so a player farther than 2.5 units always blocks.
			// Otherwise a block needs a roll below PLAYER_DEFENCE_VALUE − 10 and a punch other
			// than Combo_Punch; with defence 60, rolls 0–49 block.
			if(playerDefendOrNot < ((GameConstants.PLAYER_DEFENCE_VALUE) - 10) && hitType != "Combo_Punch" || distOponente > 2.5f)
			{
				player.SendMessage("Block",hitType);
				LevelManager.instance.cameraSlowMotionEffectForEvent(hitType,true,false);
			}
			
			#endregion
			
			#region #Protecting
			
			else if(!MonsterplayerAnimation.isCovered)							//NotIsProtected
			{
				// An uncovered player takes damage × strength/100 × 1.5: a base of 6 at strength
				// 100 deals 9, while the covered branch below deals 1.2.
				damageCaused = (damageCaused*(GameConstants.ENEMY_STRENGTH_VALUE/100))*1.5f;
				player.SendMessage("Damage",damageCaused);	//general
				player.SendMessage ("Impact",hitType);
				
			}
			else
			{
				
				MonsterplayerAnimation.totalPunchDefended++;
				Debug.Log("Total Punch Defended while covered: "+ MonsterplayerAnimation.totalPunchDefended);
				
				damageCaused = (damageCaused*(GameConstants.ENEMY_STRENGTH_VALUE/100))*0.2f;
				player.SendMessage("Damage",damageCaused);
				

			}
			#endregion
			
			#endregion
				
		}
		#endregion


		/// <summary>
		/// Sets Unity's global time scale back to 1, which also restores the rate of every
		/// deltaTime-driven timer in this class.
		/// </summary>
		public void resumeNormalSpeed()
		{
			Time.timeScale = 1f;
		}
	
	#region damage and stamina loss Enemy
	
	
	/// <summary>
	/// Applies a hit from the player to the shared enemy life, updates the wound texture, and
	/// starts death when life reaches 0.
	/// </summary>
	public void LoseLife(float amount)
	{
		hit = false;
		#region IsProtected
		// While hit is false MakeDecisions cannot attack, so a struck enemy cannot counter for one
		// second.
		Invoke("enableHit",1f);					//enableActionDelay
		
		float playerDamageCaused = 0;			//setValue
		#endregion
		
		#region Block percent
		if (isCovered) 							//isProtected check NPC
			{		
				
				// Covering cuts damage to a fifth, so 20 becomes 4, and only uncovered hits count
				// as successful for the player.
				playerDamageCaused = amount /5;
			} 
			else
			{
				playerDamageCaused = amount;	//Caused Damage OutPut
				LevelManager.instance.AddSuccessfulHit ("player");
			}
		#endregion
		
		GameConstants.enemyLife -= playerDamageCaused;	//takeHealth

		// The thresholds are below 20 for level 3, below 50 for level 2 and below 75 for level 1,
		// with level 0 otherwise; the name check avoids reloading a texture that is already set.
		if (GameConstants.enemyLife < 20) 
		{
		
			if (woundMaterial.mainTexture.name != "WoundLevel_3") 
			{	//levelThree
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_3") as Texture2D;
			}
		}
		else if(GameConstants.enemyLife < 50)
		{
			if (woundMaterial.mainTexture.name  != "WoundLevel_2") {		//leveltwo
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_2") as Texture2D;
			}
		}
		else if(GameConstants.enemyLife < 75)
		{
			if (woundMaterial.mainTexture.name  != "WoundLevel_1") {		//levelOne
				woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_1") as Texture2D;
			}
		} 
		else if (woundMaterial.mainTexture.name != "WoundLevel_0") //woundlevels
		{						
			woundMaterial.mainTexture = Resources.Load("Textures/Wounds/WoundLevel_0") as Texture2D;
		}

		// Life is clamped to 0 and isDead is set. Update then plays the death animation and
		// disables itself, unless a round-phase state is active.
		if (GameConstants.enemyLife <= 0)
		{
		
			GameConstants.enemyLife = 0;
			isDead = true;
			// Keeps x and z and sets the height to 0.05.
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,0.05f,gameObject.transform.position.z);
			this.gameObject.SendMessage("Dead");
		
		}
	}
	
	
	public void enableHit()
	{
		hit =true;
	}
	
	/// <summary>
	/// Starts LevelManager's KO coroutine and switches the camera 0.7 seconds later.
	/// </summary>
	public void Dead()
	{
		isDead = true;
		
		StartCoroutine(LevelManager.instance.KO("enemy"));
		
		#region camerafocus
		Invoke("changeCameraStateForDeath",.7f);
		#endregion
	}
	
	/// <summary>
	/// Also tells the player object it has won.
	/// </summary>
	public void changeCameraStateForDeath()
	{
		LevelManager.cameraState = LevelManager.GameCameraState.ENEMY_DEATH;			//changeCamera
		player.SendMessage("Victory");
	}
	
	
	
	public void Impact()
	{
		
	}
	
	//ShowVictory
	public void Victory()
	{
		// Once set, Update stops before regeneration, turning and decisions for as long as no
		// round-phase state is active.
		isVictory = true;
		iaAnimationScript.playVictoryAnimation ();		//PlayAnimVictory of npc
	}
		
	//Stamina   StaminaFunction
	public void RegenerateStamina()
	{
		// Regenerates in proportion to frame time: a factor of 5 at a 0.02-second frame adds 0.1.
		// Stamina is clamped to 0–100 and mirrored to GameConstants.
		if (canRegenerateStamina) {
			stamina += Time.deltaTime*staminaRecuperationFactor	;
			stamina = Mathf.Clamp (stamina, 0, 100);
			GameConstants.enemyStamina = stamina;
		}
	}
	
	//LooseStamina	StaminaLossFunction
	public IEnumerator LoseStamina (float amount)
	{
		// The cost is scaled by the stamina setting: a jab cost of 15 with ENEMY_STAMINA_VALUE 40
		// subtracts 9.
		amount = amount*(100 - GameConstants.ENEMY_STAMINA_VALUE)/100;
		stamina -= amount; 									//just a stamina decreaser function
		GameConstants.enemyStamina = stamina;
		
		// Below zero, stamina is clamped and regeneration pauses for 3 seconds. Each call runs as
		// its own coroutine, so overlapping pauses end when the earliest one finishes.
		if (stamina < 0) {
			stamina = 0;
			canRegenerateStamina = false;
			yield return new WaitForSeconds(3);
			canRegenerateStamina = true;
			
		}
	}
		#endregion
}
