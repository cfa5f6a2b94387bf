// Stand-in for the Unity engine: AvatarIKGoal, the limbs Animator's IK setters aim (the scripts aim the right hand).
namespace UnityEngine
{
	public enum AvatarIKGoal
	{
		RightHand = 3
	}
}
