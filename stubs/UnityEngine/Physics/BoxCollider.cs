// Stand-in for the Unity engine: BoxCollider (centre and size, local; rotation ignored).
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		Vector3 m_Center = new Vector3(0f, 0f, 0f);
		Vector3 m_Size = new Vector3(1f, 1f, 1f);

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Vector3 LocalCenter { get { return m_Center; } }
		internal override Vector3 LocalSize { get { return m_Size; } }
	}
}
