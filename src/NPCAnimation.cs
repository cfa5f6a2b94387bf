/*
 * Wraps an NPC's Animator behind named poses set through bool parameters; idle, locomotion and
 * death each clear the other flags they set, and attack fires the IsAttack trigger.
 */
using UnityEngine;

public class NPCAnimation {

	private Animator NPCAnim;

	public NPCAnimation(Animator animator){
		NPCAnim = animator;
	}

	public void turnOnAnimator() {
		NPCAnim.enabled = true;
	}

	public void turnOffAnimator() {
		NPCAnim.enabled = false;
	}

	/// <summary>
	/// Reads a bool parameter, not the playing state, so the result reflects the last flag set
	/// rather than the clip that is actually running.
	/// </summary>
	public bool currentAnimationEquals(string animationState){
		return NPCAnim.GetBool(animationState);
	}
	
	public float currentAnimationBlendEquals(string animationState){
		return NPCAnim.GetFloat(animationState);
	}
	
	public void idleAnimation(){
		NPCAnim.SetBool("IsIdle",true);
		NPCAnim.SetBool("IsLocomotion",false);
		NPCAnim.SetBool("IsAttack",false);
	}
	
	public void locomotionAnimation(){
		NPCAnim.SetBool("IsIdle",false);
		NPCAnim.SetBool("IsLocomotion",true);
		NPCAnim.SetBool("IsAttack",false);
	}
	
	public void moveAnimation(){
		NPCAnim.SetBool("IsIdle",false);
		NPCAnim.SetBool("IsMove",true);
		NPCAnim.SetBool("IsAttack",false);
	}
	
	public void setLocomotionSpeed(float speed){
		NPCAnim.SetFloat("Speed",speed);
	}
	
	public void attackAnimation(){
		NPCAnim.SetTrigger("IsAttack");
	}
	
	public void deathAnimation(){
		NPCAnim.SetBool("IsIdle",false);
		NPCAnim.SetBool("IsLocomotion",false);
		NPCAnim.SetBool("IsAttack",false);
		NPCAnim.SetBool("IsDeath",true);
	}
	
	private bool isAnimationAvailable(string layerName, string animationName){
		// Looks up the layer by name and the state by the hash of its name.
		return NPCAnim.HasState(NPCAnim.GetLayerIndex(layerName), Animator.StringToHash(animationName));
	}
}
