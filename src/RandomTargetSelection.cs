using UnityEngine;

/// <summary>
/// Makes an alien pick a random human every interval seconds and turn toward it.
/// </summary>
public class RandomTargetSelection : MonoBehaviour {

	public float interval = 3f, turnSpeed = 2f;

	Transform target;
	float nextPickTime;

	void Update()
	{
		if (Time.time >= nextPickTime)
		{
			nextPickTime = Time.time + interval;
			pickTarget();
		}
		if (target != null)
			UtilityFunctions.lookAtTarget(transform, target, turnSpeed);
	}

	void pickTarget()
	{
		GameObject[] humans = GameObject.FindGameObjectsWithTag("Human");
		// With no humans left the alien keeps no target.
		target = humans.Length > 0 ? humans[Random.Range(0, humans.Length)].transform : null;
	}
}
