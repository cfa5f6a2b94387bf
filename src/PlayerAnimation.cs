/*
 * Wraps the player's Animator so each state change sets its six boolean parameters together. Each
 * of the five state methods sets its own flag true and the other five false, so at most one flag
 * is on afterward and isAttack is always cleared. The two query methods read a bool or float
 * parameter by name.
 */
using UnityEngine;

public class PlayerAnimation 
{
	private Animator playerAnim;
	public PlayerAnimation(Animator animator)
	{
		this.playerAnim = animator;
	}

	/// <summary>
	/// Returns the value of the named bool parameter, not which state the Animator is currently
	/// playing.
	/// </summary>
	public bool CurrentAnimationEquals(string animationState)
	{
		return playerAnim.GetBool(animationState);
	}

	/// <summary>
	/// Reads a float parameter by name, such as the RunSpeed value that Player sets.
	/// </summary>
	public float CurrentAnimationBlendEquals(string animationState)
	{
		return playerAnim.GetFloat(animationState);
	}

	public void IdleAnimation()
	{
        playerAnim.SetBool("isIdle", true);
        playerAnim.SetBool("isWalkBack", false);
        playerAnim.SetBool("isRun", false);
        playerAnim.SetBool("getHit", false);
        playerAnim.SetBool("isDie", false);
        playerAnim.SetBool("isAttack", false);
	}
	public void RunAnimation()
	{
        playerAnim.SetBool("isWalkBack", false);
        playerAnim.SetBool("isRun", true);
        playerAnim.SetBool("getHit", false);
        playerAnim.SetBool("isDie", false);
        playerAnim.SetBool("isIdle", false);
        playerAnim.SetBool("isAttack", false);
    }
	public void WalkAnimation()
	{
        playerAnim.SetBool("isWalkBack", true);
        playerAnim.SetBool("isRun", false);
        playerAnim.SetBool("getHit", false);
        playerAnim.SetBool("isDie", false);
        playerAnim.SetBool("isIdle", false);
        playerAnim.SetBool("isAttack", false);
    }

    public void SwimAnimation()
    {
    }
	public void GetHitAnimation()
	{
        playerAnim.SetBool("getHit", true);
        playerAnim.SetBool("isWalkBack", false);
        playerAnim.SetBool("isRun", false);
        playerAnim.SetBool("isDie", false);
        playerAnim.SetBool("isIdle", false);
        playerAnim.SetBool("isAttack", false);

    }
    public void DeathAnimation()
    {
        playerAnim.SetBool("isDie", true);
        playerAnim.SetBool("isWalkBack", false);
        playerAnim.SetBool("isRun", false);
        playerAnim.SetBool("getHit", false);
        playerAnim.SetBool("isIdle", false);
        playerAnim.SetBool("isAttack", false);
    }
   
}
