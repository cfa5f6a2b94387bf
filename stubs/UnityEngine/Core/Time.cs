// Stand-in for the Unity engine: Time (frames of 1/60 s real time; scaled time; fixed steps of fixedDeltaTime).
using System;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;            // scaled
		internal static double s_FixedTime;       // scaled, the last fixed step's
		internal static double s_UnscaledTime;
		internal static double s_LevelLoadTime;
		internal static float s_DeltaTime;
		internal static float s_UnscaledDeltaTime;
		internal static float s_TimeScale = 1f;
		internal static float s_FixedDeltaTime = 0.02f;
		internal static float s_MaximumDeltaTime = 1f / 3f;
		internal static int s_FrameCount;
		internal static bool s_InFixedStep;

		// Inside FixedUpdate (and physics) time and deltaTime are the fixed step's, as in Unity.
		public static float time { get { return (float)(s_InFixedStep ? s_FixedTime : s_Time); } }
		public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }
		public static float unscaledTime { get { return (float)s_UnscaledTime; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
		public static float smoothDeltaTime { get { return s_DeltaTime; } }
		public static float fixedTime { get { return (float)s_FixedTime; } }
		public static float fixedUnscaledDeltaTime { get { return s_FixedDeltaTime; } }
		public static float realtimeSinceStartup { get { return (float)s_UnscaledTime; } }
		public static float timeSinceLevelLoad { get { return (float)(s_Time - s_LevelLoadTime); } }
		public static int frameCount { get { return s_FrameCount; } }
		public static bool inFixedTimeStep { get { return s_InFixedStep; } }

		public static float timeScale
		{
			get { return s_TimeScale; }
			set
			{
				if (value < 0f || float.IsNaN(value))
					return;  // Unity logs an error and keeps the old scale
				s_TimeScale = value;
			}
		}

		public static float fixedDeltaTime
		{
			get { return s_FixedDeltaTime; }
			set { s_FixedDeltaTime = Math.Max(0.0001f, value); }
		}

		public static float maximumDeltaTime
		{
			get { return s_MaximumDeltaTime; }
			set { s_MaximumDeltaTime = value; }
		}

		internal static void ResetState()
		{
			s_Time = 0;
			s_FixedTime = 0;
			s_UnscaledTime = 0;
			s_LevelLoadTime = 0;
			s_DeltaTime = 0f;
			s_UnscaledDeltaTime = 0f;
			s_TimeScale = 1f;
			s_FixedDeltaTime = 0.02f;
			s_MaximumDeltaTime = 1f / 3f;
			s_FrameCount = 0;
			s_InFixedStep = false;
		}
	}
}
