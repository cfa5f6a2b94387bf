// Stand-in for the Unity engine: CanvasGroup (alpha within 0..1).
namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		float m_Alpha = 1f;

		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}
	}
}
