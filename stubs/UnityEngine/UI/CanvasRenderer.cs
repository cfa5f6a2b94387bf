// Stand-in for the Unity engine: CanvasRenderer, where a UI Graphic's faded alpha is kept.
namespace UnityEngine
{
	public class CanvasRenderer : Component
	{
		float m_Alpha = 1f;

		public float GetAlpha() { return m_Alpha; }
		public void SetAlpha(float alpha) { m_Alpha = alpha; }
	}
}
