// Stand-in for the Unity engine: RenderMode, where a Canvas draws.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay = 0,
		ScreenSpaceCamera = 1
	}
}
