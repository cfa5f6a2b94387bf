/// <summary>
/// Game-wide flags and counters shared by the scripts for the current session; none of them is saved.
/// </summary>
public static class Variables {

	// Level progress: prey left to kill, set from Constants.LevelTargetPoints by PointsManager.
	public static int points;
	public static bool isAttack;
	public static bool isLevelComplete;
	public static bool isLevelFail;
	public static bool hasPlayerMoved;
	public static bool isPaused;
	public static int currentMissionCount;

	// HUD
	public static bool isPlayerHealthBarShowing;
	public static bool isEnemyHealthBarShowing;

	// Challenges: the indexes into the Constants.CHALLENGE_* tables.
	public static bool questSuccessful;
	public static int currentChallengeArea;
	public static int selectedChallengeID;

	public static bool neverRateUs;

	// Outfits
	public static bool isHatOn;
	public static bool isGlassesOn;
	public static bool isShoesOn;
	public static int totalCats = 3;
	public static int totalHats = 5;
	public static int totalGlasses = 5;
	public static int totalShoes = 5;
}
