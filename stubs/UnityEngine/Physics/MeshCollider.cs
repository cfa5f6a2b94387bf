// Stand-in for the Unity engine: MeshCollider; there are no meshes, so the host gives it a box (center, size).
namespace UnityEngine
{
	public class MeshCollider : Collider
	{
		Vector3 m_Center = new Vector3(0f, 0f, 0f);
		Vector3 m_Size = new Vector3(1f, 1f, 1f);

		/// <summary>Host-only: the box's centre (local).</summary>
		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		/// <summary>Host-only: the box's size.</summary>
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Vector3 LocalCenter { get { return m_Center; } }
		internal override Vector3 LocalSize { get { return m_Size; } }
	}
}
