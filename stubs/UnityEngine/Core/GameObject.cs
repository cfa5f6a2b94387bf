// Stand-in for the Unity engine: GameObject, a named, tagged node of the scene that holds components (its Transform first).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1,
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal string m_Tag = "Untagged";
		internal int m_Layer;
		internal bool m_ActiveSelf = true;
		internal bool m_IsStatic;
		internal bool m_IsAsset;
		internal bool m_DontDestroyOnLoad;
		internal bool m_BeingDestroyed;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		public GameObject(string name, params Type[] components) : this(name)
		{
			if (components != null)
				foreach (Type t in components)
					AddComponent(t);
		}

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
			set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
		}

		public bool CompareTag(string tag) { return m_Tag == tag; }

		public int layer
		{
			get { return m_Layer; }
			set { m_Layer = value; }
		}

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

		[Obsolete("Use activeSelf or activeInHierarchy")]
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed)
				return;
			m_ActiveSelf = value;
			Engine.RefreshTree(this);
		}

		[Obsolete("Use SetActive")]
		public void SetActiveRecursively(bool state) { SetActive(state); }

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
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
				{
					if (t != null && t != componentType && GetComponent(t) == null)
						AddComponent(t);
				}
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

		public Component GetComponent(string type)
		{
			var list = m_Components;
			for (int i = 0; i < list.Count; i++)
			{
				Type t = list[i].GetType();
				while (t != null)
				{
					if (t.Name == type || t.FullName == type)
						return list[i];
					t = t.BaseType;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			var result = new List<T>();
			GetComponents(result);
			return result.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			var list = m_Components;
			for (int i = 0; i < list.Count; i++)
				if (list[i] is T t)
					results.Add(t);
		}

		public Component[] GetComponents(Type type)
		{
			var result = new List<Component>();
			var list = m_Components;
			for (int i = 0; i < list.Count; i++)
				if (type.IsInstanceOfType(list[i]))
					result.Add(list[i]);
			return result.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return null;
			Component c = GetComponent(type);
			if (c != null)
				return c;
			var children = m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				GameObject child = children[i].m_GameObject;
				if (!includeInactive && !child.m_ActiveSelf)
					continue;
				c = child.GetComponentInChildren(type, includeInactive);
				if (c != null)
					return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var result = new List<T>();
			GetComponentsInChildren(includeInactive, result);
			return result.ToArray();
		}

		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			if (!includeInactive && !activeInHierarchy)
				return;
			CollectInChildren(this, includeInactive, results);
		}

		static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> results)
		{
			var list = go.m_Components;
			for (int i = 0; i < list.Count; i++)
				if (list[i] is T t)
					results.Add(t);
			var children = go.m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				GameObject child = children[i].m_GameObject;
				if (!includeInactive && !child.m_ActiveSelf)
					continue;
				CollectInChildren(child, includeInactive, results);
			}
		}

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var all = GetComponentsInChildren<Component>(includeInactive);
			var result = new List<Component>();
			foreach (Component c in all)
				if (type.IsInstanceOfType(c))
					result.Add(c);
			return result.ToArray();
		}

		public T GetComponentInParent<T>()
		{
			Transform t = m_Transform;
			while (t != null)
			{
				GameObject go = t.m_GameObject;
				if (go.activeInHierarchy)
				{
					T c = go.GetComponent<T>();
					if (c != null)
						return c;
				}
				t = t.m_Parent;
			}
			return default(T);
		}

		public Component GetComponentInParent(Type type)
		{
			Transform t = m_Transform;
			while (t != null)
			{
				GameObject go = t.m_GameObject;
				if (go.activeInHierarchy)
				{
					Component c = go.GetComponent(type);
					if (c != null)
						return c;
				}
				t = t.m_Parent;
			}
			return null;
		}

		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			var result = new List<T>();
			Transform t = m_Transform;
			while (t != null)
			{
				GameObject go = t.m_GameObject;
				if (includeInactive || go.activeInHierarchy)
				{
					var list = go.m_Components;
					for (int i = 0; i < list.Count; i++)
						if (list[i] is T c)
							result.Add(c);
				}
				t = t.m_Parent;
			}
			return result.ToArray();
		}

		// ---- messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (m_Destroyed || !activeInHierarchy)
				return;
			Engine.SendMessageTo(this, methodName, value);
		}

		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			Transform t = m_Transform;
			while (t != null)
			{
				t.m_GameObject.SendMessage(methodName, value, options);
				t = t.m_Parent;
			}
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (m_Destroyed || !activeInHierarchy)
				return;
			Engine.SendMessageTo(this, methodName, parameter);
			foreach (Transform child in m_Transform.m_Children.ToArray())
				child.m_GameObject.BroadcastMessage(methodName, parameter, options);
		}

		// ---- finding ----

		public static GameObject Find(string name) { return Engine.FindGameObject(name); }

		public static GameObject FindWithTag(string tag) { return Engine.FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.FindGameObjectWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.FindGameObjectsWithTag(tag); }
	}
}
