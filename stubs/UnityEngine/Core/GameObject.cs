// Stand-in for the Unity engine: GameObject, a named, tagged node of the scene that holds components (its Transform first).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal string m_Tag = "Untagged";
		internal bool m_ActiveSelf = true;
		internal bool m_IsStatic;
		internal bool m_IsAsset;
		internal bool m_DontDestroyOnLoad;
		internal bool m_BeingDestroyed;

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			m_Name = name ?? "";
			m_IsAsset = asset;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Engine.RegisterGameObject(this);
		}

		// ---- basic state ----

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_Transform; } }

		public string tag
		{
			get { return m_Tag; }
			// Any string is accepted here, and null or empty becomes Untagged; Unity throws a
			// UnityException when the tag is not defined in its tag manager.
			set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
		}

		/// <summary>
		/// This is a plain string comparison; Unity's CompareTag also logs an error when the tag is
		/// not defined.
		/// </summary>
		public bool CompareTag(string tag) { return m_Tag == tag; }

		public bool isStatic
		{
			get { return m_IsStatic; }
			set { m_IsStatic = value; }
		}

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform t = m_Transform;
				while (t != null)
				{
					GameObject go = t.m_GameObject;
					if (!go.m_ActiveSelf)
						return false;
					t = t.m_Parent;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed)
				return;
			m_ActiveSelf = value;
			Engine.RefreshTree(this);
		}

		// ---- components ----

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
				return null;
			if (componentType == typeof(Transform))
				return m_Transform;
			if (m_Destroyed)
				return null;
			// Components the class asks for come first, as Unity adds them.
			foreach (RequireComponent req in Engine.GetRequirements(componentType))
			{
				// Only the first type named in each RequireComponent is added here; Unity's
				// attribute can name up to three types and adds each of them.
				Type t = req.m_Type0;
				if (t != null && t != componentType && GetComponent(t) == null)
					AddComponent(t);
			}
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>()
		{
			var list = m_Components;
			for (int i = 0; i < list.Count; i++)
				if (list[i] is T t)
					return t;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			if (type == null)
				return null;
			var list = m_Components;
			for (int i = 0; i < list.Count; i++)
				if (type.IsInstanceOfType(list[i]))
					return list[i];
			return null;
		}

		public T[] GetComponents<T>()
		{
			var result = new List<T>();
			foreach (Component c in m_Components)
				if (c is T t)
					result.Add(t);
			return result.ToArray();
		}

		// Inactive objects are skipped.
		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T));
		}

		Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy)
				return null;
			Component c = GetComponent(type);
			if (c != null)
				return c;
			var children = m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				GameObject child = children[i].m_GameObject;
				if (!child.m_ActiveSelf)
					continue;
				c = child.GetComponentInChildren(type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			var result = new List<T>();
			if (activeInHierarchy)
				CollectInChildren(this, result);
			return result.ToArray();
		}

		static void CollectInChildren<T>(GameObject go, List<T> results)
		{
			var list = go.m_Components;
			for (int i = 0; i < list.Count; i++)
				if (list[i] is T t)
					results.Add(t);
			var children = go.m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				GameObject child = children[i].m_GameObject;
				if (child.m_ActiveSelf)
					CollectInChildren(child, results);
			}
		}

		// ---- messages ----

		public void SendMessage(string methodName, object value = null)
		{
			if (m_Destroyed || !activeInHierarchy)
				return;
			Engine.SendMessageTo(this, methodName, value);
		}

		// ---- finding ----

		public static GameObject Find(string name) { return Engine.FindGameObject(name); }

		public static GameObject FindWithTag(string tag) { return Engine.FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.FindGameObjectWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.FindGameObjectsWithTag(tag); }
	}
}
