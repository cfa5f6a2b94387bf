// Stand-in for the Unity engine: Instantiate's deep copy. A GameObject is cloned with its children and components;
// every instance field is copied (arrays, lists, dictionaries into new containers) and references into the cloned
// hierarchy are pointed at the clone's parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static readonly Func<object, object> s_MemberwiseClone = (Func<object, object>)Delegate.CreateDelegate(
			typeof(Func<object, object>), typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic));

		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
		static readonly Dictionary<Type, bool> s_NeedsWalk = new Dictionary<Type, bool>();
		static readonly Dictionary<Type, bool> s_DeepCopy = new Dictionary<Type, bool>();

		// A GameObject (or a component's object) with its children, as a new root.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject srcRoot = original as GameObject ?? ((Component)original).m_GameObject;
			var clones = new List<Component>();
			GameObject dstRoot = CloneTree(srcRoot, map, clones);
			dstRoot.m_Name = srcRoot.m_Name + "(Clone)";

			Transform st = srcRoot.m_Transform, dt = dstRoot.m_Transform;
			dt.m_LocalPosition = position ?? st.position;
			dt.m_LocalRotation = rotation.HasValue ? rotation.Value.normalized : st.rotation;

			foreach (Component c in clones)
				WalkFields(c, map);

			if (!Engine.s_Building)
				Engine.RefreshTree(dstRoot);

			if (original is Component)
				return (Object)map[original];
			return dstRoot;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<Component> clones)
		{
			var dst = new GameObject(src.m_Name, false);
			dst.m_Tag = src.m_Tag;
			dst.m_IsStatic = src.m_IsStatic;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = dst;
			Transform st = src.m_Transform, dt = dst.m_Transform;
			map[st] = dt;
			dt.m_LocalPosition = st.m_LocalPosition;
			dt.m_LocalRotation = st.m_LocalRotation;

			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				// MemberwiseClone copies every field, private and unserialized ones too, whereas
				// Unity's Instantiate copies only serialized fields and leaves the rest at their
				// field initializers.
				var cc = (Component)s_MemberwiseClone(c);
				cc.m_InstanceID = Object.NewInstanceID();
				cc.m_Destroyed = false;
				cc.m_GameObject = dst;
				if (cc is MonoBehaviour mb)
				{
					mb.m_Awoken = false;
					mb.m_Live = false;
					mb.m_Started = false;
					mb.m_StartQueued = false;
					mb.m_CoroutineCount = 0;
				}
				dst.m_Components.Add(cc);
				map[c] = cc;
				clones.Add(cc);
				Engine.TrackComponent(cc);
			}

			foreach (Transform child in st.m_Children)
			{
				GameObject dc = CloneTree(child.m_GameObject, map, clones);
				dc.m_Transform.m_Parent = dt;
				dt.m_Children.Add(dc.m_Transform);
			}
			return dst;
		}

		// The engine core keeps its own bookkeeping in these classes; their fields are never walked.
		static bool IsCoreType(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
				|| t == typeof(Transform) || t == typeof(GameObject) || t == typeof(object) || t == typeof(ValueType);
		}

		// Instance fields (any access, base classes too) whose values may hold references to remap.
		static FieldInfo[] FieldsOf(Type type)
		{
			if (s_Fields.TryGetValue(type, out FieldInfo[] fields))
				return fields;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && !IsCoreType(t); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsLiteral || f.FieldType.IsPointer || f.FieldType.IsByRefLike)
						continue;
					if (NeedsWalk(f.FieldType))
						list.Add(f);
				}
			}
			fields = list.ToArray();
			s_Fields[type] = fields;
			return fields;
		}

		static bool NeedsWalk(Type t)
		{
			if (s_NeedsWalk.TryGetValue(t, out bool r))
				return r;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t.IsPointer)
				r = false;
			else if (t.IsValueType)
			{
				s_NeedsWalk[t] = false;  // guards against recursion through the struct's own fields
				r = false;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.FieldType.IsPointer && NeedsWalk(f.FieldType))
					{
						r = true;
						break;
					}
				}
			}
			else
				r = true;
			s_NeedsWalk[t] = r;
			return r;
		}

		static void WalkFields(object target, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in FieldsOf(target.GetType()))
			{
				object v = f.GetValue(target);
				if (v == null)
					continue;
				object nv = CopyValue(v, map);
				if (!ReferenceEquals(v, nv) || f.FieldType.IsValueType)
					f.SetValue(target, nv);
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null)
				return null;
			if (v is Object uo)
				return map.TryGetValue(uo, out object m) ? m : uo;
			Type t = v.GetType();
			if (!NeedsWalk(t))
				return v;
			if (t.IsValueType)
			{
				// v is a boxed copy: change its fields in place.
				WalkFields(v, map);
				return v;
			}
			if (map.TryGetValue(v, out object done))
				return done;
			if (v is Array arr)
			{
				var na = (Array)arr.Clone();
				map[v] = na;
				if (na.Rank == 1 && NeedsWalk(t.GetElementType()))
				{
					int lo = na.GetLowerBound(0), hi = na.GetUpperBound(0);
					for (int i = lo; i <= hi; i++)
						na.SetValue(CopyValue(na.GetValue(i), map), i);
				}
				return na;
			}
			// Unity does not serialize delegates or dictionaries, so its clones get these fields
			// from their initializers; this stub carries them across instead, with a delegate
			// rebound to the copied target when its target was copied.
			if (v is Delegate d)
				return CopyDelegate(d, map);
			if (t.IsGenericType)
			{
				Type def = t.GetGenericTypeDefinition();
				if (def == typeof(List<>))
				{
					var src = (IList)v;
					var nl = (IList)Activator.CreateInstance(t, src.Count);
					map[v] = nl;
					bool walk = NeedsWalk(t.GetGenericArguments()[0]);
					foreach (object item in src)
						nl.Add(walk ? CopyValue(item, map) : item);
					return nl;
				}
				if (def == typeof(Dictionary<,>))
				{
					var src = (IDictionary)v;
					var nd = (IDictionary)Activator.CreateInstance(t);
					map[v] = nd;
					foreach (DictionaryEntry e in src)
						nd[CopyValue(e.Key, map)] = CopyValue(e.Value, map);
					return nd;
				}
			}
			if (IsDeepCopied(t))
			{
				object c = s_MemberwiseClone(v);
				map[v] = c;
				WalkFields(c, map);
				return c;
			}
			return v;
		}

		// Plain objects copied like Unity copies serialized ones: [Serializable] classes, the engine's own
		// helper classes (UnityEvent...), and lambda closures (so a listener follows its clone).
		static bool IsDeepCopied(Type t)
		{
			if (s_DeepCopy.TryGetValue(t, out bool r))
				return r;
			r = false;
			if (t.IsClass && !t.IsArray && t.Assembly != typeof(object).Assembly && !(t.Namespace ?? "").StartsWith("System"))
			{
				if (t.IsDefined(typeof(SerializableAttribute), false))
					r = true;
				else if (t.Assembly == typeof(Object).Assembly)
					r = true;
				else if (t.IsDefined(typeof(CompilerGeneratedAttribute), false) && t.Name.Contains("DisplayClass"))
					r = true;
			}
			s_DeepCopy[t] = r;
			return r;
		}

		static Delegate CopyDelegate(Delegate d, Dictionary<object, object> map)
		{
			Delegate[] parts = d.GetInvocationList();
			if (parts.Length > 1)
			{
				Delegate result = null;
				foreach (Delegate part in parts)
					result = Delegate.Combine(result, CopyDelegate(part, map));
				return result;
			}
			object target = d.Target;
			if (target == null)
				return d;
			object nt = CopyValue(target, map);
			if (ReferenceEquals(nt, target))
				return d;
			try
			{
				return Delegate.CreateDelegate(d.GetType(), nt, d.Method);
			}
			catch (ArgumentException)
			{
				return d;
			}
		}
	}
}
