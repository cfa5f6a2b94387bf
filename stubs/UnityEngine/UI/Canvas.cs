// Stand-in for the Unity engine: Canvas (render mode and camera, kept only).
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
		RenderMode m_RenderMode = RenderMode.ScreenSpaceOverlay;
		Camera m_WorldCamera;

		public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; } }
		public Camera worldCamera { get { return m_WorldCamera; } set { m_WorldCamera = value; } }
	}
}
