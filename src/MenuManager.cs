using UnityEngine;

/// <summary>
/// The main menu's manager; only the flag the level resets is in these sources.
/// </summary>
public class MenuManager : MonoBehaviour {
	public static bool loadingCalled;
}
