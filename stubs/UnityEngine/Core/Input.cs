// Stand-in for the Unity engine: Input with one finger (set by the host), Touch and TouchPhase; the mouse calls mirror the finger.
using System;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4,
	}

	public struct Touch
	{
		internal int m_FingerId;
		internal Vector2 m_Position;
		internal Vector2 m_DeltaPosition;
		internal TouchPhase m_Phase;
		internal int m_TapCount;

		public int fingerId { get { return m_FingerId; } set { m_FingerId = value; } }
		public Vector2 position { get { return m_Position; } set { m_Position = value; } }
		public Vector2 rawPosition { get { return m_Position; } }
		public Vector2 deltaPosition { get { return m_DeltaPosition; } set { m_DeltaPosition = value; } }
		public float deltaTime { get { return Time.unscaledDeltaTime; } }
		public int tapCount { get { return m_TapCount; } set { m_TapCount = value; } }
		public TouchPhase phase { get { return m_Phase; } set { m_Phase = value; } }
	}

	public static class Input
	{
		static bool s_HasTouch;
		static Touch s_Touch;
		static Vector2 s_LastPosition;

		public static int touchCount { get { return s_HasTouch ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (!s_HasTouch || index != 0)
				throw new ArgumentException("Index out of bounds.");
			return s_Touch;
		}

		public static Touch[] touches { get { return s_HasTouch ? new[] { s_Touch } : new Touch[0]; } }

		public static bool touchSupported { get { return true; } }
		public static bool multiTouchEnabled { get; set; } = true;

		public static Vector3 mousePosition { get { return new Vector3(s_LastPosition.x, s_LastPosition.y, 0f); } }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && s_HasTouch && s_Touch.m_Phase != TouchPhase.Ended && s_Touch.m_Phase != TouchPhase.Canceled;
		}

		public static bool GetMouseButtonDown(int button) { return button == 0 && s_HasTouch && s_Touch.m_Phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_HasTouch && s_Touch.m_Phase == TouchPhase.Ended; }

		// No keyboard or game pad here.
		public static float GetAxis(string axisName) { return 0f; }
		public static float GetAxisRaw(string axisName) { return 0f; }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
		public static bool anyKey { get { return s_HasTouch; } }
		public static bool anyKeyDown { get { return s_HasTouch && s_Touch.m_Phase == TouchPhase.Began; } }

		internal static void SetTouch(Vector2 position, TouchPhase phase)
		{
			Vector2 delta = s_HasTouch ? position - s_Touch.m_Position : Vector2.zero;
			s_Touch = new Touch
			{
				m_FingerId = 0,
				m_Position = position,
				m_DeltaPosition = delta,
				m_Phase = phase,
				m_TapCount = 1,
			};
			s_HasTouch = true;
			s_LastPosition = position;
		}

		internal static void ReleaseTouch()
		{
			SetTouch(s_HasTouch ? s_Touch.m_Position : s_LastPosition, TouchPhase.Ended);
			s_Touch.m_DeltaPosition = Vector2.zero;
		}

		// After each frame: Began and Moved turn Stationary; Ended and Canceled are gone.
		internal static void EndFrame()
		{
			if (!s_HasTouch)
				return;
			switch (s_Touch.m_Phase)
			{
				case TouchPhase.Began:
				case TouchPhase.Moved:
					s_Touch.m_Phase = TouchPhase.Stationary;
					s_Touch.m_DeltaPosition = Vector2.zero;
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					s_HasTouch = false;
					break;
			}
		}

		internal static void ResetState()
		{
			s_HasTouch = false;
			s_Touch = default(Touch);
			s_LastPosition = Vector2.zero;
		}
	}
}
