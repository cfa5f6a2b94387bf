// Stand-in for the Unity engine: the timers of the frame loop, Invoke/InvokeRepeating (scaled time) and coroutine resumption.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Scheduler
	{
		const double Eps = 1e-6;

		sealed class InvokeEntry
		{
			public MonoBehaviour owner;
			public string name;
			public Func<object, object> call;
			public double due;
			public bool repeat;
			public float rate;
			public int lastFrame = -1;
			public long seq;
			public bool cancelled;
		}

		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static long s_Seq;
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string name, float time, bool repeat, float rate)
		{
			if (owner.m_Destroyed || name == null)
				return;
			Func<object, object> call = Messages.NoArg(owner.GetType(), name);
			if (call == null)
				return;  // Unity logs an error and calls nothing
			s_Invokes.Add(new InvokeEntry
			{
				owner = owner,
				name = name,
				call = call,
				due = Time.s_Time + Math.Max(0f, time),
				repeat = repeat,
				rate = rate,
				seq = s_Seq++,
			});
		}

		internal static void CancelInvokes(MonoBehaviour owner, string name)
		{
			foreach (InvokeEntry e in s_Invokes)
				if (ReferenceEquals(e.owner, owner) && (name == null || e.name == name))
					e.cancelled = true;
		}

		// Calls every due Invoke, earliest first; a repeating one at most once a frame.
		internal static void RunInvokes()
		{
			if (s_Invokes.Count == 0)
				return;
			double now = Time.s_Time;
			int frame = Time.s_FrameCount;
			for (int guard = 0; guard < 100000; guard++)
			{
				InvokeEntry best = null;
				for (int i = 0; i < s_Invokes.Count; i++)
				{
					InvokeEntry e = s_Invokes[i];
					if (e.cancelled || e.due > now + Eps || e.lastFrame == frame)
						continue;
					if (best == null || e.due < best.due || (e.due == best.due && e.seq < best.seq))
						best = e;
				}
				if (best == null)
					break;
				if (best.owner.m_Destroyed)
				{
					best.cancelled = true;
					continue;
				}
				if (best.repeat)
				{
					best.due += best.rate;
					best.lastFrame = frame;
				}
				else
					best.cancelled = true;
				best.call(best.owner);
			}
			s_Invokes.RemoveAll(e => e.cancelled);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			GameObject go = owner.m_GameObject;
			// Unity refuses (with an error) to start one on an inactive object or a destroyed script.
			if (owner.m_Destroyed || go == null || go.m_Destroyed || go.m_IsAsset || !go.activeInHierarchy)
				return null;
			var c = new Coroutine { m_Owner = owner };
			c.m_Stack.Push(routine);
			s_Coroutines.Add(c);
			owner.m_CoroutineCount++;
			Step(c);
			return c;
		}

		static void Finish(Coroutine c)
		{
			if (c.m_Done)
				return;
			c.m_Done = true;
			c.m_Wait = Coroutine.Wait.None;
			c.m_Owner.m_CoroutineCount--;
		}

		// Runs the coroutine to its next yield and records what it waits for.
		static void Step(Coroutine c)
		{
			while (!c.m_Done)
			{
				if (c.m_Stack.Count == 0)
				{
					Finish(c);
					return;
				}
				IEnumerator top = c.m_Stack.Peek();
				c.m_Wait = Coroutine.Wait.None;
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch
				{
					Finish(c);
					throw;
				}
				if (c.m_Done)
					return;
				if (!moved)
				{
					c.m_Stack.Pop();
					continue;
				}
				object y = top.Current;
				c.m_YieldFrame = Time.s_FrameCount;
				switch (y)
				{
					case null:
						c.m_Wait = Coroutine.Wait.Frame;
						return;
					case WaitForSeconds ws:
						c.m_Wait = Coroutine.Wait.Seconds;
						c.m_Until = Time.s_Time + ws.m_Seconds;
						return;
					case WaitForFixedUpdate _:
						c.m_Wait = Coroutine.Wait.FixedUpdate;
						return;
					case WaitForEndOfFrame _:
						c.m_Wait = Coroutine.Wait.EndOfFrame;
						return;
					case AsyncOperation op:
						c.m_Wait = Coroutine.Wait.Async;
						c.m_Operation = op;
						return;
					case IEnumerator nested:
						c.m_Stack.Push(nested);
						continue;
					default:
						c.m_Wait = Coroutine.Wait.Frame;
						return;
				}
			}
		}

		static bool Ready(Coroutine c)
		{
			switch (c.m_Wait)
			{
				case Coroutine.Wait.Frame:
					return Time.s_FrameCount > c.m_YieldFrame;
				case Coroutine.Wait.Seconds:
					return Time.s_FrameCount > c.m_YieldFrame && Time.s_Time >= c.m_Until - Eps;
				case Coroutine.Wait.Async:
					return Time.s_FrameCount > c.m_YieldFrame && (c.m_Operation == null || c.m_Operation.isDone);
				default:
					return false;
			}
		}

		// Resumes the coroutines waiting on null, WaitForSeconds or an AsyncOperation.
		internal static void ResumeFrameWaiters() { Resume(null); }

		// After a fixed step's physics: those waiting on WaitForFixedUpdate.
		internal static void ResumeFixedWaiters() { Resume(Coroutine.Wait.FixedUpdate); }

		// At the frame's end: those waiting on WaitForEndOfFrame.
		internal static void ResumeEndOfFrameWaiters() { Resume(Coroutine.Wait.EndOfFrame); }

		static void Resume(Coroutine.Wait? kind)
		{
			int count = s_Coroutines.Count;
			if (count == 0)
				return;
			// Decide who is due before running any, so a coroutine resumed here is not resumed twice.
			var due = new List<Coroutine>();
			for (int i = 0; i < count; i++)
			{
				Coroutine c = s_Coroutines[i];
				if (c.m_Done)
					continue;
				if (kind.HasValue ? c.m_Wait == kind.Value : Ready(c))
					due.Add(c);
			}
			foreach (Coroutine c in due)
			{
				if (c.m_Done || c.m_Owner.m_Destroyed)
					continue;
				Step(c);
			}
		}

		internal static void StopAllCoroutines(MonoBehaviour owner)
		{
			if (owner.m_CoroutineCount == 0)
				return;
			foreach (Coroutine c in s_Coroutines)
				if (!c.m_Done && ReferenceEquals(c.m_Owner, owner))
					Finish(c);
		}

		// A destroyed script loses its Invokes and coroutines.
		internal static void Kill(MonoBehaviour owner)
		{
			StopAllCoroutines(owner);
			CancelInvokes(owner, null);
		}

		internal static void Compact()
		{
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		internal static void ResetAll()
		{
			foreach (Coroutine c in s_Coroutines)
				c.m_Done = true;
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Seq = 0;
		}
	}
}
