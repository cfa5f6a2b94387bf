using UnityEngine;

/// <summary>
/// Jolts the camera by small random offsets for duration seconds, then lets it rest. The jolt is
/// added in LateUpdate, after SmoothFollowNew has placed the camera, so this script must come after
/// it on the camera.
/// </summary>
public class ShakeCamera : MonoBehaviour {

	public float duration = 0.3f, magnitude = 0.2f;

	float shakeTimeLeft;
	bool isJolted;
	Vector3 joltOffset;
	Vector3 joltedPosition;

	public void Shake()
	{
		shakeTimeLeft = duration;
	}

	void LateUpdate()
	{
		// Last frame's jolt is taken back unless the camera has been placed anew since.
		if (isJolted && transform.position == joltedPosition)
			transform.position -= joltOffset;
		isJolted = false;

		// While time stands still (a pause) the camera rests too.
		if (shakeTimeLeft <= 0f || Time.deltaTime <= 0f)
			return;
		shakeTimeLeft -= Time.deltaTime;

		joltOffset = (transform.right * Random.Range(-1f, 1f) + transform.up * Random.Range(-1f, 1f)) * magnitude;
		transform.position += joltOffset;
		joltedPosition = transform.position;
		isJolted = true;
	}
}
