// Stand-in for the Unity engine: UnityEngine.UI.Toggle; setting isOn to a new value calls onValueChanged, as in Unity.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool>
		{
			public ToggleEvent() { }
		}

		bool m_IsOn = false;
		Graphic m_Graphic;
		ToggleEvent m_OnValueChanged = new ToggleEvent();

		public Toggle() { }

		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value)
					return;
				m_IsOn = value;
				m_OnValueChanged.Invoke(value);
			}
		}

		/// <summary>Sets isOn without calling onValueChanged.</summary>
		public void SetIsOnWithoutNotify(bool value) { m_IsOn = value; }

		public Graphic graphic { get { return m_Graphic; } set { m_Graphic = value; } }
		public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
	}
}
