// Stand-in for the Unity engine: UnityEngine.UI.SpriteState, a Selectable's sprites for its states.
namespace UnityEngine.UI
{
	public struct SpriteState
	{
		Sprite m_PressedSprite;

		public Sprite pressedSprite { get { return m_PressedSprite; } set { m_PressedSprite = value; } }
	}
}
