// Stand-in for the Unity engine: finding and calling script messages by name (Awake, Update, SendMessage, Invoke...), cached per type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace UnityEngine
{
	// The Unity messages one script class answers; null where the class has none.
	internal sealed class MessageTable
	{
		public Func<object, object> Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy, OnAnimatorIK;
	}

	internal static class Messages
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static readonly Dictionary<Type, MessageTable> s_Tables = new Dictionary<Type, MessageTable>();
		static readonly Dictionary<(Type, string), Func<object, object>> s_NoArg = new Dictionary<(Type, string), Func<object, object>>();
		static readonly Dictionary<(Type, string, Type), Receiver> s_WithArg = new Dictionary<(Type, string, Type), Receiver>();

		// A method reached by SendMessage: called with no argument or with one.
		internal sealed class Receiver
		{
			public Func<object, object> call0;
			public Func<object, object, object> call1;
			public Type paramType;
		}

		static readonly Receiver s_None = new Receiver();

		internal static MessageTable Table(Type type)
		{
			if (s_Tables.TryGetValue(type, out MessageTable t))
				return t;
			t = new MessageTable
			{
				Awake = NoArg(type, "Awake"),
				OnEnable = NoArg(type, "OnEnable"),
				Start = NoArg(type, "Start"),
				Update = NoArg(type, "Update"),
				LateUpdate = NoArg(type, "LateUpdate"),
				FixedUpdate = NoArg(type, "FixedUpdate"),
				OnDisable = NoArg(type, "OnDisable"),
				OnDestroy = NoArg(type, "OnDestroy"),
				OnAnimatorIK = NoArg(type, "OnAnimatorIK"),
			};
			s_Tables[type] = t;
			return t;
		}

		// The first method with that name and no parameters, in the class or its bases (any access), below MonoBehaviour.
		internal static Func<object, object> NoArg(Type type, string name)
		{
			if (s_NoArg.TryGetValue((type, name), out var f))
				return f;
			MethodInfo m = Find(type, name, mi => mi.GetParameters().Length == 0);
			f = m != null ? Compile0(m) : null;
			s_NoArg[(type, name)] = f;
			return f;
		}

		static MethodInfo Find(Type type, string name, Func<MethodInfo, bool> accept)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(Declared))
				{
					if (mi.Name == name && !mi.IsGenericMethodDefinition && accept(mi))
						return mi;
				}
			}
			return null;
		}

		static Func<object, object> Compile0(MethodInfo m)
		{
			ParameterExpression p = Expression.Parameter(typeof(object), "target");
			Expression call = Expression.Call(Expression.Convert(p, m.DeclaringType), m);
			Expression body = m.ReturnType == typeof(void)
				? Expression.Block(call, Expression.Constant(null, typeof(object)))
				: (Expression)Expression.Convert(call, typeof(object));
			return Expression.Lambda<Func<object, object>>(body, p).Compile();
		}

		static Func<object, object, object> Compile1(MethodInfo m)
		{
			Type pt = m.GetParameters()[0].ParameterType;
			ParameterExpression p = Expression.Parameter(typeof(object), "target");
			ParameterExpression a = Expression.Parameter(typeof(object), "arg");
			Expression arg = pt.IsValueType
				? Expression.Condition(Expression.Equal(a, Expression.Constant(null)), Expression.Default(pt), Expression.Unbox(a, pt))
				: (Expression)Expression.Convert(a, pt);
			Expression call = Expression.Call(Expression.Convert(p, m.DeclaringType), m, arg);
			Expression body = m.ReturnType == typeof(void)
				? Expression.Block(call, Expression.Constant(null, typeof(object)))
				: (Expression)Expression.Convert(call, typeof(object));
			return Expression.Lambda<Func<object, object, object>>(body, p, a).Compile();
		}

		// SendMessage's choice: with an argument, a one-parameter method that takes it, else one with none;
		// without an argument, a method with no parameters, else one with a single parameter (given its default).
		static Receiver Lookup(Type type, string name, Type argType, bool hasArg)
		{
			var key = (type, name, hasArg ? argType : null);
			if (s_WithArg.TryGetValue(key, out Receiver r))
				return r;
			MethodInfo one = Find(type, name, mi =>
			{
				var ps = mi.GetParameters();
				if (ps.Length != 1)
					return false;
				Type pt = ps[0].ParameterType;
				if (!hasArg)
					return true;
				return pt.IsAssignableFrom(argType) || (IsNumeric(pt) && IsNumeric(argType));
			});
			MethodInfo none = Find(type, name, mi => mi.GetParameters().Length == 0);
			r = new Receiver();
			if (hasArg && one != null)
			{
				r.call1 = Compile1(one);
				r.paramType = one.GetParameters()[0].ParameterType;
			}
			else if (none != null)
				r.call0 = Compile0(none);
			else if (one != null)
			{
				r.call1 = Compile1(one);
				r.paramType = one.GetParameters()[0].ParameterType;
			}
			else
				r = s_None;
			s_WithArg[key] = r;
			return r;
		}

		static bool IsNumeric(Type t)
		{
			return t == typeof(int) || t == typeof(float) || t == typeof(double) || t == typeof(long) || t == typeof(short)
				|| t == typeof(byte) || t == typeof(uint) || t == typeof(ulong) || t == typeof(ushort) || t == typeof(sbyte) || t == typeof(decimal);
		}

		// Calls the named method on one script; returns what it returned.
		internal static object CallByName(MonoBehaviour target, string name, object arg, bool hasArg)
		{
			Receiver r = Lookup(target.GetType(), name, arg?.GetType(), hasArg && arg != null);
			if (r.call1 != null)
			{
				object a = arg;
				if (a != null && !r.paramType.IsInstanceOfType(a) && IsNumeric(r.paramType) && IsNumeric(a.GetType()))
					a = Convert.ChangeType(a, r.paramType, System.Globalization.CultureInfo.InvariantCulture);
				return r.call1(target, a);
			}
			if (r.call0 != null)
				return r.call0(target);
			return null;
		}

		// Runs a message; a message written as a coroutine (IEnumerator Start() etc.) is started as one.
		internal static void Run(MonoBehaviour target, Func<object, object> message)
		{
			object result = message(target);
			if (result is IEnumerator e && !target.m_Destroyed)
				Scheduler.StartCoroutine(target, e);
		}
	}
}
