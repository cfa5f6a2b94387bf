// Stand-in for the Unity engine: Application (OpenURL prints `url: ...`, LoadLevel, LoadLevelAsync), AsyncOperation and Resources.
using System;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Unity opens the address in the device's browser or handler; this stub only prints it.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.Print("url: " + url); }

		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		[Obsolete("Use SceneManager.LoadSceneAsync")]
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoadAsync(levelName); }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string m_SceneName;
		internal bool m_AllowSceneActivation = true;
		internal bool m_IsDone;

		internal AsyncOperation() { }

		public bool isDone { get { return m_IsDone; } }

		public bool allowSceneActivation
		{
			get { return m_AllowSceneActivation; }
			set { m_AllowSceneActivation = value; }
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			if (path != null && Engine.s_Resources.TryGetValue(path, out Object o) && o)
				return o;
			return null;
		}
	}
}
