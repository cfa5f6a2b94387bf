// Stand-in for the Unity engine: AnimatorStateInfo, the state an Animator is in (named by the host).
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		string m_Name;

		internal AnimatorStateInfo(string name) { m_Name = name; }

		/// <summary>True for the Animator's currentStateName (or "Base Layer." before it).</summary>
		public bool IsName(string name)
		{
			if (m_Name == null || name == null)
				return false;
			return name == m_Name || name == "Base Layer." + m_Name;
		}
	}
}
