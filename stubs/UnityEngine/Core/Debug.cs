// Stand-in for the Unity engine: Debug (Log prints `log: <message>`; warnings, errors and drawing print nothing).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print("log: " + ToText(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args)); }

		public static void LogWarning(object message) { }
		public static void LogWarning(object message, Object context) { }
		public static void LogWarningFormat(string format, params object[] args) { }
		public static void LogError(object message) { }
		public static void LogError(object message, Object context) { }
		public static void LogErrorFormat(string format, params object[] args) { }
		public static void LogException(Exception exception) { }
		public static void LogException(Exception exception, Object context) { }

		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

		public static void Break() { }
		public static bool isDebugBuild { get { return false; } }

		static string ToText(object message)
		{
			if (message == null)
				return "Null";
			if (message is IFormattable f)
				return f.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
			return message.ToString();
		}
	}
}
