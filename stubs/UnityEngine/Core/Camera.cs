// Stand-in for the Unity engine: Camera (Camera.main is the first enabled Camera on an active object tagged MainCamera).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.s_SceneObjects)
				{
					if (go.m_Destroyed || go.m_Tag != "MainCamera" || !go.activeInHierarchy)
						continue;
					foreach (Component c in go.m_Components)
						if (c is Camera cam && cam.m_Enabled && !cam.m_Destroyed)
							return cam;
				}
				return null;
			}
		}
	}
}
