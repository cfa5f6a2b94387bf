// Stand-in for the Unity engine: UnityEngine.Events (UnityAction delegates, UnityEvent with runtime listeners).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

	public abstract class UnityEventBase
	{
		public int GetPersistentEventCount() { return 0; }
		public abstract void RemoveAllListeners();
		/// <summary>Host-only: how many listeners AddListener added.</summary>
		public abstract int listenerCount { get; }
	}

	/// <summary>Listeners are called in the order they were added; one added or removed during Invoke counts from the next Invoke.</summary>
	public class UnityEvent : UnityEventBase
	{
		List<UnityAction> m_Calls = new List<UnityAction>();

		public UnityEvent() { }

		public void AddListener(UnityAction call) { if (call != null) m_Calls.Add(call); }
		public void RemoveListener(UnityAction call) { m_Calls.Remove(call); }
		public override void RemoveAllListeners() { m_Calls.Clear(); }
		public override int listenerCount { get { return m_Calls.Count; } }

		public void Invoke()
		{
			foreach (UnityAction call in m_Calls.ToArray())
				call();
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

		protected UnityEvent() { }

		public void AddListener(UnityAction<T0> call) { if (call != null) m_Calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }
		public override void RemoveAllListeners() { m_Calls.Clear(); }
		public override int listenerCount { get { return m_Calls.Count; } }

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in m_Calls.ToArray())
				call(arg0);
		}
	}

	public abstract class UnityEvent<T0, T1> : UnityEventBase
	{
		List<UnityAction<T0, T1>> m_Calls = new List<UnityAction<T0, T1>>();

		protected UnityEvent() { }

		public void AddListener(UnityAction<T0, T1> call) { if (call != null) m_Calls.Add(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { m_Calls.Remove(call); }
		public override void RemoveAllListeners() { m_Calls.Clear(); }
		public override int listenerCount { get { return m_Calls.Count; } }

		public void Invoke(T0 arg0, T1 arg1)
		{
			foreach (UnityAction<T0, T1> call in m_Calls.ToArray())
				call(arg0, arg1);
		}
	}
}
