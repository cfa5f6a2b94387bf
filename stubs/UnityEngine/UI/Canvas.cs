// Stand-in for the Unity engine: Canvas (render mode and camera, kept only).
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
		RenderMode m_RenderMode = RenderMode.ScreenSpaceOverlay;
		Camera m_WorldCamera;
		int m_SortingOrder = 0;
		float m_PlaneDistance = 100f;
		float m_ScaleFactor = 1f;

		public Canvas() { }

		public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; } }
		public Camera worldCamera { get { return m_WorldCamera; } set { m_WorldCamera = value; } }
		public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
		public float planeDistance { get { return m_PlaneDistance; } set { m_PlaneDistance = value; } }
		public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value; } }
	}
}
