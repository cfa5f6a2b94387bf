// Stand-in for the Unity engine: CharacterController, a box that Move never takes down into the ground.
using System;

namespace UnityEngine
{
	public class CharacterController : Collider
	{
		const float StepOffset = 0.3f;
		Vector3 m_Center = new Vector3(0f, 0f, 0f);
		Vector3 m_Size = new Vector3(1f, 2f, 1f);

		/// <summary>Host-only (Unity has center with radius and height): the box's centre (local).</summary>
		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		/// <summary>Host-only: the box's size.</summary>
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Vector3 LocalCenter { get { return m_Center; } }
		internal override Vector3 LocalSize { get { return m_Size; } }

		/// <summary>
		/// Moves the object by motion. Going down, it stops on the top of the highest enabled non-trigger
		/// collider below it (one whose top is under its middle or within the step offset of its bottom), outside
		/// its own hierarchy and not ignored with it. Sideways and upward moves are free.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			if (!enabled || !gameObject.activeInHierarchy)
				return CollisionFlags.None;
			Vector3 start = transform.position;
			CollisionFlags flags = CollisionFlags.None;
			float dy = motion.y;
			if (dy < 0f)
			{
				Bounds b = bounds;
				Vector3 lo = b.min, hi = b.max;
				float bottom = lo.y;
				float reach = Math.Max(bottom + StepOffset, b.center.y);
				float x0 = lo.x + motion.x, x1 = hi.x + motion.x, z0 = lo.z + motion.z, z1 = hi.z + motion.z;
				bool found = false;
				float floor = float.NegativeInfinity;
				foreach (Collider c in Physics.ActiveColliders())
				{
					if (c.isTrigger || ReferenceEquals(c, this) || Physics.GetIgnoreCollision(this, c) || InOwnHierarchy(c.transform))
						continue;
					Bounds cb = c.bounds;
					Vector3 clo = cb.min, chi = cb.max;
					if (clo.x >= x1 || chi.x <= x0 || clo.z >= z1 || chi.z <= z0)
						continue;
					if (chi.y > reach)
						continue;
					found = true;
					if (chi.y > floor)
						floor = chi.y;
				}
				if (found && bottom + dy <= floor)
				{
					dy = floor - bottom;
					flags |= CollisionFlags.Below;
				}
			}
			transform.position = new Vector3(start.x + motion.x, start.y + dy, start.z + motion.z);
			return flags;
		}

		// This object, its children and its parents.
		bool InOwnHierarchy(Transform other)
		{
			Transform self = transform;
			for (Transform t = other; t != null; t = t.parent)
				if (ReferenceEquals(t, self))
					return true;
			for (Transform t = self.parent; t != null; t = t.parent)
				if (ReferenceEquals(t, other))
					return true;
			return false;
		}
	}
}
