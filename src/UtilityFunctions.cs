using UnityEngine;

/// <summary>
/// Helpers shared by the NPC and rocket scripts.
/// </summary>
public static class UtilityFunctions {

	/// <summary>
	/// Turns self turnSpeed * Time.deltaTime of the way toward facing target; a higher turnSpeed
	/// homes harder.
	/// </summary>
	public static void lookAtTarget(Transform self, Transform target, float turnSpeed)
	{
		if (self == null || target == null)
			return;
		Vector3 direction = target.position - self.position;
		if (direction == Vector3.zero)
			return;
		Quaternion targetRotation = Quaternion.LookRotation(direction);
		self.rotation = Quaternion.Slerp(self.rotation, targetRotation, turnSpeed * Time.deltaTime);
	}
}
