// Stand-in for the Unity engine: StateMachineBehaviour, a script on an Animator state (nothing enters states here).
namespace UnityEngine
{
	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}
}
