using System;

/// <summary>
/// One menu cat's outfit, saved in UserPrefs.catData. An index of -1 means nothing is worn; the
/// unlock arrays hold one flag per item.
/// </summary>
[Serializable]
public class Cat {
	public int catNo;
	public bool catUnlocked;

	public int currHat = -1;
	public int currGlasses = -1;
	// Also picks the hair texture (see HairTextureHandler).
	public int currShoes = -1;

	public bool[] unlockedHats = new bool[Variables.totalHats];
	public bool[] unlockedGlasses = new bool[Variables.totalGlasses];
	public bool[] unlockedShoes = new bool[Variables.totalShoes];
}
