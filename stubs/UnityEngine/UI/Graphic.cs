// Stand-in for the Unity engine: UnityEngine.UI.Graphic, a UI element's colour; cross-fades reach their target at once.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);
		CanvasRenderer m_CanvasRenderer;

		public virtual Color color { get { return m_Color; } set { m_Color = value; } }

		/// <summary>The object's CanvasRenderer, added on first use.</summary>
		public CanvasRenderer canvasRenderer
		{
			get
			{
				if (m_CanvasRenderer == null)
				{
					m_CanvasRenderer = GetComponent<CanvasRenderer>();
					if (m_CanvasRenderer == null)
						m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
				}
				return m_CanvasRenderer;
			}
		}

		/// <summary>Sets color to the target at once (its alpha only when useAlpha).</summary>
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
		{
			Color c = m_Color;
			c.r = targetColor.r; c.g = targetColor.g; c.b = targetColor.b;
			if (useAlpha) c.a = targetColor.a;
			color = c;
		}

		/// <summary>Sets canvasRenderer's alpha to the target at once.</summary>
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			canvasRenderer.SetAlpha(alpha);
		}
	}
}
