// Stand-in for the Unity engine: UnityEngine.SceneManagement (SceneManager.LoadScene, the active Scene).
using System;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1,
	}

	public struct Scene
	{
		internal string m_Name;

		public string name { get { return m_Name; } }
		public string path { get { return m_Name; } }
		public bool isLoaded { get { return !string.IsNullOrEmpty(m_Name); } }
		public int buildIndex { get { return -1; } }
		public bool IsValid() { return !string.IsNullOrEmpty(m_Name); }
	}

	public static class SceneManager
	{
		// Single loads only: inside a frame the scene comes at the frame's end, outside it at once.
		public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }

		public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestLoad(sceneName); }

		public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestLoadAsync(sceneName); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Engine.RequestLoadAsync(sceneName); }

		public static Scene GetActiveScene() { return new Scene { m_Name = Engine.s_ActiveScene }; }

		public static int sceneCount { get { return string.IsNullOrEmpty(Engine.s_ActiveScene) ? 0 : 1; } }
	}
}
