/*
 * Wraps the NPC's Animator. Each play method sets one trigger or bool and clears the other state
 * flags, so one animation state stays requested. PlayGrabAnimation also freezes physics and
 * disables colliders. disableAI turns off a BehaviorTree component if one is present.
 */
using UnityEngine;

public class NPCAnimationController : MonoBehaviour {
	/// <summary>
	/// Cached in Start, so the play methods need Start to have run first.
	/// </summary>
	Animator NPCanim;
	// Use this for initialization
	void Start () {
		NPCanim = GetComponent<Animator> ();
	}	
	
	// Update is called once per frame
	void Update () {
		
	}

	public void enableAI()
	{
	}
	public void disableAI()
	{
		if (GetComponent<BehaviorDesigner.Runtime.BehaviorTree> ()) {
						GetComponent<BehaviorDesigner.Runtime.BehaviorTree> ().enabled = false;
				}
	}

	public void playHitAnimation()
	{
		// "Hit" is a trigger that resets after firing. The IsHit bool is different: grab sets it
		// and death clears it.
		NPCanim.SetTrigger ("Hit");
		NPCanim.SetBool ("IsShoot", false);
		NPCanim.SetBool ("IsRun", false);
		NPCanim.SetBool ("IsIdle", false);
		NPCanim.SetBool ("ShoutNow", false);
		NPCanim.SetBool ("IsSit", false);
		NPCanim.SetBool ("IsSitIdle", false);

	}
	public void PlayGrabAnimation()
	{
		// Making the body kinematic and disabling every child collider keeps physics and
		// collisions from moving the grabbed NPC.
		if(GetComponent<Rigidbody>())GetComponent<Rigidbody>().isKinematic =true;
		Collider[] cols=GetComponentsInChildren<Collider>();
		for(int i=0;i<cols.Length;i++)
		{
			cols[i].enabled=false;
		}
		NPCanim.SetBool ("IsHit", true);
		NPCanim.SetBool ("IsShoot", false);
		NPCanim.SetBool ("IsRun", false);
		NPCanim.SetBool ("IsIdle", false);
		NPCanim.SetBool ("ShoutNow", false);
		NPCanim.SetBool ("IsSit", false);
		NPCanim.SetBool ("IsSitIdle", false);
	}
	public void playDeathAnimation()
	{
		NPCanim.SetBool ("Die", true);
		NPCanim.SetBool ("flight", false);
		NPCanim.SetBool ("IsHit", false);
		NPCanim.SetBool ("IsShoot", false);
		NPCanim.SetBool ("IsRun", false);
		NPCanim.SetBool ("Run", false);
		NPCanim.SetBool ("IsIdle", false);
		NPCanim.SetBool ("ShoutNow", false);
		NPCanim.SetBool ("IsSit", false);
		NPCanim.SetBool ("IsSitIdle", false);
	}

}
