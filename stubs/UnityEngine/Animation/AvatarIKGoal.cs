// Stand-in for the Unity engine: AvatarIKGoal, the limbs Animator's IK setters aim.
namespace UnityEngine
{
	public enum AvatarIKGoal
	{
		LeftFoot = 0,
		RightFoot = 1,
		LeftHand = 2,
		RightHand = 3
	}
}
