// Stand-in for the Unity engine: Rigidbody, moved by Physics.Simulate each fixed step (no collision response; mass 1).
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		const float AngularDrag = 0.05f;
		const float MaxAngularVelocity = 7f;

		// Plain fields, so Instantiate copies them.
		Vector3 m_Velocity;
		Vector3 m_AngularVelocity;
		float m_Drag = 0f;
		bool m_IsKinematic = false;
		bool m_UseGravity = true;
		// Force waits for the next step.
		Vector3 m_PendingAcceleration;
		Vector3 m_PendingAngularAcceleration;

		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public float drag { get { return m_Drag; } set { m_Drag = value < 0f ? 0f : value; } }
		public bool useGravity { get { return m_UseGravity; } set { m_UseGravity = value; } }
		public RigidbodyConstraints constraints { get; set; }

		/// <summary>A kinematic body is moved only by its transform; switching it on drops its motion.</summary>
		public bool isKinematic
		{
			get { return m_IsKinematic; }
			set
			{
				if (value && !m_IsKinematic)
				{
					m_Velocity = new Vector3(0f, 0f, 0f);
					m_AngularVelocity = new Vector3(0f, 0f, 0f);
					m_PendingAcceleration = new Vector3(0f, 0f, 0f);
					m_PendingAngularAcceleration = new Vector3(0f, 0f, 0f);
				}
				m_IsKinematic = value;
			}
		}

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		/// <summary>Force acts at the next step, Impulse at once. A kinematic body ignores it.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (m_IsKinematic)
				return;
			if (mode == ForceMode.Impulse)
				m_Velocity = Add(m_Velocity, force);
			else
				m_PendingAcceleration = Add(m_PendingAcceleration, force);
		}

		/// <summary>Like AddForce, on the angular velocity (inertia 1).</summary>
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			if (m_IsKinematic)
				return;
			if (mode == ForceMode.Impulse)
				m_AngularVelocity = ClampAngular(Add(m_AngularVelocity, torque));
			else
				m_PendingAngularAcceleration = Add(m_PendingAngularAcceleration, torque);
		}

		/// <summary>One fixed step: gravity, pending forces, drag, then the move and turn.</summary>
		internal void Step(float dt)
		{
			if (m_IsKinematic)
				return;
			Vector3 v = m_Velocity;
			if (m_UseGravity)
				v = Add(v, Scale(Physics.s_Gravity, dt));
			v = Add(v, Scale(m_PendingAcceleration, dt));
			m_PendingAcceleration = new Vector3(0f, 0f, 0f);
			v = Scale(v, 1f / (1f + m_Drag * dt));
			m_Velocity = v;
			if (v.x != 0f || v.y != 0f || v.z != 0f)
				transform.position = Add(transform.position, Scale(v, dt));

			Vector3 w = Add(m_AngularVelocity, Scale(m_PendingAngularAcceleration, dt));
			m_PendingAngularAcceleration = new Vector3(0f, 0f, 0f);
			w = Scale(w, 1f / (1f + AngularDrag * dt));
			w = ClampAngular(w);
			m_AngularVelocity = w;
			float speed = (float)Math.Sqrt(w.x * w.x + w.y * w.y + w.z * w.z);
			if (speed > 1e-9f)
			{
				// A turn of speed*dt radians about w, in world space.
				float half = speed * dt * 0.5f;
				float s = (float)Math.Sin(half) / speed;
				Quaternion turn = new Quaternion(w.x * s, w.y * s, w.z * s, (float)Math.Cos(half));
				transform.rotation = turn * transform.rotation;
			}
		}

		static Vector3 ClampAngular(Vector3 w)
		{
			float m = (float)Math.Sqrt(w.x * w.x + w.y * w.y + w.z * w.z);
			if (m > MaxAngularVelocity && m > 0f)
				return Scale(w, MaxAngularVelocity / m);
			return w;
		}

		static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		static Vector3 Scale(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
	}
}
