// Stand-in for the Unity engine: Debug (Log prints `log: <message>`).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print("log: " + ToText(message)); }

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
