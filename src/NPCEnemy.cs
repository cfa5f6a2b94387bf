/*
 * A hostile NPC that wanders, chases the player and damages it through the Player component.
 * setParameters, setComponents and setAttackAttributes configure it. setComponents must run before
 * chasePlayer or navigate, because both read NPCHealth and stop moving once it reports death.
 */
using UnityEngine;

public class NPCEnemy : NPC{
	
	//References and components
	protected EventHandler eventHandler;
	protected NPCHealth npcHealth;

	//Variables
	private float casualMoveSpeed;
	private float chaseMoveSpeed;
	private float turnSpeed;
	
	private float verticalSinFactor;
	
	private Vector3 turnAngle;
	
	private int attackDamage;
	protected float attackDuration;
	protected float attackTimeStamp;

	
	public virtual void getHit(int damage){
		
	}
	
	public void setParameters(float casualSpeed, float chaseSpeed){
		casualMoveSpeed = casualSpeed;
		chaseMoveSpeed = chaseSpeed;
		turnSpeed = 1;
		turnAngle.Set(0,10,0);
	}
	
	public void setComponents(int health){
		// Needs an object tagged Hud that carries an EventHandler.
		eventHandler=GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
		npcHealth = new NPCHealth(health);
	}
	
	public void setAttackAttributes(int attackDamage, float attackInterval){
		this.attackDamage = attackDamage;
		attackDuration = attackInterval;
		attackTimeStamp = Time.time;
	}
	
	public void chasePlayer(){
		if(!npcHealth.getDeathStatus()){
			if(!NPCAnim.currentAnimationEquals("IsLocomotion")){
				NPCAnim.locomotionAnimation();
			}
			
			UtilityFunctions.lookAtTarget(NPCTransform,playerTransform,turnSpeed);
			NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * chaseMoveSpeed);
		}
	}
	
	public override void navigate(){
		if(!npcHealth.getDeathStatus()){
			if(!NPCAnim.currentAnimationEquals("IsLocomotion")){
				NPCAnim.locomotionAnimation();
			}
			
			NPCRigidbody.MovePosition(NPCTransform.position + NPCTransform.forward * Time.deltaTime * casualMoveSpeed);
			// (0,10,0) normalizes to (0,1,0) and is scaled by deltaTime, which gives about one
			// degree of turn per second.
			NPCRigidbody.MoveRotation(NPCTransform.rotation * Quaternion.Euler(turnAngle.normalized * Time.deltaTime));
		}
	}
	
	public void verticalNavigation(){
		// Bobs up and down: each frame moves up to chaseMoveSpeed units, and casualMoveSpeed sets
		// the sine frequency in radians per second.
		NPCTransform.Translate(0,chaseMoveSpeed*Mathf.Sin(Time.time*casualMoveSpeed) , 0);
	}
	
	public void deliverAttack(int playerHitTrigger){
			playerObject.GetComponent<Player>().GetHit(attackDamage, playerHitTrigger);
			NPCAnim.attackAnimation();
	}
}
