// Stand-in for the Easy Mobile Joystick plug-in: a virtual stick read from the first finger. Where the
// touch began is the stick's centre; position is the finger's offset from it over radius, at most 1 long,
// and zero while no finger is down.
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
	public float radius = 100f;	// screen pixels for a full push
	public Vector2 position;

	Vector2 centre;
	bool held;

	void Update()
	{
		if (Input.touchCount <= 0)
		{
			Release();
			return;
		}
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Ended)
		{
			Release();
			return;
		}
		// A finger already down when the stick was switched on is centred where the stick first sees it.
		if (touch.phase == TouchPhase.Began || !held)
		{
			centre = touch.position;
			held = true;
		}
		float x = 0f, y = 0f;
		if (radius > 0f)
		{
			x = (touch.position.x - centre.x) / radius;
			y = (touch.position.y - centre.y) / radius;
		}
		float length = (float)System.Math.Sqrt(x * x + y * y);
		if (length > 1f)
		{
			x /= length;
			y /= length;
		}
		position = new Vector2(x, y);
	}

	// A hidden stick lets go, so it never reports a stale push.
	void OnDisable()
	{
		Release();
	}

	void Release()
	{
		held = false;
		position = new Vector2(0f, 0f);
	}
}
