// Stand-in for the Unity engine: coroutines and their yield instructions (null, WaitForSeconds, WaitForFixedUpdate, WaitForEndOfFrame, AsyncOperation, nested IEnumerator).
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

	// A started coroutine.
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, Frame, Seconds, FixedUpdate, EndOfFrame, Async }

		internal MonoBehaviour m_Owner;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal Wait m_Wait;
		internal double m_Until;
		internal int m_YieldFrame;
		internal AsyncOperation m_Operation;
		internal bool m_Done;

		internal Coroutine() { }
	}
}
