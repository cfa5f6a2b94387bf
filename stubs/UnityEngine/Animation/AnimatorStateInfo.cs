// Stand-in for the Unity engine: AnimatorStateInfo, the state an Animator is in (named by the host).
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		string m_Name;
		float m_Speed;

		internal AnimatorStateInfo(string name, float speed)
		{
			m_Name = name;
			m_Speed = speed;
		}

		/// <summary>True for the Animator's currentStateName (or "Base Layer." before it).</summary>
		public bool IsName(string name)
		{
			if (m_Name == null || name == null)
				return false;
			return name == m_Name || name == "Base Layer." + m_Name;
		}

		public bool IsTag(string tag) { return false; }

		public int shortNameHash { get { return m_Name == null ? 0 : Animator.StringToHash(m_Name); } }
		public int nameHash { get { return fullPathHash; } }
		public int fullPathHash { get { return m_Name == null ? 0 : Animator.StringToHash("Base Layer." + m_Name); } }
		public int tagHash { get { return 0; } }
		public float normalizedTime { get { return 0f; } }
		public float length { get { return 0f; } }
		public float speed { get { return m_Speed; } }
		public float speedMultiplier { get { return 1f; } }
		public bool loop { get { return false; } }
	}
}
