// The menu's jobs (23 hero select, 24 cat outfits) and the rules they rest on: the hero fallback,
// the buy panel, the outfit indexes and the star rating.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuJobTests : GameTest
{
	string Menu()
	{
		EngineHost.LoadScene("Plugins");
		return Run("load Menu", "wait 0.1");
	}

	static bool Active(string name) { return Find(name) != null; }

	static bool Lock(string button) { return Find(button).transform.GetChild(0).gameObject.activeSelf; }

	// Job 23: the saved hero shows, the locked ones wear their lock; picking Rockman shows him
	// with his buy panel and turns Play off; back to ThunderMan, Play starts the level.
	[Fact]
	public void HeroSelect()
	{
		Assert.StartsWith("Menu | hero 0 ThunderMan | play on | buy - | coins 0", Menu());
		Assert.True(Active("ThunderMan") && !Active("Rockman") && !Active("FireGirl"));
		Assert.True(Active("btn_ThunderMan_Selected") && !Active("btn_ThunderMan"));
		Assert.False(Lock("btn_ThunderMan_Selected"));
		Assert.True(Lock("btn_Rockman") && Lock("btn_FireGirl"));
		Printed();

		string s = Run("click btn_Rockman");
		Assert.StartsWith("Menu | hero 1 Rockman (locked) | play off | buy \"Unlock player by watching video?\"", s);
		Assert.Equal(new[] { "sound: buttonclicksound" }, Printed());
		Assert.True(Active("Rockman") && !Active("ThunderMan"));
		Assert.True(Active("btn_Rockman_Selected") && Active("btn_ThunderMan"));
		Assert.StartsWith("btn_Play is not interactable | Menu", Run("click btn_Play"));

		Assert.StartsWith("Menu | hero 0 ThunderMan | play on | buy -", Run("click btn_ThunderMan"));
		Assert.StartsWith("mountain_lion | level 0", Run("click btn_Play"));
	}

	// A saved hero that is locked falls back to the highest unlocked one; an unlocked one stays.
	[Theory]
	[InlineData(1, new[] { true, false, true }, "hero 2 FireGirl | play on | buy -")]
	[InlineData(2, new[] { true, true, true }, "hero 2 FireGirl | play on | buy -")]
	public void SavedLockedHeroFallsBackToHighestUnlocked(int saved, bool[] unlocked, string shown)
	{
		UserPrefs.playerID = saved;
		UserPrefs.playerUnlockArray = unlocked;
		Assert.Contains(shown, Menu());
		Assert.True(Active(GameHost.HeroNames[UserPrefs.playerID]));
	}

	// The buy panel: a coin price with the coin and the coins button for hero 2, a video without
	// the coin for hero 1.
	[Fact]
	public void BuyPanelTexts()
	{
		Menu();
		Assert.False(Active("btn_Video") || Active("btn_Coins"));
		Assert.Contains("buy \"Unlock player for 5000 coins?\"", Run("click btn_FireGirl"));
		Assert.True(Find("img_Coins").GetComponent<Image>().enabled);
		Assert.True(Active("btn_Coins") && !Active("btn_Video"));
		Assert.Contains("buy \"Unlock player by watching video?\"", Run("click btn_Rockman"));
		Assert.False(Find("img_Coins").GetComponent<Image>().enabled);
		Assert.True(Active("btn_Video") && !Active("btn_Coins"));
	}

	static bool Shown(string path)
	{
		return Find("FluffyCat").transform.Find(path).GetComponent<MeshRenderer>().enabled;
	}

	// Job 24: a click dresses the three cats (the old item off), saves it and shows the buy label;
	// a new menu shows what each cat wears, the rows on, the rigged cats too.
	[Fact]
	public void CatOutfits()
	{
		Assert.Contains("cats hat/glasses/hair -1/-1/-1 -1/-1/-1 -1/-1/-1", Menu());
		Assert.False(Active("lbl_HatBuy"));
		Run("click tgl_Hat2");
		Assert.Contains("cats hat/glasses/hair 4/-1/-1 4/-1/-1 4/-1/-1", Run("click tgl_Hat4"));
		Assert.True(Active("lbl_HatBuy") && !Active("lbl_GlassesBuy"));
		Assert.Contains("cats hat/glasses/hair 4/1/3 4/1/3 4/1/3", Run("click tgl_Glasses1", "click tgl_Hair3"));
		Assert.Contains("\"currHat\":4", PlayerPrefs.GetString("catData"));

		Assert.Contains("cats hat/glasses/hair 4/1/3 4/1/3 4/1/3", Run("load Menu", "wait 0.1"));
		Assert.True(Find("tgl_Hat4").GetComponent<Toggle>().isOn && !Find("tgl_Hat2").GetComponent<Toggle>().isOn);
		Assert.True(Find("tgl_Glasses1").GetComponent<Toggle>().isOn && Find("tgl_Hair3").GetComponent<Toggle>().isOn);
		string head = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/";
		Assert.True(Shown(head + "Hats/Hat5") && Shown(head + "Glasses/Glasses2/LensL"));
		Transform normal = Find("NormalCat").transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Hats/Hat5");
		Assert.True(normal.GetComponent<MeshRenderer>().enabled);
	}

	// -1 is none (nothing to take off, no error), glasses 0 carry their renderer on the object
	// itself and the others on their children, the hair lives in currShoes.
	[Fact]
	public void OutfitIndexRules()
	{
		Menu();
		Transform glasses = Find("Mermaid2").GetComponent<CuteCatOutfitController>().glassesContainer;
		string s = Run("click tgl_Glasses0");
		Assert.Contains("-1/0/-1 -1/0/-1 -1/0/-1", s);
		Assert.DoesNotContain("error", s);
		Assert.True(glasses.GetChild(0).GetComponent<MeshRenderer>().enabled);
		Assert.Contains("-1/2/-1 -1/2/-1", Run("click tgl_Glasses2"));
		Assert.False(glasses.GetChild(0).GetComponent<MeshRenderer>().enabled);
		Assert.True(glasses.GetChild(2).GetChild(1).GetComponent<MeshRenderer>().enabled);
		Assert.Contains("-1/0/-1 -1/0/-1", Run("click tgl_Glasses0"));
		Assert.False(glasses.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().enabled);

		Assert.Contains("-1/0/0 -1/0/0 -1/0/0", Run("click tgl_Hair0"));
		Assert.Equal(0, UserPrefs.catData[2].currShoes);
	}

	// A star button lights as many stars as its name's last digit and, 0.5 s later, opens the
	// store page; a name without a digit lights none but still opens it.
	[Theory]
	[InlineData("Star3", 3)]
	[InlineData("StarMax", 0)]
	public void StarsFromButtonsLastDigit(string button, int stars)
	{
		Menu();
		Find("Star5").name = "StarMax";
		Printed();
		Assert.EndsWith("stars " + stars, Run("click " + button));
		Assert.Equal(5 - stars, Find("EmptyStars").GetComponentsInChildren<Image>().Length);
		Assert.Empty(Printed());
		string s = Run("wait 0.5");
		var lines = Printed();
		Assert.Equal(3, lines.Count);
		Assert.Equal("analytics: design RateUS:Rate", lines[0]);
		Assert.StartsWith("url: market://details?id=", lines[1]);
		Assert.Equal("sound: buttonclicksound", lines[2]);
		Assert.DoesNotContain("stars", s);
		Assert.True(UserPrefs.isRatesUS);
	}
}
