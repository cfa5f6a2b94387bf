// Stand-in for the Unity engine: UnityEngine.UI.Toggle (nothing listens to its changes here).
namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		bool m_IsOn = false;

		public bool isOn { get { return m_IsOn; } set { m_IsOn = value; } }
	}
}
