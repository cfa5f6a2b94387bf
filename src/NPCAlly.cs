/*
 * Moves an ally NPC through its Rigidbody in three modes: circling slowly, fleeing straight ahead,
 * or turning toward and following the player. setParameters supplies the speeds, and the Animator
 * is touched only after useAnimator(true).
 */
using UnityEngine;

public class NPCAlly : NPC{
	private float casualMoveSpeed;
	private float followMoveSpeed;
	private float escapeMoveSpeed;
	protected float turnSpeed;
	
	protected Vector3 turnAngle;
	
	private bool isAnimatorPresent;
	
	public void setParameters(float casualSpeed, float followSpeed, float escapeSpeed, float turnSpeed){
		casualMoveSpeed = casualSpeed;
		followMoveSpeed = followSpeed;
		escapeMoveSpeed = escapeSpeed;
		this.turnSpeed = turnSpeed;
		turnAngle.Set(0,30,0);
	}
	
	public override void navigate(){
		if(isAnimatorPresent){
			if(!NPCAnim.currentAnimationEquals("IsLocomotion")){
				NPCAnim.locomotionAnimation();
			}
		}
		NPCRigidbody.MovePosition(NPCRigidbody.position + NPCTransform.forward * Time.deltaTime * casualMoveSpeed);
		// turnAngle (0,30,0) normalizes to (0,1,0), so each call turns turnSpeed degrees about the
		// up axis, with no deltaTime scaling.
		NPCRigidbody.MoveRotation(NPCRigidbody.rotation * Quaternion.Euler(turnAngle.normalized * turnSpeed ));
	}
	
	public void goAway(){
		if(isAnimatorPresent && !NPCAnim.currentAnimationEquals("IsLocomotion")){
			NPCAnim.locomotionAnimation();
		}
		NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * escapeMoveSpeed);
	}
	
	public void followPlayer()
	{
		if(isAnimatorPresent && !NPCAnim.currentAnimationEquals("IsLocomotion")){
			NPCAnim.locomotionAnimation();
		}
		UtilityFunctions.lookAtTarget(NPCTransform,playerTransform,turnSpeed);
		NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * followMoveSpeed);
	}
	
	public void useAnimator(bool toggle){
		isAnimatorPresent = toggle;
	}
}
