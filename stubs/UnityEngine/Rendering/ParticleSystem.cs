// Stand-in for the Unity engine: ParticleSystem; nothing is drawn, it only knows whether it plays.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_Playing = false;
		bool m_Paused = false;
		float m_StartRotation = 0f;
		float m_StartSize = 1f;
		float m_StartSpeed = 5f;
		float m_StartLifetime = 5f;
		Color m_StartColor = new Color(1f, 1f, 1f, 1f);
		float m_Duration = 5f;
		bool m_Loop = true;
		bool m_PlayOnAwake = true;
		int m_ParticleCount = 0;

		public ParticleSystem() { }

		public bool isPlaying { get { return m_Playing && !m_Paused; } }
		public bool isPaused { get { return m_Paused; } }
		public bool isStopped { get { return !m_Playing; } }
		public bool isEmitting { get { return m_Playing && !m_Paused; } }
		public int particleCount { get { return m_ParticleCount; } }

		/// <summary>Radians (obsolete in later Unity versions, used here).</summary>
		public float startRotation { get { return m_StartRotation; } set { m_StartRotation = value; } }
		public float startSize { get { return m_StartSize; } set { m_StartSize = value; } }
		public float startSpeed { get { return m_StartSpeed; } set { m_StartSpeed = value; } }
		public float startLifetime { get { return m_StartLifetime; } set { m_StartLifetime = value; } }
		public Color startColor { get { return m_StartColor; } set { m_StartColor = value; } }
		public float duration { get { return m_Duration; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren) { Each(withChildren, ps => { ps.m_Playing = true; ps.m_Paused = false; }); }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { Each(withChildren, ps => { ps.m_Playing = false; ps.m_Paused = false; }); }
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren) { Each(withChildren, ps => { if (ps.m_Playing) ps.m_Paused = true; }); }
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren) { Each(withChildren, ps => ps.m_ParticleCount = 0); }
		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren) { return m_Playing; }
		public void Emit(int count) { m_ParticleCount += count; }
		public void Simulate(float t) { }

		// This system and, with children, those on the objects below it.
		void Each(bool withChildren, System.Action<ParticleSystem> act)
		{
			act(this);
			if (withChildren)
				Below(transform, act);
		}

		static void Below(Transform t, System.Action<ParticleSystem> act)
		{
			for (int i = 0; i < t.childCount; i++)
			{
				Transform c = t.GetChild(i);
				ParticleSystem ps = c.GetComponent<ParticleSystem>();
				if (ps != null)
					act(ps);
				Below(c, act);
			}
		}
	}
}
