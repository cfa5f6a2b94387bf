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
		playerID = LoadInt("playerID", playerID);
		currentLevel = LoadInt("currentLevel", currentLevel);
		isSound = LoadInt("isSound", isSound ? 1 : 0) != 0;
		isMusic = LoadInt("isMusic", isMusic ? 1 : 0) != 0;
		totalScore = LoadInt("totalScore", totalScore);
		totalCoins = LoadInt("totalCoins", totalCoins);
		totalGems = LoadInt("totalGems", totalGems);
		currentCameraControl = LoadInt("currentCameraControl", currentCameraControl);
		isRatesUS = LoadInt("isRatesUS", isRatesUS ? 1 : 0) != 0;
		playerUnlockArray = LoadJson("playerUnlockArray", playerUnlockArray);
		catData = LoadJson("catData", catData);
	}

	static int LoadInt(string key, int current)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : current;
	}

	static T LoadJson<T>(string key, T current)
	{
		return PlayerPrefs.HasKey(key) ? JsonConvert.DeserializeObject<T>(PlayerPrefs.GetString(key)) : current;
	}
}
