using UnityEngine;

namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// Keeps the camera distance behind and height above the target, turned RotationY degrees round
	/// it from its heading, and looking at it.
	/// </summary>
	public class SmoothFollowNew : MonoBehaviour
	{
		public Transform target;
		public float distance = 10f, height = 5f, RotationY = 0f;

		// Heights for the camera button's settings 1 to 8, from low to high.
		readonly float[] cameraHeights = new float[] { 2f, 3f, 4f, 5f, 6f, 8f, 10f, 12f };

		void LateUpdate()
		{
			if (target == null)
			{
				target = GameObject.FindWithTag("Player").transform;
			}

			// RotationY 0 is straight behind the target and 180 in front of it.
			Quaternion rotation = Quaternion.Euler(0f, target.eulerAngles.y + RotationY, 0f);
			transform.position = target.position - rotation * Vector3.forward * distance + Vector3.up * height;
			transform.LookAt(target);
		}

		/// <summary>
		/// Applies the saved camera setting, 1 to 8.
		/// </summary>
		public void SetCameraAngle()
		{
			height = cameraHeights[UserPrefs.currentCameraControl - 1];
		}
	}
}
