// Stand-in for the Unity engine: UnityEngine.UI.Selectable, the base of buttons and toggles.
namespace UnityEngine.UI
{
	public class Selectable : Behaviour
	{
		bool m_Interactable = true;

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
	}
}
