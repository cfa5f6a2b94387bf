// Stand-in for the Unity engine: AudioSource; a sound played prints "sound: <clip name>".
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		AudioClip m_Clip;
		float m_Volume = 1f;
		float m_Pitch = 1f;
		bool m_Mute = false;
		bool m_Loop = false;
		bool m_PlayOnAwake = true;
		bool m_Playing = false;
		bool m_Paused = false;

		public AudioSource() { }

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}
		public float pitch { get { return m_Pitch; } set { m_Pitch = value; } }
		public bool mute { get { return m_Mute; } set { m_Mute = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		/// <summary>True from Play (with a clip) until Stop; Pause holds it false until UnPause. PlayOneShot leaves it alone.</summary>
		public bool isPlaying { get { return m_Playing && !m_Paused; } }

		/// <summary>Plays the clip: one line, unless muted; a looping clip is printed once. A disabled source plays nothing, as in Unity.</summary>
		public void Play()
		{
			if (m_Clip == null || !CanPlay())
				return;
			m_Playing = true;
			m_Paused = false;
			if (!m_Mute)
				EngineHost.Print("sound: " + m_Clip.name);
		}

		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }

		public void Stop()
		{
			m_Playing = false;
			m_Paused = false;
		}

		public void Pause()
		{
			if (m_Playing)
				m_Paused = true;
		}

		public void UnPause() { m_Paused = false; }

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip == null || !CanPlay() || m_Mute)
				return;
			EngineHost.Print("sound: " + clip.name);
		}

		/// <summary>Plays a clip where no source is (printed like any sound).</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip != null)
				EngineHost.Print("sound: " + clip.name);
		}

		bool CanPlay() { return enabled && gameObject.activeInHierarchy; }
	}
}
