/*
 * Shared base for NPCs: initializeComponents caches this object's Transform, its Rigidbody and an
 * NPCAnimation wrapper and starts it inactive, and getPlayer caches the Player-tagged object.
 * Subclasses move and chase using these cached fields.
 */
using UnityEngine;

public class NPC : MonoBehaviour{
	
	protected GameObject NPCObject;
	protected Transform NPCTransform;
	protected Rigidbody NPCRigidbody;
	protected NPCAnimation NPCAnim;
	
	protected GameObject playerObject;
	protected Transform playerTransform;
	
	protected bool isActive;
	
	public virtual void navigate(){ }          //virtual method

    public void initializeComponents(){
		NPCObject = gameObject;
		NPCTransform = transform;
		NPCRigidbody = GetComponent<Rigidbody>();
		NPCAnim = new NPCAnimation( GetComponent<Animator>());
		isActive = false;
	}
	
	public void getPlayer(){
		playerObject = GameObject.FindWithTag("Player");
		playerTransform = playerObject.transform;
	}

	public NPCAnimation getNPCAnimation(){
		return NPCAnim;
	}
	
	public void setActiveStatus(bool toggle){
		isActive = toggle;
	}
}
