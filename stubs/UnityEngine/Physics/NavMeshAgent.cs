// Stand-in for the Unity engine: NavMeshAgent (UnityEngine, as before Unity 5.5); there is no nav mesh, so it only keeps its settings.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 m_Destination;
		bool m_IsStopped = false;
		bool m_HasPath = false;
		float m_Speed = 3.5f;
		float m_AngularSpeed = 120f;
		float m_StoppingDistance = 0f;

		public NavMeshAgent() { }

		public Vector3 destination { get { return m_Destination; } set { m_Destination = value; m_HasPath = true; } }
		public bool isStopped { get { return m_IsStopped; } set { m_IsStopped = value; } }
		public bool hasPath { get { return m_HasPath; } }
		public float speed { get { return m_Speed; } set { m_Speed = value; } }
		public float angularSpeed { get { return m_AngularSpeed; } set { m_AngularSpeed = value; } }
		public float stoppingDistance { get { return m_StoppingDistance; } set { m_StoppingDistance = value; } }

		public bool SetDestination(Vector3 target) { destination = target; return true; }
		public void Stop() { m_IsStopped = true; }
		public void Resume() { m_IsStopped = false; }
		public void ResetPath() { m_HasPath = false; }
		public bool Warp(Vector3 newPosition) { transform.position = newPosition; return true; }
	}
}
