// Stand-in for the Unity engine: CharacterController, a box that Move never takes down into the ground.
using System;

namespace UnityEngine
{
	public class CharacterController : Collider
	{
		Vector3 m_Center = new Vector3(0f, 0f, 0f);
		Vector3 m_Size = new Vector3(1f, 2f, 1f);
		float m_StepOffset = 0.3f;
		bool m_IsGrounded = false;
		CollisionFlags m_CollisionFlags = CollisionFlags.None;
		Vector3 m_Velocity;

		public CharacterController() { }

		/// <summary>Host-only (Unity has center with radius and height): the box's centre (local).</summary>
		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		/// <summary>Host-only: the box's size; radius and height read and write it too.</summary>
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }
		public float radius
		{
			get { return m_Size.x * 0.5f; }
			set { m_Size = new Vector3(value * 2f, m_Size.y, value * 2f); }
		}
		public float height
		{
			get { return m_Size.y; }
			set { m_Size = new Vector3(m_Size.x, value, m_Size.z); }
		}
		public float stepOffset { get { return m_StepOffset; } set { m_StepOffset = value; } }
		public bool isGrounded { get { return m_IsGrounded; } }
		public CollisionFlags collisionFlags { get { return m_CollisionFlags; } }
		public Vector3 velocity { get { return m_Velocity; } }

		internal override Vector3 LocalCenter { get { return m_Center; } }
		internal override Vector3 LocalSize { get { return m_Size; } }

		/// <summary>
		/// Moves the object by motion. Going down, it stops on the top of the highest enabled non-trigger
		/// collider below it (one whose top is under its middle or within stepOffset of its bottom), outside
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
				float reach = Math.Max(bottom + m_StepOffset, b.center.y);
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
			m_IsGrounded = (flags & CollisionFlags.Below) != 0;
			m_CollisionFlags = flags;
			float dt = Time.deltaTime;
			m_Velocity = dt > 0f ? new Vector3(motion.x / dt, dy / dt, motion.z / dt) : new Vector3(0f, 0f, 0f);
			return flags;
		}

		/// <summary>Moves at speed (per second) for this frame, with gravity.</summary>
		public bool SimpleMove(Vector3 speed)
		{
			float dt = Time.deltaTime;
			Move(new Vector3(speed.x * dt, Physics.gravity.y * dt, speed.z * dt));
			return m_IsGrounded;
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
