// Stand-in for the Unity engine: RigidbodyConstraints, the axes a Rigidbody may not move or turn on (the scripts only clear them).
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0
	}
}
