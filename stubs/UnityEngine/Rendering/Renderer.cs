// Stand-in for the Unity engine: Renderer; nothing is drawn, it keeps enabled and its materials.
namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material[] m_Materials = new Material[1];

		public Renderer() { }

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }

		/// <summary>The first material (material and sharedMaterial are the same one here).</summary>
		public Material material
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set
			{
				if (m_Materials.Length == 0)
					m_Materials = new Material[1];
				m_Materials[0] = value;
			}
		}
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
	}
}
