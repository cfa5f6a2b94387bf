// Start-up and the rest: the intro (job 25), saved preferences (job 26), the JSON samples (job 27)
// and the UserPrefs rules.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using RenleRa.Json.Examples;
using UnityEngine;
using Xunit;

public class StartupJobTests : GameTest
{
	// A new run of the game: the memory is fresh, the saved file is read again (Program.Main).
	static void Restart()
	{
		UserPrefs.currentLevel = UserPrefs.totalCoins = UserPrefs.totalGems = 0;
		UserPrefs.currentCameraControl = 1;
		UserPrefs.catData = null;
		GameHost.Setup();
		UserPrefs.Load();
		EngineHost.LoadScene("Intro");
		EngineHost.Frame();
	}

	// Job 25: the intro movie plays, then the Plugins scene opens with its managers.
	[Fact]
	public void IntroPlaysMovieThenPlugins()
	{
		EngineHost.LoadScene("Intro");
		Assert.Equal(new[] { "movie: intro.mp4" }, Printed());
		Assert.Equal("Plugins", Run("wait 0.1"));
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<GameManager>());
		Assert.Null(Find("IntroMovie"));
	}

	// Job 26: the level, an outfit, the camera setting and a quest's coins survive a restart.
	[Fact]
	public void SavedPreferencesSurviveRestart()
	{
		EngineHost.LoadScene("Plugins");
		Run("level 3", "load Menu", "click tgl_Hat2", "click btn_Play", "click btn_camera", "event Hud StopTimerOnSuccess");
		Assert.Contains("quest complete +50 coins +1 gems (total 50 coins)", Run("wait 2.1"));

		Restart();
		Assert.Equal(1, UserPrefs.totalGems);
		Assert.Contains("coins 50 | cats hat/glasses/hair 2/-1/-1 2/-1/-1 2/-1/-1", Run("load Menu"));
		Assert.Contains("level 3 HUMAN_DEFENDING", Run("click btn_Play"));
		Assert.Contains("cam 2 ", Run("wait 2.5"));
	}

	// Save then Load (after a restart) gives every value back; a key never saved leaves the
	// current value.
	[Fact]
	public void UserPrefsSaveAndLoad()
	{
		UserPrefs.totalCoins = 9;
		UserPrefs.Load();
		Assert.Equal(9, UserPrefs.totalCoins);

		UserPrefs.playerID = 2;
		UserPrefs.currentLevel = 7;
		UserPrefs.isSound = false;
		UserPrefs.isMusic = false;
		UserPrefs.totalScore = 11;
		UserPrefs.totalCoins = 12;
		UserPrefs.totalGems = 13;
		UserPrefs.currentCameraControl = 4;
		UserPrefs.isRatesUS = true;
		UserPrefs.playerUnlockArray = new[] { true, false, true };
		UserPrefs.Save();

		var cats = new List<Cat> { new Cat { currHat = 3 } };
		UserPrefs.catData = cats;
		UserPrefs.playerID = UserPrefs.currentLevel = UserPrefs.totalScore = UserPrefs.totalCoins = UserPrefs.totalGems = 0;
		UserPrefs.isSound = UserPrefs.isMusic = true;
		UserPrefs.currentCameraControl = 1;
		UserPrefs.isRatesUS = false;
		UserPrefs.playerUnlockArray = new[] { true, false, false };
		EngineHost.Reset();
		UserPrefs.Load();

		Assert.Equal(new[] { 2, 7, 11, 12, 13, 4 }, new[] { UserPrefs.playerID, UserPrefs.currentLevel, UserPrefs.totalScore,
			UserPrefs.totalCoins, UserPrefs.totalGems, UserPrefs.currentCameraControl });
		Assert.Equal(new[] { false, false, true }, new[] { UserPrefs.isSound, UserPrefs.isMusic, UserPrefs.isRatesUS });
		Assert.Equal(new[] { true, false, true }, UserPrefs.playerUnlockArray);
		Assert.Same(cats, UserPrefs.catData);
	}

	// Job 27: each sample sends its model through JSON or BSON and logs what came back.
	[Fact]
	public void JsonSamplesRoundTrip()
	{
		new JNSimpleObjectSample().Sample();
		Assert.Equal(new[] { "log: 4" }, Printed());

		new JNBsonSample().Sample();
		List<string> lines = Printed();
		Assert.Equal("log: Simple Object", lines[1]);
		byte[] bson = Convert.FromBase64String(lines[0].Substring("log: ".Length));
		var model = new JsonSerializer().Deserialize<JNSimpleObjectModel>(new BsonReader(new MemoryStream(bson)));
		Assert.Equal(new[] { 4, 7, 25, 34 }, model.IntList);
		Assert.Equal(4.98f, model.FloatValue);
	}
}
