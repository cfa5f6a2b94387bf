// Stand-in for the Unity engine: CanvasGroup (alpha within 0..1, interactable, blocksRaycasts).
namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		float m_Alpha = 1f;
		bool m_Interactable = true;
		bool m_BlocksRaycasts = true;
		bool m_IgnoreParentGroups = false;

		public CanvasGroup() { }

		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}
		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }
		public bool ignoreParentGroups { get { return m_IgnoreParentGroups; } set { m_IgnoreParentGroups = value; } }
	}
}
