/*
 * Drives the enemy's Animator through bool parameters such as "attack", "impact", "dodge",
 * "walking", "taunt", "entry" and "postMatch", plus one shared "BlendValue" float that picks a
 * variant inside the chosen state. Each public play method usually clears the bool named in
 * currentAnimation, sets BlendValue, raises the new bool and records its name. Update then clears
 * that recorded bool once its state is 90% through, and clears "attack" after one second in any
 * case. Start must run before these calls, since it finds the Animator and the player's animation
 * script.
 */
using UnityEngine;
using System.Collections;

/* This script plays the proper animation based on what the enemy AI tells it to do.
 * It also controls the sound FX for the enemy. */

public class Monster_AiAnimation : MonoBehaviour {
	
	/// <summary>
	/// Set only by Dead; once true, Impact starts no coroutine and Block does nothing.
	/// </summary>
	private bool isDead;
	
	public bool walking = false; //To stop player from walking

	private string impactType;
	
	public AudioClip attackDodged;
	public AudioClip recievedLeftPunch;
	public AudioClip recievedRightPunch;
	
	private Animator animator;
	/// <summary>
	/// Refreshed in every Update from layer 0, so the IsName guards below see the state as of the
	/// latest frame, not the calls made earlier in the same frame.
	/// </summary>
	private AnimatorStateInfo animationState;
	private MonsterplayerAnimation playerAnimationScript;
	/// <summary>
	/// Adds up seconds while "attack" is true; reset to zero when attack is cleared or when the
	/// current state ends.
	/// </summary>
	private float finishTime;

	/// <summary>
	/// Name of the bool raised most recently; it is both the next bool to clear and the state name
	/// Update checks for completion. Null until a play method first sets it.
	/// </summary>
	private string currentAnimation;

	/// <summary>
	/// Holds the instance whose Awake ran last; with several enemies, only that one is reachable
	/// here.
	/// </summary>
	public static Monster_AiAnimation Share;
	
	public void Awake()
	{
		Share = this;
	}
	
	public void Start()
	{
		// Expects the Animator on the third child (index 2) of this object.
		animator = gameObject.transform.GetChild(2).gameObject.GetComponent<Animator>();
		playerAnimationScript = GameObject.FindGameObjectWithTag("MyPlayer").GetComponent<MonsterplayerAnimation>();
	}

	public void Update()
	{
		animationState = animator.GetCurrentAnimatorStateInfo(0);
		
		// At 60 fps, about 60 frames add up to one second, and then attack is cleared.
		if(animator.GetBool("attack"))
		{
			 finishTime += Time.deltaTime;
			
			if(finishTime >= 1f)
			{
				stopAnimation("attack");
				finishTime = 0.0f;
			}
		}
		
		// normalizedTime counts loops, so a value above 0.9 means at least 90% of one pass; the
		// bool is cleared so the state does not start again.
		if(animationState.IsName(currentAnimation) && animationState.normalizedTime > 0.9f)
		{
			finishTime=0;
			stopAnimation(currentAnimation);
		}
	}
	
	private void playAnimation(string name)
	{
		animator.SetBool(name, true);
	}
	
	public void stopAnimation(string name)
	{
		animator.SetBool(name, false);
	}
	
	/// <summary>
	/// Disabling the component stops Update, so the timer never clears postMatch afterwards.
	/// </summary>
	public void playDeathAnimation()
	{
		stopAnimation(currentAnimation);
		animator.SetFloat("BlendValue", 1.5f);
		playAnimation("postMatch");
		GameObject.FindGameObjectWithTag("SoundEffectManager").SendMessage("playPlayerDeathSound");
		this.enabled = false;
	}
	
	public void playNonCombatAnimations()
	{
		// When walking is false, or the z velocity is zero, this reaches playIdleAnimation, whose
		// body is empty, so nothing changes.
		if(Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing) 
		{
			if(walking) 
			{
				CharacterController enemyController = GetComponent<CharacterController>();
				
				// The sign of the z velocity picks the blend under the "idle" bool: negative gives
				// 0.8, positive gives 0.6.
				if(enemyController.velocity.z < 0.0f) 
				{
					currentAnimation = "idle";
					animator.SetFloat("BlendValue", 0.8f);
					playAnimation(currentAnimation);
				}
				else if(enemyController.velocity.z > 0.0f) 
				{
					currentAnimation = "idle";
					animator.SetFloat("BlendValue", 0.6f);
					playAnimation(currentAnimation);
				}
				else
					playIdleAnimation();
			} 
			
			
			else
				playIdleAnimation();
		}
	}
	
	public void playRoundBreakAnimation()
	{
		// Returns at once if the walking state is already active, so repeated calls don't restart
		// it.
		if(animationState.IsName("walking"))
			return;
		
		// Clears all combat bools so none of them outranks the walking transition.
		stopAnimation(currentAnimation);
		stopAnimation("attack");
		stopAnimation("impact");
		stopAnimation("dodge");
		
		currentAnimation = "walking";
		playAnimation("walking");
		animator.SetFloat("BlendValue", 1.0f);
		
		playAnimation(currentAnimation);
	}
	
	public void tauntAnimation() {
		if(animationState.IsName("taunt"))
			return;

		stopAnimation(currentAnimation);
		currentAnimation = "taunt";
		playAnimation(currentAnimation);
		
		animator.SetFloat("BlendValue", 0.0f);

		playAnimation(currentAnimation);
	}
	
	public void playWarmUpAnimation()
	{
		if(animationState.IsName("entry"))
			return;
		
		currentAnimation = "entry";	
		playAnimation(currentAnimation);
		
		animator.SetFloat("BlendValue", 1.0f);
		playAnimation(currentAnimation);
	}
	
	/// <summary>
	/// Victory, defeat and death share the postMatch bool and differ only by BlendValue: 0 round
	/// victory, 0.5 round defeat, 1.0 match victory, 1.5 death.
	/// </summary>
	public void playRoundVictoryAnimation()
	{
		if(animationState.IsName("round_victory"))
			return;
		
		stopAnimation(currentAnimation);
		animator.SetFloat("BlendValue", 0.0f);
		playAnimation("postMatch");
		
	}
	
	public void playRoundDefeatAnimation()
	{
		if(animationState.IsName("round_defeated"))
			return;
		
		stopAnimation(currentAnimation);
		animator.SetFloat("BlendValue", 0.5f);
		playAnimation("postMatch");
	}
	
	public void playIdleAnimation()
	{
	}
	
	public void resetAnimation()
	{
		if(animationState.IsName("walking") || animationState.IsName("entry"))
		{
			stopAnimation("walking");
			stopAnimation("entry");
			// Leaving walking or entry also sets the AI script's timeForNextAttack to 3.
			GetComponent<Ai_MonsterScript>().timeForNextAttack = 3.0f;
		}
	}

	/// <summary>
	/// Maps the attack name to a BlendValue from 0 (cross) to 6 (double_punch). Matching is
	/// case-sensitive, e.g. "hook_Right" but "hook_left". An unknown name keeps the previous
	/// BlendValue but still starts the attack.
	/// </summary>
	public void Hit(string attackType)
	{
		if(attackType == "cross")
			animator.SetFloat("BlendValue", 0.0f);
		else if(attackType == "jab")
			animator.SetFloat("BlendValue", 1.0f);
		
			else if(attackType == "uppercutleft")
			animator.SetFloat("BlendValue", 2.0f);
		
			else if(attackType == "uppercutright")
			animator.SetFloat("BlendValue", 3.0f);
		
		 else if(attackType == "hook_left")
			animator.SetFloat("BlendValue", 4.0f);
			
			else if(attackType == "hook_Right")
			animator.SetFloat("BlendValue", 5.0f);

	else if(attackType == "double_punch")
			animator.SetFloat("BlendValue", 6.0f);

		stopAnimation(currentAnimation);
		// Reuses the parameter to hold the bool name; every punch type plays through the single
		// "attack" state.
		attackType = "attack";
		playAnimation(attackType);
		currentAnimation = attackType;
	}
	
	public void Impact(string hitType)
	{
		impactType = hitType;
		if(!isDead)
			StartCoroutine(ImpactAnimation());
	}
	
	/// <summary>
	/// Has an effect only if the player's punch animation is active when the coroutine starts. Each
	/// hit type waits its delay, plays its sound and sets impactNo, which becomes BlendValue and
	/// names the HitEffect prefab. E.g. "jab" waits 0.25 s, sets impactNo 1, raises "impact", waits
	/// 0.25 s more and spawns Effects/HitEffect1.
	/// </summary>
	public IEnumerator ImpactAnimation()
	{
		
		int impactNo = 0;
		
		if(playerAnimationScript.isPlayingPunchAnimation())
		{
			stopAnimation("impact");
			stopAnimation(currentAnimation);
			
			if(impactType == "cross")
			{
				yield return new WaitForSeconds(0.25f);
				
				if(GameConstants.isSoundOn())
				{
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);}
				impactNo = 0;
			}
			
			if(impactType == "jab")
			{
				yield return new WaitForSeconds(0.25f);
				
				if(GameConstants.isSoundOn())
				{
					 GetComponent<AudioSource>().PlayOneShot(recievedLeftPunch);
				}
				impactNo = 1;
			}
			
			if(impactType == "uppercutleft")
			{
				yield return new WaitForSeconds(0.3f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedLeftPunch);
				
				InGameEffectsMenuManager.instance.displayOpponentPlayerBoold();
				impactNo = 2;
			}
			
			if(impactType == "uppercutright")
			{
				yield return new WaitForSeconds(0.3f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
				
				InGameEffectsMenuManager.instance.displayOpponentPlayerBoold();
				impactNo = 3;
			}
			
			if(impactType == "hook_left")
			{
				yield return new WaitForSeconds(0.3f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
					
				impactNo = 4;
			}
			
			if(impactType == "hook_Right")
			{
				yield return new WaitForSeconds(0.3f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
				impactNo = 5;
			}
			
			if(impactType == "double_punch")
			{
				yield return new WaitForSeconds(0.5f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
				
				InGameEffectsMenuManager.instance.displayOpponentPlayerBoold();
				impactNo = 6;
			}
			
			// The combo path raises impact with blend 3, plays four hits over about 1.3 s, two
			// more come from DelayComboSound, and it spawns HitEffect7. It then goes on to the
			// shared steps below, raising impact again and spawning HitEffect7 once more after
			// 0.25 s.
			if(impactType == "Combo_Punch")
			{
				// Stays true until DelayComboSound clears it, about 0.54 s after that coroutine
				// starts.
				GameConstants.ComboCheck = true;
				
				yield return new WaitForSeconds(0.5f);
				
				impactNo = 3;

				animator.SetFloat("BlendValue", impactNo);
				currentAnimation = "impact";
				animator.SetBool(currentAnimation, true);
				
				yield return new WaitForSeconds(0.1f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);

				yield return new WaitForSeconds(0.45f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
			
				yield return new WaitForSeconds(0.45f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
			
				stopAnimation(currentAnimation);

				yield return new WaitForSeconds(0.3f);
				
				if(GameConstants.isSoundOn())
					GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
				
				StartCoroutine(DelayComboSound());
				
				InGameEffectsMenuManager.instance.displayOpponentPlayerBoold();
				impactNo = 7;
			
				punchEffects(impactNo);
			}
			
			// An unknown hitType arrives here with impactNo 0, so it shows the cross variant and
			// HitEffect0.
			animator.SetFloat("BlendValue", impactNo);
			currentAnimation = "impact";
			animator.SetBool(currentAnimation, true);
			
			yield return new WaitForSeconds(0.25f);
			
			punchEffects(impactNo);
		}
	}

	/// <summary>
	/// Plays two more punch sounds 0.12 s apart and then clears ComboCheck, running alongside the
	/// rest of ImpactAnimation.
	/// </summary>
	public IEnumerator DelayComboSound()
	{
		yield return new WaitForSeconds(0.12f);
		if(GameConstants.isSoundOn())
			GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
		yield return new WaitForSeconds(0.12f);
		if(GameConstants.isSoundOn())
			GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);

		yield return new WaitForSeconds(0.3f);
		
		GameConstants.ComboCheck = false;
	}

	private void bloodStrain()
	{
	}
	
	/// <summary>
	/// Plays the dodge sound and state only while the player's punch animation runs. The hit type
	/// picks the dodge variant; both uppercuts and double_punch share blend 0, and unknown types
	/// keep the previous blend.
	/// </summary>
	public void Block(string hitType)
	{
		if(!isDead && playerAnimationScript.isPlayingPunchAnimation())
		{
			if(GameConstants.isSoundOn())
				GetComponent<AudioSource>().PlayOneShot(attackDodged);
			
			if(hitType == "jab")
				animator.SetFloat("BlendValue", 2f);
			
			if(hitType == "cross")
				animator.SetFloat("BlendValue", 1f);
			
			if(hitType == "uppercutleft")
				animator.SetFloat("BlendValue", 0f);
			
			if(hitType == "uppercutright")
				animator.SetFloat("BlendValue", 0f);
			
			 if(hitType == "hook_left")
				animator.SetFloat("BlendValue", 4f);
			
			 if(hitType == "hook_Right")
				animator.SetFloat("BlendValue", 5f);
			
			 if(hitType == "double_punch")
				animator.SetFloat("BlendValue", 0f);

			
			if(hitType == "Combo_Punch")
			{
					Debug.Log("//////******///Combo_PunchLock");
			}

			
			stopAnimation(currentAnimation);
			currentAnimation = "dodge";
			animator.SetBool(currentAnimation, true);
		}
	}
	
	public void playVictoryAnimation()
	{
		if(animationState.IsName("round_victory"))
			return;
		
		stopAnimation(currentAnimation);
		animator.SetFloat("BlendValue", 1.0f);
		
		playAnimation("postMatch");
	}
	
	public void Covered()
	{}
	
	public void Uncovered()
	{}
	
	public void Dead()
	{
		isDead = true;
	}
	
	public bool isPlayingPunchAnimation() {
		// Reads the Animator from child index 2 again rather than the cached field, so it does not
		// depend on Start having run.
		Animator enemyAnimator = gameObject.transform.GetChild(2).gameObject.GetComponent<Animator>();
		return enemyAnimator.GetBool("attack");
	}
	
	private void punchEffects(int effect)
	{
		// Builds the resource path from the number, e.g. effect 7 gives "Effects/HitEffect7".
		GameObject hitEffect = Instantiate(Resources.Load("Effects/HitEffect" + effect)) as GameObject;
		// Places the effect 2.5 units above the enemy and 1 unit toward negative z.
		hitEffect.transform.position = new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z - 1);
	}
}
