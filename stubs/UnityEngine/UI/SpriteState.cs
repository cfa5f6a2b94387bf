// Stand-in for the Unity engine: UnityEngine.UI.SpriteState, a Selectable's sprites for its states.
namespace UnityEngine.UI
{
	public struct SpriteState
	{
		Sprite m_HighlightedSprite;
		Sprite m_PressedSprite;
		Sprite m_DisabledSprite;

		public Sprite highlightedSprite { get { return m_HighlightedSprite; } set { m_HighlightedSprite = value; } }
		public Sprite pressedSprite { get { return m_PressedSprite; } set { m_PressedSprite = value; } }
		public Sprite disabledSprite { get { return m_DisabledSprite; } set { m_DisabledSprite = value; } }
	}
}
