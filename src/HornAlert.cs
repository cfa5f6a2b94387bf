using UnityEngine;

/// <summary>
/// The horn alert; only the pause flag that PauseResume sets is in these sources.
/// </summary>
public class HornAlert : MonoBehaviour {
	public static bool gamePaused;
}
