// Stand-in for the Unity engine: MonoBehaviour, the base of the game's scripts (messages found by name, Invoke, coroutines).
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Life-cycle state, kept by the engine (reset on Instantiate).
		internal bool m_Awoken;
		internal bool m_Live;          // OnEnable called and OnDisable not since
		internal bool m_Started;
		internal bool m_StartQueued;
		internal int m_CoroutineCount;
		internal MessageTable m_Messages;

		public void Invoke(string methodName, float time)
		{
			Scheduler.AddInvoke(this, methodName, time, false, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			// A repeating call fires at most once a frame (a rate of 0 means every frame).
			Scheduler.AddInvoke(this, methodName, time, true, Math.Max(0f, repeatRate));
		}

		public void CancelInvoke() { Scheduler.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { Scheduler.CancelInvokes(this, methodName ?? ""); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			return Scheduler.StartCoroutine(this, routine);
		}
	}
}
