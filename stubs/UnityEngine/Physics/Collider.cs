// Stand-in for the Unity engine: Collider, an axis-aligned world box (rotation and scale ignored).
namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_Enabled = true;
		bool m_IsTrigger = false;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

		/// <summary>The Rigidbody on this object or the nearest parent with one.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb != null)
						return rb;
				}
				return null;
			}
		}

		/// <summary>World box: position + centre, the local size (rotation and scale ignored).</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 p = transform.position;
				Vector3 c = LocalCenter;
				return new Bounds(new Vector3(p.x + c.x, p.y + c.y, p.z + c.z), LocalSize);
			}
		}

		internal virtual Vector3 LocalCenter { get { return new Vector3(0f, 0f, 0f); } }
		internal virtual Vector3 LocalSize { get { return new Vector3(0f, 0f, 0f); } }
	}
}
