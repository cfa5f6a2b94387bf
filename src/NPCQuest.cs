/*
 * An NPC that alternates between walking forward and standing idle. setParameters starts a
 * repeating toggle every walkInterval seconds, and each time walking resumes, iTween rotates the
 * NPC by (0, 0.5, 0) over one second. navigate plays the animation that matches the current mode.
 */
using UnityEngine;

public class NPCQuest : NPC{

	private Vector3 rotationAngle;
	
	private float casualMoveSpeed;
	
	protected bool isMove;
	
	public void setParameters(float moveSpeed, float walkInterval){
		casualMoveSpeed = moveSpeed;
		
		rotationAngle.Set(0,0.5f,0);
		InvokeRepeating("changeMoveStatus", walkInterval, walkInterval);
		isMove = true;
	}
	
	public override void navigate(){
		if(isMove){
			if(!NPCAnim.currentAnimationEquals("IsLocomotion")){
				NPCAnim.locomotionAnimation();
			}
			NPCTransform.Translate(0, 0, casualMoveSpeed*Time.deltaTime);
		}else{
			if(!NPCAnim.currentAnimationEquals("IsIdle")){
				NPCAnim.idleAnimation();
			}
		}
	}
	
	public virtual void giveChallenge(int areaID){}
	
	public virtual void acceptChallenge(string obj){}
	
	public void changeMoveStatus(){
		isMove = !isMove;
		if(isMove.Equals(true)){
			iTween.RotateBy(NPCObject,rotationAngle,1);
		}
	}
}
