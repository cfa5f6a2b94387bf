using UnityEngine;
/// <summary>
/// Entering Hit clears every locomotion flag, so no other state resumes until something sets one
/// again.
/// </summary>
public class Hit : StateMachineBehaviour {


	
	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{

		animator.SetBool ("isIdle", false);
		animator.SetBool ("isWalkBack", false);
		animator.SetBool ("isRun", false);
		animator.SetBool ("isDie", false);
		animator.SetBool ("isAttack", false);

	}
}
