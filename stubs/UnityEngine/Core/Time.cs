// Stand-in for the Unity engine: Time (frames of 1/60 s real time; scaled time; fixed steps of 0.02 s).
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;            // scaled
		internal static double s_FixedTime;       // scaled, the last fixed step's
		internal static float s_DeltaTime;
		internal static float s_TimeScale = 1f;
		internal const float s_FixedDeltaTime = 0.02f;
		internal static int s_FrameCount;
		internal static bool s_InFixedStep;

		// Inside FixedUpdate (and physics) time and deltaTime are the fixed step's, as in Unity.
		public static float time { get { return (float)(s_InFixedStep ? s_FixedTime : s_Time); } }
		public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }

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

		internal static void ResetState()
		{
			s_Time = 0;
			s_FixedTime = 0;
			s_DeltaTime = 0f;
			s_TimeScale = 1f;
			s_FrameCount = 0;
			s_InFixedStep = false;
		}
	}
}
