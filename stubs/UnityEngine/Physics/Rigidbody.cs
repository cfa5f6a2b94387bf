// Stand-in for the Unity engine: Rigidbody, moved by Physics.Simulate each fixed step (no collision response).
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		// Plain fields, so Instantiate copies them.
		Vector3 m_Velocity;
		Vector3 m_AngularVelocity;
		float m_Mass = 1f;
		float m_Drag = 0f;
		float m_AngularDrag = 0.05f;
		float m_MaxAngularVelocity = 7f;
		bool m_IsKinematic = false;
		bool m_UseGravity = true;
		bool m_DetectCollisions = true;
		RigidbodyConstraints m_Constraints = RigidbodyConstraints.None;
		// Force and Acceleration wait for the next step.
		Vector3 m_PendingAcceleration;
		Vector3 m_PendingAngularAcceleration;

		public Rigidbody() { }

		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public Vector3 angularVelocity { get { return m_AngularVelocity; } set { m_AngularVelocity = value; } }
		public float mass { get { return m_Mass; } set { m_Mass = value > 1e-7f ? value : 1e-7f; } }
		public float drag { get { return m_Drag; } set { m_Drag = value < 0f ? 0f : value; } }
		public float angularDrag { get { return m_AngularDrag; } set { m_AngularDrag = value < 0f ? 0f : value; } }
		public float maxAngularVelocity { get { return m_MaxAngularVelocity; } set { m_MaxAngularVelocity = value; } }
		public bool useGravity { get { return m_UseGravity; } set { m_UseGravity = value; } }
		public bool detectCollisions { get { return m_DetectCollisions; } set { m_DetectCollisions = value; } }
		public RigidbodyConstraints constraints { get { return m_Constraints; } set { m_Constraints = value; } }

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
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }

		/// <summary>Force and Acceleration act at the next step; Impulse and VelocityChange at once. A kinematic body ignores it.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (m_IsKinematic)
				return;
			switch (mode)
			{
				case ForceMode.Force: m_PendingAcceleration = Add(m_PendingAcceleration, Scale(force, 1f / m_Mass)); break;
				case ForceMode.Acceleration: m_PendingAcceleration = Add(m_PendingAcceleration, force); break;
				case ForceMode.Impulse: m_Velocity = Add(m_Velocity, Scale(force, 1f / m_Mass)); break;
				case ForceMode.VelocityChange: m_Velocity = Add(m_Velocity, force); break;
			}
		}

		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }

		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z), ForceMode.Force); }
		public void AddTorque(float x, float y, float z, ForceMode mode) { AddTorque(new Vector3(x, y, z), mode); }

		/// <summary>Like AddForce, on the angular velocity (inertia 1 per unit of mass).</summary>
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			if (m_IsKinematic)
				return;
			switch (mode)
			{
				case ForceMode.Force: m_PendingAngularAcceleration = Add(m_PendingAngularAcceleration, Scale(torque, 1f / m_Mass)); break;
				case ForceMode.Acceleration: m_PendingAngularAcceleration = Add(m_PendingAngularAcceleration, torque); break;
				case ForceMode.Impulse: m_AngularVelocity = ClampAngular(Add(m_AngularVelocity, Scale(torque, 1f / m_Mass))); break;
				case ForceMode.VelocityChange: m_AngularVelocity = ClampAngular(Add(m_AngularVelocity, torque)); break;
			}
		}

		public bool IsSleeping() { return false; }
		public void Sleep() { }
		public void WakeUp() { }

		/// <summary>One fixed step: gravity, pending forces, drag, constraints, then the move and turn.</summary>
		internal void Step(float dt)
		{
			if (m_IsKinematic)
				return;
			Vector3 v = m_Velocity;
			if (m_UseGravity)
				v = Add(v, Scale(Physics.gravity, dt));
			v = Add(v, Scale(m_PendingAcceleration, dt));
			m_PendingAcceleration = new Vector3(0f, 0f, 0f);
			v = Scale(v, 1f / (1f + m_Drag * dt));
			if ((m_Constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
			if ((m_Constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			if ((m_Constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
			m_Velocity = v;
			if (v.x != 0f || v.y != 0f || v.z != 0f)
				transform.position = Add(transform.position, Scale(v, dt));

			Vector3 w = Add(m_AngularVelocity, Scale(m_PendingAngularAcceleration, dt));
			m_PendingAngularAcceleration = new Vector3(0f, 0f, 0f);
			w = Scale(w, 1f / (1f + m_AngularDrag * dt));
			if ((m_Constraints & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0f;
			if ((m_Constraints & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0f;
			if ((m_Constraints & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0f;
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

		Vector3 ClampAngular(Vector3 w)
		{
			float m = (float)Math.Sqrt(w.x * w.x + w.y * w.y + w.z * w.z);
			if (m_MaxAngularVelocity >= 0f && m > m_MaxAngularVelocity && m > 0f)
				return Scale(w, m_MaxAngularVelocity / m);
			return w;
		}

		static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		static Vector3 Scale(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
	}
}
