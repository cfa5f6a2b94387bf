// Stand-in for the Unity engine: UnityEngine.UI.Image (fillAmount kept within 0..1).
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		float m_FillAmount = 1f;

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}
	}
}
