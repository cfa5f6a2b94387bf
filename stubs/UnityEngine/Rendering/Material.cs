// Stand-in for the Unity engine: Material, known by its name and colour.
namespace UnityEngine
{
	public class Material : Object
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);

		public Material() { }

		/// <summary>A copy of source (name and colour).</summary>
		public Material(Material source)
		{
			if (source != null)
			{
				name = source.name;
				m_Color = source.m_Color;
			}
		}

		public Color color { get { return m_Color; } set { m_Color = value; } }
		public Color GetColor(string propertyName) { return m_Color; }
		public void SetColor(string propertyName, Color value) { m_Color = value; }
	}
}
