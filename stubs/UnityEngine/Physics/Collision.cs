// Stand-in for the Unity engine: Collision, what OnCollisionEnter gets about the other side.
namespace UnityEngine
{
	public class Collision
	{
		Collider m_Collider;
		Rigidbody m_Rigidbody;

		internal Collision(Collider other, Rigidbody otherBody)
		{
			m_Collider = other;
			m_Rigidbody = otherBody;
		}

		public Collider collider { get { return m_Collider; } }
		/// <summary>The other side's Rigidbody object if it has one, else its collider's object (as in Unity).</summary>
		public GameObject gameObject
		{
			get
			{
				if (m_Rigidbody != null) return m_Rigidbody.gameObject;
				return m_Collider != null ? m_Collider.gameObject : null;
			}
		}
		public Transform transform
		{
			get
			{
				if (m_Rigidbody != null) return m_Rigidbody.transform;
				return m_Collider != null ? m_Collider.transform : null;
			}
		}
	}
}
