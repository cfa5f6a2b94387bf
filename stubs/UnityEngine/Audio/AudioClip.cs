// Stand-in for the Unity engine: AudioClip, a sound known by its name (the host makes named placeholders).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		float m_Length = 0f;

		public AudioClip() { }

		public AudioClip(string name) { this.name = name; }

		/// <summary>A named placeholder clip.</summary>
		public static AudioClip Create(string name) { return new AudioClip(name); }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip(name);
			clip.m_Length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
			return clip;
		}

		public float length { get { return m_Length; } }
	}
}
