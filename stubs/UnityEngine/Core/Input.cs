// Stand-in for the Unity engine: Input with one finger (set by the host), Touch and TouchPhase.
using System;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		/// <summary>
		/// Unity's TouchPhase also has Canceled; this stub lacks it, so a released finger always
		/// ends as Ended.
		/// </summary>
		Ended = 3,
	}

	public struct Touch
	{
		internal Vector2 m_Position;
		internal TouchPhase m_Phase;

		public Vector2 position { get { return m_Position; } }
		public TouchPhase phase { get { return m_Phase; } }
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

		internal static void SetTouch(Vector2 position, TouchPhase phase)
		{
			s_Touch = new Touch { m_Position = position, m_Phase = phase };
			s_HasTouch = true;
			s_LastPosition = position;
		}

		internal static void ReleaseTouch()
		{
			SetTouch(s_HasTouch ? s_Touch.m_Position : s_LastPosition, TouchPhase.Ended);
		}

		// After each frame: Began and Moved turn Stationary; Ended is gone.
		internal static void EndFrame()
		{
			if (!s_HasTouch)
				return;
			switch (s_Touch.m_Phase)
			{
				case TouchPhase.Began:
				case TouchPhase.Moved:
					s_Touch.m_Phase = TouchPhase.Stationary;
					break;
				case TouchPhase.Ended:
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
