// Stand-in for the Unity engine: coroutines and their yield instructions (null, WaitForSeconds, WaitForFixedUpdate, WaitForEndOfFrame, AsyncOperation, nested IEnumerator).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// A started coroutine; yield it to wait until it has finished.
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, Frame, Seconds, FixedUpdate, EndOfFrame, Async, Coroutine }

		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_MethodName;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal Wait m_Wait;
		internal double m_Until;
		internal int m_YieldFrame;
		internal AsyncOperation m_Operation;
		internal Coroutine m_Other;
		internal bool m_Done;

		internal Coroutine() { }
	}

	// A yield instruction written by a script: waits while keepWaiting is true.
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return !m_Predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return m_Predicate(); } }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		double m_Until = -1;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (m_Until < 0)
					m_Until = Time.s_UnscaledTime + waitTime;
				if (Time.s_UnscaledTime < m_Until - 1e-6)
					return true;
				m_Until = -1;
				return false;
			}
		}
	}
}
