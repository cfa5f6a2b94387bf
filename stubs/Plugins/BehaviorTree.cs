// Stand-in for the Behavior Designer plug-in's BehaviorTree component: a Behaviour the scripts switch on
// and off. The AI trees it would run are editor assets that are not part of these sources, so it does nothing.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	public class BehaviorTree : MonoBehaviour
	{
	}
}
