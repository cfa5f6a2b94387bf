// Stand-in for the Unity engine: CanvasRenderer, where a UI Graphic's faded alpha and colour are kept.
namespace UnityEngine
{
	public class CanvasRenderer : Component
	{
		float m_Alpha = 1f;
		Color m_Color = new Color(1f, 1f, 1f, 1f);
		bool m_CullTransparentMesh = false;

		public CanvasRenderer() { }

		public float GetAlpha() { return m_Alpha; }
		public void SetAlpha(float alpha) { m_Alpha = alpha; }
		public Color GetColor() { return m_Color; }
		public void SetColor(Color color) { m_Color = color; }
		public bool cullTransparentMesh { get { return m_CullTransparentMesh; } set { m_CullTransparentMesh = value; } }
	}
}
