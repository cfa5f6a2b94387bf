// Stand-in for the Unity engine: SphereCollider (its box is the sphere's bounding cube).
namespace UnityEngine
{
	public class SphereCollider : Collider
	{
		Vector3 m_Center = new Vector3(0f, 0f, 0f);
		float m_Radius = 0.5f;

		public SphereCollider() { }

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public float radius { get { return m_Radius; } set { m_Radius = value; } }

		internal override Vector3 LocalCenter { get { return m_Center; } }
		internal override Vector3 LocalSize { get { float d = m_Radius * 2f; return new Vector3(d, d, d); } }
	}
}
