// Stand-in for the Unity engine: Random (int Range excludes max, float Range includes both ends; seeded the same on every start and Reset).
namespace UnityEngine
{
	public static class Random
	{
		internal const int DefaultSeed = 12345;
		static System.Random s_Rng = new System.Random(DefaultSeed);

		public static void InitState(int seed) { s_Rng = new System.Random(seed); }

		// A float in [0, 1], both ends included.
		static float Unit() { return s_Rng.Next(0, 0x1000001) / (float)0x1000000; }

		public static float Range(float min, float max) { return min + (max - min) * Unit(); }

		public static int Range(int min, int max)
		{
			if (max > min)
				return s_Rng.Next(min, max);
			if (max < min)
				return min - s_Rng.Next(0, min - max);
			return min;
		}

		internal static void ResetState() { InitState(DefaultSeed); }
	}
}
