// Stand-in for the Unity engine: UnityEngine.SceneManagement (the scripts name the namespace; SceneManager.LoadScene).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Inside a frame the scene comes at the frame's end, outside it at once.
		public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
	}
}
