/*
 * Drives the player fighter's Animator through bool parameters named after states, plus a float
 * "BlendValue" that picks the variant inside a state. currentAnimation holds the last bool that
 * was set, so the next request can clear it first. Update clears that bool once its state passes
 * 90% of the clip, and clears "attack" after a timer. Attack reaches this class by SendMessage
 * from player_MonsterCombat; Impact runs a coroutine that plays the hit sound, blood and a
 * particle prefab after delays. Once Dead is called, Update keeps requesting the post-match state
 * until the "death" state plays, then disables the component.
 */
using UnityEngine;
using System.Collections;

public class MonsterplayerAnimation : MonoBehaviour
{

    /// <summary>
    /// Combo punches cycle this value 7→8→9→7. Because it starts at 7, the first combo uses variant
    /// 8.
    /// </summary>
    private int ComboPunchValue = 7;
    public static int totalPunchDefended;
    private bool isDead;
    private string impactType;
    public bool walking;
    public AudioClip attackDodged;
    public AudioClip recievedLeftPunch;
    public AudioClip recievedRightPunch;
    private float finishTime;
    private Animator animator;
    private AnimatorStateInfo animationState;
    private string currentAnimation;
    private Monster_AiAnimation aiAnimationScript;
    /// <summary>
    /// Set in Awake, so the last instance to awake is the one exposed.
    /// </summary>
    public static MonsterplayerAnimation Share;

    public void Awake()
    {
        Share = this;
    }
    public void Start()
    {
        isCovered = false;
        // Statics outlive scenes, so the block counter is zeroed on each Start.
        totalPunchDefended = 0;
        animator = GetComponent<Animator>();
        // Needs an object tagged "OponentTeam" that carries Monster_AiAnimation. Otherwise this
        // line throws and aiAnimationScript stays null.
        aiAnimationScript = GameObject.FindGameObjectWithTag("OponentTeam").GetComponent<Monster_AiAnimation>();
    }

    private void playAnimation(string name)
    {
        animator.SetBool(name, true);
    }

    public void stopAnimation(string name)
    {
        animator.SetBool(name, false);
    }

    public void Update()
    {
        // This snapshot of layer 0 is what the IsName guards in the play methods read. Calls made
        // before the first Update see a default state.
        animationState = animator.GetCurrentAnimatorStateInfo(0);

        if (animator.GetBool("attack"))
        {
            // finishTime grows only while "attack" is set. After 0.8 s, or 2.8 s when
            // GameConstants.ComboCheck is true, the attack bool is cleared. The 90% check below
            // also zeroes this timer.
            finishTime += Time.deltaTime;
            float passTime;
            if (!GameConstants.ComboCheck)
            {
                passTime = 0.8f;
            }
            else
            {
                passTime = 2.8f;
            }
            if (finishTime > passTime)
            {
                stopAnimation("attack");
                finishTime = 0;
            }
        }

        // currentAnimation is used both as a bool parameter and as a state name, so the two must
        // carry the same name for this clear to fire.
        if (animationState.IsName(currentAnimation))
        {
            // Clears the bool at 90% of the clip so the exit transition starts before the clip
            // would loop.
            if (animationState.normalizedTime > .9f)
            {
                finishTime = 0f;
                stopAnimation(currentAnimation);
            }
        }

        if (GameObject.FindGameObjectWithTag("OponentTeam") != null)
        {
        }

        if (!isDead)
        {
        }
        else
        {
            stopAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 1.5f);
            playAnimation("postMatch");
        }

        if (isDead)
        {
            // The death sound message is sent on every frame while dead, until the "death" state
            // is current.
            GameObject.FindGameObjectWithTag("SoundEffectManager").SendMessage("playPlayerDeathSound");
            if (animationState.IsName("death"))
            {
                Debug.Log("muerte animation playing");
                // Disabling the component stops Update, so the sound and post-match requests stop.
                this.enabled = false;

            }
            else
            {
                stopAnimation(currentAnimation);
                animator.SetFloat("BlendValue", 1.5f);
                playAnimation("postMatch");
            }
        }
    }




    /// <summary>
    /// player_MonsterCombat calls these play methods every frame in their state. The IsName guard
    /// keeps them from setting the parameters again once the state is current.
    /// </summary>
    public void playWarmUpAnimation()
    {
        if (animationState.IsName("entry"))
        {
        }
        else
        {
                currentAnimation = "entry";

                playAnimation(currentAnimation);
                animator.SetFloat("BlendValue", 0.0f);
                playAnimation("entry");
        }
    }

    public void playRoundBreakAnimation()
    {
        if (animationState.IsName("walking"))
        {
        }
        else
        {
            // Round break clears every combat bool, so no attack, hit or dodge carries into the
            // walk.
            stopAnimation(currentAnimation);
            stopAnimation("attack");
            stopAnimation("impact");
            stopAnimation("dodge");
            currentAnimation = "walking";
            playAnimation("walking");
            animator.SetFloat("BlendValue", 1.0f);

            playAnimation(currentAnimation);
        }
    }


    public void playRoundVictoryAnimation()
    {
        if (animationState.IsName("postMatch"))
        {
        }
        else
        {
            stopAnimation(currentAnimation);
            // The postMatch variant is picked by BlendValue: 0 for a round victory, 0.5 for a
            // round defeat, 1.0 from Victory and 1.5 when dead.
            animator.SetFloat("BlendValue", 0.0f);
            playAnimation("postMatch");
        }
    }

    public void tauntAnimation()
    {
        if (animationState.IsName("taunt"))
        {
        }
        else
        {
            stopAnimation(currentAnimation);
            currentAnimation = "taunt";
            playAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 1.0f);

            playAnimation(currentAnimation);
        }
    }

    public void playRoundDefeatAnimation()
    {
        if (animationState.IsName("postMatch"))
        {
        }
        else
        {
            stopAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 0.5f);
            playAnimation("postMatch");
        }
    }

    public void playNonCombatAnimations()
    {
        // Walking is animated only while the enemy is not breathing. The sign of the controller's
        // last world z velocity picks blend 0 (negative) or 1 (positive), and zero velocity falls
        // to idle.
        if (Ai_MonsterScript.enemyCurrentState != Ai_MonsterScript.enemyState.breathing)
        {
            if (walking)
            {
                CharacterController controller = GetComponent<CharacterController>();

                if (controller.velocity.z < 0)
                {

                    currentAnimation = "walking";

                    animator.SetFloat("BlendValue", 0.0f);

                    playAnimation(currentAnimation);
                }
                else if (controller.velocity.z > 0)
                {
                    currentAnimation = "walking";

                    animator.SetFloat("BlendValue", 1.0f);

                    playAnimation(currentAnimation);
                }
                else
                {

                    playIdleAnimation();
                }

            }
            else
            {
                playIdleAnimation();
            }
        }
    }

    public void playIdleAnimation()
    {
    }
    public void resetAnimation()
    {
        if (animationState.IsName("walking"))
            stopAnimation("walking");
    }

    public void Attack(string attackType)
    {

        // Maps the attack name to BlendValue 0–6, in the order cross, jab, uppercutleft,
        // uppercutright, hook_left, hook_Right, double_punch. The match is case-sensitive. An
        // unknown name keeps the previous BlendValue but still plays "attack".
        stopAnimation(currentAnimation);

        if (attackType == "cross")
        {
            animator.SetFloat("BlendValue", 0.0f);
        }
        else if (attackType == "jab")
        {
            animator.SetFloat("BlendValue", 1.0f);
        }
        else if (attackType == "uppercutleft")
        {
            animator.SetFloat("BlendValue", 2.0f);
        }
        else if (attackType == "uppercutright")
        {
            animator.SetFloat("BlendValue", 3.0f);
        }
        else if (attackType == "hook_left")
        {
            animator.SetFloat("BlendValue", 4.0f);
        }
        else if (attackType == "hook_Right")
        {
            animator.SetFloat("BlendValue", 5.0f);
        }
        else if (attackType == "double_punch")
        {
            animator.SetFloat("BlendValue", 6.0f);
        }
        else if (attackType == "Combo_Punch")
        {
            if (ComboPunchValue == 9)
            {
                ComboPunchValue = 7;
            }
            else if (ComboPunchValue == 7)
            {
                ComboPunchValue = 8;
            }
            else if (ComboPunchValue == 8)
            {
                ComboPunchValue = 9;
            }
            animator.SetFloat("BlendValue", ComboPunchValue);

        }
        // The parameter is reused to hold the bool name, so every attack type plays the single
        // "attack" state.
        attackType = "attack";
        playAnimation(attackType);
        currentAnimation = attackType;
    }

    public void Defended(string attackType)
    {
        if (attackType == "block_1")
        {
            // Uses the legacy Animation component, not the Animator. "block_1" marks the fighter
            // as covered, and any other name starts Uncovered.
            GetComponent<Animation>().Blend(attackType, 1.0f, .1f);
            isCovered = true;
        }
        else
        {
            GetComponent<Animation>().Stop();
            GetComponent<Animation>().Blend(attackType, 1.0f, .1f);
            StartCoroutine(Uncovered());
        }
    }

    /// <summary>
    /// The hit type is stored in a field that the coroutine reads after its first wait. A second
    /// Impact during that wait changes what the first one plays.
    /// </summary>
    public void Impact(string hitType) { impactType = hitType; if (!isDead) StartCoroutine(ImpactAnimation()); }
    public void Victory()
    {
        stopAnimation(currentAnimation);
        animator.SetFloat("BlendValue", 1.0f);
        playAnimation("postMatch");
    }

    public IEnumerator ImpactAnimation()
    {
        int impactNo = 0;

        // Reacts only while the enemy's AI animation is in a punch. Otherwise the hit shows no
        // animation, sound or effect.
        if (aiAnimationScript.isPlayingPunchAnimation())
        {

            stopAnimation("impact");
            stopAnimation(currentAnimation);
            // Delays line the reaction up with the punch: 0.25 s for cross and jab, 0.30 s for
            // uppercuts and hooks, 0.50 s for double_punch. Uppercuts and double_punch also show
            // blood. An unknown type waits nothing, plays no sound and uses impactNo 0.
            if (impactType == "cross")
            {
                yield return new WaitForSeconds(0.25f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
                impactNo = 0;
            }
            if (impactType == "jab")
            {
                yield return new WaitForSeconds(0.25f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedLeftPunch);
                impactNo = 1;
            }
            if (impactType == "uppercutleft")
            {
                yield return new WaitForSeconds(0.30f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedLeftPunch);

                InGameEffectsMenuManager.instance.displayOwnPlayerBoold();
                impactNo = 2;
            }
            if (impactType == "uppercutright")
            {
                yield return new WaitForSeconds(0.30f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);

                InGameEffectsMenuManager.instance.displayOwnPlayerBoold();
                impactNo = 3;
            }
            if (impactType == "hook_left")
            {
                yield return new WaitForSeconds(0.30f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
                impactNo = 4;
            }
            if (impactType == "hook_Right")
            {
                yield return new WaitForSeconds(0.30f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);
                impactNo = 5;
            }
            if (impactType == "double_punch")
            {
                yield return new WaitForSeconds(0.50f);
                if (GameConstants.isSoundOn())
                    GetComponent<AudioSource>().PlayOneShot(recievedRightPunch);

                InGameEffectsMenuManager.instance.displayOwnPlayerBoold();
                impactNo = 6;
            }

            animator.SetFloat("BlendValue", impactNo);
            currentAnimation = "impact";
            animator.SetBool(currentAnimation, true);
            // The particle effect comes 0.25 s after the animation, so a cross shows it 0.5 s
            // after Impact.
            yield return new WaitForSeconds(0.25f);
            punchEffects(impactNo);
        }
    }

    void bloodStrain() {


    }

    /// <summary>
    /// Plays the dodge sound and picks the dodge variant by BlendValue. Both uppercuts and
    /// double_punch share variant 0, and Combo_Punch keeps the previous value.
    /// </summary>
    public void Block(string hitType)
    {
        if (!isDead)
        {
            if (GameConstants.isSoundOn())
                GetComponent<AudioSource>().PlayOneShot(attackDodged);
            if (hitType == "jab")
            {
                animator.SetFloat("BlendValue", 2.0f);
            }

            if (hitType == "cross")
            {
                animator.SetFloat("BlendValue", 1.0f);
            }

            if (hitType == "uppercutleft")
            {
                animator.SetFloat("BlendValue", 0.0f);
            }

            if (hitType == "uppercutright")
            {
                animator.SetFloat("BlendValue", 0.0f);
            }

            if (hitType == "hook_left")
            {
                animator.SetFloat("BlendValue", 4.0f);

            }
            if (hitType == "hook_Right")
            {
                animator.SetFloat("BlendValue", 5.0f);
            }
            if (hitType == "double_punch")
            {
                animator.SetFloat("BlendValue", 0.0f);
            }
            if (hitType == "Combo_Punch")
            {
            }


            stopAnimation(currentAnimation);
            currentAnimation = "dodge";
            animator.SetBool(currentAnimation, true);
        }

    }

    public IEnumerator Covered()
    {
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// isCovered drops after one frame. The block counter resets 3 s later.
    /// </summary>
    public IEnumerator Uncovered()
    {
        yield return new WaitForSeconds(0);
        isCovered = false;
        yield return new WaitForSeconds(3);
        totalPunchDefended = 0;
    }
    public void Dead() { isDead = true; }

    public bool isPlayingPunchAnimation()
    {
        Animator animator = gameObject.GetComponent<Animator>();
        // Stays true from Attack until Update's timer clears the bool.
        return animator.GetBool("attack");


    }

    public static bool isCovered = false;

    void punchEffects(int effect)
    {
        GameObject punchEffect;

        // impactNo picks the prefab, so 3 loads "Effects/HitEffect3". If the load fails, the cast
        // gives null and the next line throws. The effect spawns 2.5 units above the fighter's
        // pivot.
        punchEffect = Instantiate(Resources.Load("Effects/HitEffect" + effect)) as GameObject;
        punchEffect.transform.position = new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z);
    }
}
