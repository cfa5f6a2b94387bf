// Stand-in for the Unity engine: Bounds, an axis-aligned box (what Collider.bounds returns).
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_Center = center;
			// Negative sizes are made positive here, while Unity's constructor halves the size as
			// given.
			m_Extents = new Vector3(Math.Abs(size.x) * 0.5f, Math.Abs(size.y) * 0.5f, Math.Abs(size.z) * 0.5f);
		}

		public Vector3 center { get { return m_Center; } }
		public Vector3 min
		{
			get { return new Vector3(m_Center.x - m_Extents.x, m_Center.y - m_Extents.y, m_Center.z - m_Extents.z); }
		}
		public Vector3 max
		{
			get { return new Vector3(m_Center.x + m_Extents.x, m_Center.y + m_Extents.y, m_Center.z + m_Extents.z); }
		}

		public Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 lo = min, hi = max;
			return new Vector3(Clamp(point.x, lo.x, hi.x), Clamp(point.y, lo.y, hi.y), Clamp(point.z, lo.z, hi.z));
		}

		public float SqrDistance(Vector3 point)
		{
			Vector3 c = ClosestPoint(point);
			float dx = point.x - c.x, dy = point.y - c.y, dz = point.z - c.z;
			return dx * dx + dy * dy + dz * dz;
		}

		static float Clamp(float v, float lo, float hi)
		{
			return v < lo ? lo : (v > hi ? hi : v);
		}
	}
}
