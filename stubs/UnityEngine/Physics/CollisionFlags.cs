// Stand-in for the Unity engine: CollisionFlags, what CharacterController.Move ran into.
using System;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags
	{
		None = 0,
		Below = 4
	}
}
