/// <summary>
/// Fixed game data: level targets, hero prices and the challenge reward tables.
/// </summary>
public static class Constants {

	public enum AttackType { HIT, KILL, STOMP, Grab }

	public enum LevelType { ALIEN_KILLING, HUMAN_DEFENDING, BOSS_FIGHT, HUMAN_KILL, PROBS_HIT }

	// Set by LevelConfigurationManager when a level starts.
	public static LevelType currentLevelType = LevelType.ALIEN_KILLING;

	/// <summary>
	/// Kills needed per level (index = UserPrefs.currentLevel), as each mission text in
	/// MissionTypeWriterController asks.
	/// </summary>
	public static readonly int[] LevelTargetPoints = {
		1, 2, 3, 2, 3, 1, 5, 5, 5, 6,
		6, 1, 8, 7, 8, 7, 9, 1, 10, 8,
		12, 10, 16, 1, 16, 10, 17, 11, 18, 1,
		19, 12, 20, 13, 21, 2, 14, 22, 15, 23,
		15, 3, 17, 24, 18, 25, 19, 4
	};

	// Coins per hero (index = UserPrefs.playerID): hero 0 is free, hero 1 is unlocked by video.
	public static readonly int[] PLAYER_PRICES = { 0, 0, 5000 };

	// Challenge tables, indexed [Variables.currentChallengeArea][Variables.selectedChallengeID]:
	// six areas of three challenges each.
	public static readonly int[][] CHALLENGE_SCORES = {
		new int[] { 100, 200, 300 },
		new int[] { 100, 200, 300 },
		new int[] { 100, 200, 300 },
		new int[] { 100, 200, 300 },
		new int[] { 100, 200, 300 },
		new int[] { 100, 200, 300 }
	};

	public static readonly int[][] CHALLENGE_COINS = {
		new int[] { 50, 100, 150 },
		new int[] { 50, 100, 150 },
		new int[] { 50, 100, 150 },
		new int[] { 50, 100, 150 },
		new int[] { 50, 100, 150 },
		new int[] { 50, 100, 150 }
	};

	public static readonly int[][] CHALLENGE_GEMS = {
		new int[] { 1, 2, 3 },
		new int[] { 1, 2, 3 },
		new int[] { 1, 2, 3 },
		new int[] { 1, 2, 3 },
		new int[] { 1, 2, 3 },
		new int[] { 1, 2, 3 }
	};

	// Seconds to finish each challenge.
	public static readonly int[][] CHALLENGE_TIMER = {
		new int[] { 120, 90, 60 },
		new int[] { 120, 90, 60 },
		new int[] { 120, 90, 60 },
		new int[] { 120, 90, 60 },
		new int[] { 120, 90, 60 },
		new int[] { 120, 90, 60 }
	};
}
