// Stand-in for the Unity engine: Mathf, float maths helpers.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI * 2.0 / 360.0);
		public const float Rad2Deg = (float)(360.0 / (Math.PI * 2.0));
		public static readonly float Epsilon = float.Epsilon;

		public static float Sin(float f) { return (float)Math.Sin(f); }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}

		public static int Clamp(int value, int min, int max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}

		public static float Clamp01(float value)
		{
			if (value < 0f) return 0f;
			if (value > 1f) return 1f;
			return value;
		}

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		// Formats like Unity's (Mono's) ToString: invariant culture, and no "-0.0" for values that round to zero.
		internal static string Format(float value, string format)
		{
			string s = value.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
			if (s.Length > 1 && s[0] == '-')
			{
				bool zero = true;
				for (int i = 1; i < s.Length; i++)
					if (s[i] != '0' && s[i] != '.')
					{
						zero = false;
						break;
					}
				if (zero)
					s = s.Substring(1);
			}
			return s;
		}
	}
}
