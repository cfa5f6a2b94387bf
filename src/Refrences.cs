using UnityEngine;

/// <summary>
/// The scene's waypoints: IdleToRunAnimal, JetSkyCharacter and Jet_Ski_Move find this object and
/// pick their targets from these lists.
/// </summary>
public class Refrences : MonoBehaviour {

	public GameObject[] AnimalRunningPoints;
	public GameObject[] RunningPoints;
	public GameObject[] JetSkiMovePoints;
}
