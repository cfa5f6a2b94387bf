using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// The player's saved data. Save writes it to PlayerPrefs (which the engine keeps on disk) and Load
/// reads it back; a value that was never saved keeps its current value.
/// </summary>
public static class UserPrefs {

	public static int playerID = 0;
	public static int currentLevel = 0;
	public static bool isSound = true;
	public static bool isMusic = true;
	public static int totalScore = 0;
	public static int totalCoins = 0;
	public static int totalGems = 0;
	public static int currentCameraControl = 1;
	public static bool isRatesUS = false;
	// Null until loaded or built by InitializeMermaidData.
	public static List<Cat> catData;
	// One flag per hero; only hero 0 starts unlocked.
	public static bool[] playerUnlockArray = new bool[] { true, false, false };
	// The store this build is for; fixed, never saved.
	public static bool isAmazonBuild = false;

	public static void Save()
	{
		PlayerPrefs.SetInt("playerID", playerID);
		PlayerPrefs.SetInt("currentLevel", currentLevel);
		PlayerPrefs.SetInt("isSound", isSound ? 1 : 0);
		PlayerPrefs.SetInt("isMusic", isMusic ? 1 : 0);
		PlayerPrefs.SetInt("totalScore", totalScore);
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("totalGems", totalGems);
		PlayerPrefs.SetInt("currentCameraControl", currentCameraControl);
		PlayerPrefs.SetInt("isRatesUS", isRatesUS ? 1 : 0);
		if (catData != null) {
			PlayerPrefs.SetString("catData", JsonConvert.SerializeObject(catData));
		}
		PlayerPrefs.SetString("playerUnlockArray", JsonConvert.SerializeObject(playerUnlockArray));
		PlayerPrefs.Save();
	}

	public static void Load()
	{
		playerUnlockArray = LoadUnlockArray(playerUnlockArray);
		// A hero or level outside the game's range is ignored.
		int id = LoadInt("playerID", playerID);
		if (id >= 0 && id < playerUnlockArray.Length) {
			playerID = id;
		}
		int level = LoadInt("currentLevel", currentLevel);
		if (level >= 0 && level < Constants.LevelTargetPoints.Length) {
			currentLevel = level;
		}
		isSound = LoadInt("isSound", isSound ? 1 : 0) != 0;
		isMusic = LoadInt("isMusic", isMusic ? 1 : 0) != 0;
		totalScore = LoadInt("totalScore", totalScore);
		totalCoins = LoadInt("totalCoins", totalCoins);
		totalGems = LoadInt("totalGems", totalGems);
		currentCameraControl = LoadInt("currentCameraControl", currentCameraControl);
		isRatesUS = LoadInt("isRatesUS", isRatesUS ? 1 : 0) != 0;
		catData = LoadCats(catData);
	}

	static int LoadInt(string key, int current)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : current;
	}

	// Reads a JSON value, or gives null when the key is missing or unreadable.
	static T LoadJson<T>(string key) where T : class
	{
		if (!PlayerPrefs.HasKey(key)) {
			return null;
		}
		try {
			return JsonConvert.DeserializeObject<T>(PlayerPrefs.GetString(key));
		} catch (JsonException) {
			return null;
		}
	}

	// Keeps three heroes whatever was saved; hero 0 is free, so it always stays unlocked.
	static bool[] LoadUnlockArray(bool[] current)
	{
		bool[] saved = LoadJson<bool[]>("playerUnlockArray");
		bool[] unlocks = (bool[])current.Clone();
		if (saved != null) {
			for (int i = 0; i < unlocks.Length && i < saved.Length; i++) {
				unlocks[i] = saved[i];
			}
		}
		unlocks[0] = true;
		return unlocks;
	}

	// Fills in cats and unlock flags a save lacks, so every cat can be indexed as the menu does.
	static List<Cat> LoadCats(List<Cat> current)
	{
		List<Cat> cats = LoadJson<List<Cat>>("catData");
		if (cats == null) {
			return current;
		}
		cats.RemoveAll(c => c == null);
		for (int i = cats.Count; i < Variables.totalCats; i++) {
			Cat cat = new Cat();
			cat.catNo = i;
			cat.catUnlocked = i == 0;
			cats.Add(cat);
		}
		foreach (Cat cat in cats) {
			cat.unlockedHats = Resize(cat.unlockedHats, Variables.totalHats);
			cat.unlockedGlasses = Resize(cat.unlockedGlasses, Variables.totalGlasses);
			cat.unlockedShoes = Resize(cat.unlockedShoes, Variables.totalShoes);
		}
		return cats;
	}

	static bool[] Resize(bool[] flags, int length)
	{
		bool[] sized = new bool[length];
		if (flags != null) {
			for (int i = 0; i < length && i < flags.Length; i++) {
				sized[i] = flags[i];
			}
		}
		return sized;
	}
}
