// Stand-in for the Unity engine: Object, the base of everything the engine owns (Unity null semantics, Destroy, Instantiate, FindObjectOfType).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextInstanceID = 1;

		internal int m_InstanceID = s_NextInstanceID++;
		internal string m_Name = "";
		internal bool m_Destroyed;

		// ---- name and identity ----

		public string name
		{
			get { return GetNameInternal(); }
			set { SetNameInternal(value); }
		}

		internal virtual string GetNameInternal() { return m_Name; }
		internal virtual void SetNameInternal(string value) { m_Name = value ?? ""; }

		internal static int NewInstanceID() { return s_NextInstanceID++; }

		public override string ToString()
		{
			if (m_Destroyed)
				return "null";
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object))
				return false;
			return CompareBaseObjects(this, o);
		}

		public override int GetHashCode() { return m_InstanceID; }

		// ---- Unity null ----

		static bool IsNullOrDestroyed(Object o) { return (object)o == null || o.m_Destroyed; }

		static bool CompareBaseObjects(Object a, Object b)
		{
			bool aNull = IsNullOrDestroyed(a);
			bool bNull = IsNullOrDestroyed(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
		public static implicit operator bool(Object exists) { return !IsNullOrDestroyed(exists); }

		// ---- Destroy ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNullOrDestroyed(obj))
				return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNullOrDestroyed(target))
				return;
			GameObject go = target as GameObject;
			if (go == null && target is Component c)
				go = c.gameObject;
			if (go == null)
				return;
			// Unity keeps only root objects (a child's call does nothing).
			if (go.transform.parent == null)
				go.m_DontDestroyOnLoad = true;
		}

		// ---- Instantiate ----

		public static Object Instantiate(Object original)
		{
			CheckOriginal(original);
			return Cloner.Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			CheckOriginal(original);
			return Cloner.Clone(original, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			CheckOriginal(original);
			return (T)Cloner.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			CheckOriginal(original);
			return (T)Cloner.Clone(original, position, rotation);
		}

		static void CheckOriginal(Object original)
		{
			if (IsNullOrDestroyed(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
		}

		// ---- Find ----

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)Engine.FindFirstOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.FindFirstOfType(type);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var list = new List<T>();
			Engine.FindAllOfType(typeof(T), o => list.Add((T)o));
			return list.ToArray();
		}
	}
}
