// Stand-in for the Unity engine: ParticleSystem; nothing is drawn, isPlaying tells whether it plays.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		float m_StartRotation = 0f;

		/// <summary>Radians (obsolete in later Unity versions, used here).</summary>
		public float startRotation { get { return m_StartRotation; } set { m_StartRotation = value; } }

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
