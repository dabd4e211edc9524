/*
 * Drives an Animator from held keys each frame. Most keys clear the bool of the last chosen state,
 * set their own bool and set a BlendValue float. A state's bool is cleared again once its playback
 * passes 80 percent.
 */
using UnityEngine;


public class PlayerActionsListener : MonoBehaviour {

	private Animator animator;
	/// <summary>
	/// Name of the Animator bool that a key last switched on; the M key never updates it.
	/// </summary>
	private string currentAnimation = string.Empty;

	void Start()
	{
		animator = this.GetComponent<Animator>();
	}
	void Update()
	{
		// The else-if chain lets only the first held key in this order act each frame. A, S, Z and
		// X all pick attack and differ only in BlendValue: 0, 0.166, 0.333 and 0.5.
		if (Input.GetKey(KeyCode.A))
		{
			stopAnimation(currentAnimation);
			currentAnimation = "attack";
			playAnimation(currentAnimation);
			animator.SetFloat("BlendValue", 0);
		}
        else if (Input.GetKey(KeyCode.S))
        {
            stopAnimation(currentAnimation);
            currentAnimation = "attack";
            playAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 0.166f);
        }
        else if (Input.GetKey(KeyCode.Z))
        {
            stopAnimation(currentAnimation);
            currentAnimation = "attack";
            playAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 0.333f);
        }
        else if (Input.GetKey(KeyCode.X))
        {
            stopAnimation(currentAnimation);
            currentAnimation = "attack";
            playAnimation(currentAnimation);
            animator.SetFloat("BlendValue", 0.5f);

        }
        else if( Input.GetKey(KeyCode.Space))
        {
			stopAnimation(currentAnimation);
			currentAnimation = "impact";
			playAnimation(currentAnimation);
			animator.SetFloat("BlendValue", 0.66f);
		}
		else if (Input.GetKey(KeyCode.D))
		{
			stopAnimation(currentAnimation);
			currentAnimation = "dodge";
			playAnimation(currentAnimation);
			animator.SetFloat("BlendValue", 0.66f);
		}
		else if( Input.GetKey(KeyCode.M))
		{
			stopAnimation(currentAnimation);
			// death is not stored in currentAnimation, so neither the next key nor the end-of-clip
			// check below clears this bool.
			playAnimation("death");
			
		}


        // Only layer 0 is checked. Once the state named by currentAnimation passes 0.8 normalized
        // time, its bool is cleared; a key still held sets it again on the next frame.
        AnimatorStateInfo info =animator.GetCurrentAnimatorStateInfo(0);
        if (info.IsName(currentAnimation))
        {
			if (info.normalizedTime > 0.8f)
				stopAnimation(currentAnimation);
		}


	}
	
	void playAnimation(string name)
	{
        animator.SetBool(name, true);

	}

	void stopAnimation(string name)
	{
		animator.SetBool(name, false);
	}
	
}
