// Stand-in for the Unity engine: Random (int Range excludes max, float Range includes both ends; seeded the same on every start and Reset).
using System;

namespace UnityEngine
{
	public static class Random
	{
		internal const int DefaultSeed = 12345;
		static System.Random s_Rng = new System.Random(DefaultSeed);
		static int s_Seed = DefaultSeed;

		public static void InitState(int seed)
		{
			s_Seed = seed;
			s_Rng = new System.Random(seed);
		}

		[Obsolete("Use InitState")]
		public static int seed
		{
			get { return s_Seed; }
			set { InitState(value); }
		}

		// A float in [0, 1], both ends included.
		static float Unit() { return s_Rng.Next(0, 0x1000001) / (float)0x1000000; }

		public static float value { get { return Unit(); } }

		public static float Range(float min, float max) { return min + (max - min) * Unit(); }

		public static int Range(int min, int max)
		{
			if (max > min)
				return s_Rng.Next(min, max);
			if (max < min)
				return min - s_Rng.Next(0, min - max);
			return min;
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				while (true)
				{
					var v = insideUnitSphere;
					if (v.sqrMagnitude > 1e-6f)
						return v.normalized;
				}
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				while (true)
				{
					var v = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}

		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }

		internal static void ResetState() { InitState(DefaultSeed); }
	}
}
