// Stand-in for the Unity engine: NavMeshAgent (UnityEngine, as before Unity 5.5); there is no nav mesh, so it can only be switched on and off.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
	}
}
