// Stand-in for the Unity engine: AudioSource; a sound played prints "sound: <clip name>".
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		AudioClip m_Clip;
		float m_Volume = 1f;
		bool m_Mute = false;
		bool m_Loop = false;

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}
		public bool mute { get { return m_Mute; } set { m_Mute = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }

		/// <summary>Plays the clip: one line, unless muted; a looping clip is printed once. A disabled source plays nothing, as in Unity.</summary>
		public void Play()
		{
			if (m_Clip == null || !CanPlay())
				return;
			isPlaying = true;
			if (!m_Mute)
				EngineHost.Print("sound: " + m_Clip.name);
		}

		public bool isPlaying { get; private set; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip)
		{
			if (clip == null || !CanPlay() || m_Mute)
				return;
			EngineHost.Print("sound: " + clip.name);
		}

		bool CanPlay() { return enabled && gameObject.activeInHierarchy; }
	}
}
