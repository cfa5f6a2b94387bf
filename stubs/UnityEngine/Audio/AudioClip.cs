// Stand-in for the Unity engine: AudioClip, a sound known by its name (the host makes named placeholders).
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
