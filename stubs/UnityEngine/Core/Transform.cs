// Stand-in for the Unity engine: Transform, the place of a GameObject in the hierarchy, with local and world position and rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 m_LocalPosition = Vector3.zero;
		internal Quaternion m_LocalRotation = Quaternion.identity;
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		internal Transform() { }

		// ---- local values ----

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value.normalized; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// ---- world values ----

		public Vector3 position
		{
			// Scale is not modelled: world position uses only local position and rotation, while
			// Unity also applies each parent's scale.
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get
			{
				Quaternion q = m_LocalRotation;
				Transform t = m_Parent;
				while (t != null)
				{
					q = t.m_LocalRotation * q;
					t = t.m_Parent;
				}
				return q;
			}
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// ---- conversions ----

		Vector3 TransformPoint(Vector3 position)
		{
			Transform t = this;
			while (t != null)
			{
				position = t.m_LocalPosition + t.m_LocalRotation * position;
				t = t.m_Parent;
			}
			return position;
		}

		Vector3 InverseTransformPoint(Vector3 position)
		{
			if (m_Parent != null)
				position = m_Parent.InverseTransformPoint(position);
			return Quaternion.Inverse(m_LocalRotation) * (position - m_LocalPosition);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		// ---- movement (in local space) ----

		public void Translate(float x, float y, float z) { position += TransformDirection(new Vector3(x, y, z)); }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = m_LocalRotation * Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle));
		}

		public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }

		void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude < 1e-12f)
				return;
			rotation = Quaternion.LookRotation(dir, worldUp);
		}

		// ---- hierarchy ----

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == m_Parent)
				return;
			if (parent != null && (parent == this || parent.IsChildOf(this)))
				return;
			Vector3 wp = Vector3.zero;
			Quaternion wr = Quaternion.identity;
			if (worldPositionStays)
			{
				wp = position;
				wr = rotation;
			}
			bool keptBefore = root.m_GameObject.m_DontDestroyOnLoad;
			if (m_Parent != null)
				m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (parent != null)
				parent.m_Children.Add(this);
			else
				m_GameObject.m_DontDestroyOnLoad = keptBefore;
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
			}
			Engine.RefreshTree(m_GameObject);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_Children.Count)
				throw new UnityException("Transform child out of bounds");
			return m_Children[index];
		}

		public Transform Find(string name)
		{
			if (name == null)
				return null;
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0)
					continue;
				Transform found = null;
				foreach (Transform child in t.m_Children)
				{
					if (child.m_GameObject.m_Name == part)
					{
						found = child;
						break;
					}
				}
				if (found == null)
					return null;
				t = found;
			}
			return t == this ? null : t;
		}

		[Obsolete("FindChild has been deprecated. Use Transform.Find instead")]
		public Transform FindChild(string name) { return Find(name); }

		public bool IsChildOf(Transform parent)
		{
			Transform t = this;
			while (t != null)
			{
				if (t == parent)
					return true;
				t = t.m_Parent;
			}
			return false;
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}
}
