// Stand-in for the Unity engine: UnityEngine.UI.Graphic, a UI element's colour; cross-fades reach their target at once.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);
		bool m_RaycastTarget = true;
		CanvasRenderer m_CanvasRenderer;

		public Graphic() { }

		public virtual Color color { get { return m_Color; } set { m_Color = value; } }
		public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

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

		/// <summary>The nearest Canvas on this object or above.</summary>
		public Canvas canvas
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Canvas c = t.GetComponent<Canvas>();
					if (c != null)
						return c;
				}
				return null;
			}
		}

		/// <summary>Sets color to the target at once (its alpha only when useAlpha).</summary>
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
		{
			CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
		}

		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
		{
			if (!useRGB && !useAlpha)
				return;
			Color c = m_Color;
			if (useRGB) { c.r = targetColor.r; c.g = targetColor.g; c.b = targetColor.b; }
			if (useAlpha) c.a = targetColor.a;
			color = c;
		}

		/// <summary>Sets canvasRenderer's alpha to the target at once.</summary>
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			canvasRenderer.SetAlpha(alpha);
		}

		public virtual void SetAllDirty() { }
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }
	}

	public class MaskableGraphic : Graphic
	{
		bool m_Maskable = true;

		public MaskableGraphic() { }

		public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }
	}
}
