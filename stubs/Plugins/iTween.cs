// Stand-in for the iTween plug-in: only MoveTo and RotateBy, the two calls the scripts make. Each call
// puts an iTween component on the target (or reuses the one already doing that kind of tween, so the
// new tween replaces the old), and the frame loop's Update moves the transform evenly over the time.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum TweenType { Move, Rotate }

	public TweenType type;
	public float time;
	public float elapsed;
	public Vector3 from;		// Move: world position at the call
	public Vector3 to;			// Move: world position to reach
	public Vector3 degrees;		// Rotate: the whole rotation, in degrees
	public float doneFraction;	// Rotate: the part of it already applied

	/// <summary>
	/// Moves target to position (world space) over time seconds.
	/// </summary>
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		if (target == null)
			return;
		iTween tween = Tween(target, TweenType.Move, time);
		tween.from = target.transform.position;
		tween.to = position;
		tween.Step(0f);
	}

	/// <summary>
	/// Turns target by amount, counted in whole turns (0.5 is 180 degrees), about its own axes over time seconds.
	/// </summary>
	public static void RotateBy(GameObject target, Vector3 amount, float time)
	{
		if (target == null)
			return;
		iTween tween = Tween(target, TweenType.Rotate, time);
		tween.degrees = new Vector3(amount.x * 360f, amount.y * 360f, amount.z * 360f);
		tween.doneFraction = 0f;
		tween.Step(0f);
	}

	static iTween Tween(GameObject target, TweenType type, float time)
	{
		iTween tween = null;
		foreach (iTween t in target.GetComponents<iTween>())
		{
			if (t.type == type)
			{
				tween = t;
				break;
			}
		}
		if (tween == null)
		{
			tween = target.AddComponent<iTween>();
			tween.type = type;
		}
		tween.time = time;
		tween.elapsed = 0f;
		tween.enabled = true;
		return tween;
	}

	void Update()
	{
		Step(Time.deltaTime);
	}

	// Advances the tween by dt seconds; a finished tween switches itself off.
	void Step(float dt)
	{
		elapsed += dt;
		float f = time > 0f ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
		if (type == TweenType.Move)
		{
			transform.position = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
		}
		else
		{
			float d = f - doneFraction;
			transform.Rotate(degrees.x * d, degrees.y * d, degrees.z * d);
			doneFraction = f;
		}
		if (f >= 1f)
			enabled = false;
	}
}
