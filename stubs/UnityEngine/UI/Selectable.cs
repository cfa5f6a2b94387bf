// Stand-in for the Unity engine: UnityEngine.UI.Selectable, the base of buttons and toggles.
namespace UnityEngine.UI
{
	public class Selectable : Behaviour
	{
		bool m_Interactable = true;
		Graphic m_TargetGraphic;
		SpriteState m_SpriteState;

		public Selectable() { }

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
		public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
		public SpriteState spriteState { get { return m_SpriteState; } set { m_SpriteState = value; } }

		/// <summary>interactable, and no CanvasGroup above (up to one with ignoreParentGroups) switches interaction off.</summary>
		public virtual bool IsInteractable()
		{
			if (!m_Interactable)
				return false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				CanvasGroup g = t.GetComponent<CanvasGroup>();
				if (g != null && g.enabled)
				{
					if (!g.interactable)
						return false;
					if (g.ignoreParentGroups)
						break;
				}
			}
			return true;
		}
	}
}
