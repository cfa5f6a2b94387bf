// Stand-in for the Unity engine: Application (OpenURL prints `url: ...`, LoadLevel, LoadLevelAsync), AsyncOperation, Resources and Screen.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static void OpenURL(string url) { EngineHost.Print("url: " + url); }

		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		[Obsolete("Use SceneManager.LoadSceneAsync")]
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoadAsync(levelName); }

		[Obsolete("Use SceneManager.GetActiveScene")]
		public static string loadedLevelName { get { return Engine.s_ActiveScene; } }

		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return true; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static string persistentDataPath { get { return Environment.CurrentDirectory; } }
		public static string dataPath { get { return Environment.CurrentDirectory; } }
		public static string version { get { return "1.0"; } }
		public static string productName { get { return "Game"; } }

		// Quitting is the host's business: nothing happens.
		public static void Quit() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string m_SceneName;
		internal bool m_AllowSceneActivation = true;
		internal bool m_IsDone;

		internal AsyncOperation() { }

		public bool isDone { get { return m_IsDone; } }

		// Loading itself takes no time here: 0.9 until the scene is let in, then 1.
		public float progress { get { return m_IsDone ? 1f : 0.9f; } }

		public int priority { get; set; }

		public bool allowSceneActivation
		{
			get { return m_AllowSceneActivation; }
			set { m_AllowSceneActivation = value; }
		}

		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			m_IsDone = true;
			completed?.Invoke(this);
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

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return o != null && systemTypeInstance != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			var op = new AsyncOperation();
			op.m_IsDone = true;
			return op;
		}
	}

	public static class Screen
	{
		internal static int s_Width = 1280;
		internal static int s_Height = 720;

		public static int width { get { return s_Width; } }
		public static int height { get { return s_Height; } }
		public static float dpi { get { return 160f; } }
		public static bool fullScreen { get; set; } = true;
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_Width = width;
			s_Height = height;
			fullScreen = fullscreen;
		}

		internal static void ResetState()
		{
			s_Width = 1280;
			s_Height = 720;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
