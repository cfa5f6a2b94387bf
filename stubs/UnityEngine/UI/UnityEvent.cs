// Stand-in for the Unity engine: UnityEngine.Events (UnityAction, UnityEvent with runtime listeners).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	/// <summary>Listeners are called in the order they were added; one added during Invoke counts from the next Invoke.</summary>
	public class UnityEvent
	{
		List<UnityAction> m_Calls = new List<UnityAction>();

		public void AddListener(UnityAction call) { if (call != null) m_Calls.Add(call); }

		public void Invoke()
		{
			foreach (UnityAction call in m_Calls.ToArray())
				call();
		}
	}
}
