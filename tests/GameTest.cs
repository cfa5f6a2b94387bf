// The base of every test: a fresh engine with the host's scenes and prefabs, fresh saved data, the
// printed lines captured, and the commands a player would type.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		EngineHost.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.json");
		File.Delete(EngineHost.PrefsPath);
		EngineHost.Out = printed;
		UserPrefs.playerID = 0;
		UserPrefs.currentLevel = 0;
		UserPrefs.isSound = true;
		UserPrefs.isMusic = true;
		UserPrefs.totalScore = 0;
		UserPrefs.totalCoins = 0;
		UserPrefs.totalGems = 0;
		UserPrefs.currentCameraControl = 1;
		UserPrefs.isRatesUS = false;
		UserPrefs.catData = null;
		UserPrefs.playerUnlockArray = new bool[] { true, false, false };
		Variables.neverRateUs = false;
		Variables.isHatOn = false;
		Variables.isGlassesOn = false;
		Variables.isShoesOn = false;
		Variables.isPaused = false;
		Variables.currentChallengeArea = 0;
		Variables.selectedChallengeID = 0;
		GameHost.Setup();
	}

	/// <summary>Runs the commands as typed into the host; gives the last status line.</summary>
	protected string Run(params string[] commands)
	{
		string status = null;
		foreach (string command in commands)
			status = GameHost.Execute(command);
		return status;
	}

	/// <summary>The lines printed so far (sounds, URLs, analytics...), and forgets them.</summary>
	protected List<string> Printed()
	{
		var lines = new List<string>(printed.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
		printed.GetStringBuilder().Clear();
		return lines;
	}

	/// <summary>The Plugins scene, then the menu, for a saved level; btn_Play starts it and the hero lands.</summary>
	protected string StartLevel(int level)
	{
		EngineHost.LoadScene("Plugins");
		return Run("level " + level, "load Menu", "click btn_Play", "wait 2.5");
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}
}
