// The rules the level's jobs rest on: the level table, the kill and stomp ranges, the prey count,
// the health bar, HealthController, PlayerHealth, the joystick's speed bands and the special meter.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelRuleTests : GameTest
{
	// Plugins, the menu and btn_Play: the level has spawned, the hero not yet landed.
	string Enter(int level)
	{
		EngineHost.LoadScene("Plugins");
		return Run("level " + level, "load Menu", "click btn_Play");
	}

	/// <summary>
	/// Looked up again on each use, as the hero object can change after scenes load.
	/// </summary>
	static GameObject Hero { get { return GameObject.FindWithTag("Player"); } }

	// Where the living aliens, humans or bosses of that prefab stand: "x/z", by x then z.
	static string Spots(string prefab)
	{
		// Searches all three tags and keeps only that prefab's clones. The invariant culture
		// prints 1.5 with a dot whatever the machine's locale; nothing found gives an empty
		// string.
		return string.Join(" ", new[] { "Enemy", "Human", "Boss" }.SelectMany(GameObject.FindGameObjectsWithTag)
			.Where(g => g.name == prefab + "(Clone)").Select(g => g.transform.position).OrderBy(p => p.x).ThenBy(p => p.z)
			.Select(p => p.x.ToString(CultureInfo.InvariantCulture) + "/" + p.z.ToString(CultureInfo.InvariantCulture)));
	}

	// Each level's block: its type (Alien killing, Human defending, Boss fight), the prey target its
	// mission text names, and what it spawns.
	[Theory]
	[InlineData(0, 'A', 1, 2, 0, 0)]
	[InlineData(1, 'A', 2, 4, 0, 0)]
	[InlineData(2, 'A', 3, 6, 0, 0)]
	[InlineData(3, 'H', 2, 4, 4, 0)]
	[InlineData(4, 'H', 3, 6, 6, 0)]
	[InlineData(5, 'B', 1, 0, 0, 1)]
	[InlineData(6, 'H', 5, 5, 2, 0)]
	[InlineData(7, 'A', 5, 7, 0, 0)]
	[InlineData(8, 'H', 5, 8, 5, 0)]
	[InlineData(9, 'A', 6, 13, 0, 0)]
	[InlineData(10, 'H', 6, 9, 3, 0)]
	[InlineData(11, 'B', 1, 0, 0, 1)]
	[InlineData(12, 'A', 8, 13, 0, 0)]
	[InlineData(13, 'H', 7, 9, 9, 0)]
	[InlineData(14, 'A', 8, 14, 0, 0)]
	[InlineData(15, 'H', 7, 13, 8, 0)]
	[InlineData(16, 'A', 9, 13, 0, 0)]
	[InlineData(17, 'B', 1, 0, 0, 1)]
	[InlineData(18, 'A', 10, 14, 0, 0)]
	[InlineData(19, 'H', 8, 14, 9, 0)]
	[InlineData(20, 'A', 12, 16, 0, 0)]
	[InlineData(21, 'H', 10, 15, 10, 0)]
	[InlineData(22, 'A', 16, 22, 0, 0)]
	[InlineData(23, 'B', 1, 0, 0, 1)]
	[InlineData(24, 'A', 16, 24, 0, 0)]
	[InlineData(25, 'H', 10, 20, 12, 0)]
	[InlineData(26, 'A', 17, 26, 0, 0)]
	[InlineData(27, 'H', 11, 23, 13, 0)]
	[InlineData(28, 'A', 18, 26, 0, 0)]
	[InlineData(29, 'B', 1, 0, 0, 1)]
	[InlineData(30, 'A', 19, 30, 0, 0)]
	[InlineData(31, 'H', 12, 22, 14, 0)]
	[InlineData(32, 'A', 20, 30, 0, 0)]
	[InlineData(33, 'H', 13, 20, 15, 0)]
	[InlineData(34, 'A', 21, 36, 0, 0)]
	[InlineData(35, 'B', 2, 0, 0, 3)]
	[InlineData(36, 'H', 14, 21, 16, 0)]
	[InlineData(37, 'A', 22, 32, 0, 0)]
	[InlineData(38, 'H', 15, 27, 17, 0)]
	[InlineData(39, 'A', 23, 34, 0, 0)]
	[InlineData(40, 'H', 15, 28, 18, 0)]
	[InlineData(41, 'B', 3, 0, 0, 7)]
	[InlineData(42, 'H', 17, 27, 19, 0)]
	[InlineData(43, 'A', 24, 38, 0, 0)]
	[InlineData(44, 'H', 18, 30, 20, 0)]
	[InlineData(45, 'A', 25, 40, 0, 0)]
	[InlineData(46, 'H', 19, 30, 20, 0)]
	[InlineData(47, 'B', 4, 0, 0, 4)]
	public void LevelTable_EachLevelSpawnsItsCountsTypeAndTarget(int level, char type, int prey, int aliens, int humans, int bosses)
	{
		// Maps the letter to its name by its index in "AHB"; the trailing " |" in the expected
		// line stops a bosses count of 1 from also matching 13.
		string name = new[] { "ALIEN_KILLING", "HUMAN_DEFENDING", "BOSS_FIGHT" }["AHB".IndexOf(type)];
		Assert.Contains(string.Format("level {0} {1} | prey {2} | aliens {3} humans {4} bosses {5} |", level, name, prey, aliens, humans, bosses), Enter(level));
	}

	[Theory]
	[InlineData(0, "Alien_Wander", "0/56 0/60")]
	[InlineData(6, "Male", "-3/40 -3/42")]
	[InlineData(8, "Alien_Ciccio", "1.5/46 1.5/48 1.5/50")]
	[InlineData(9, "Alien_Ciccio", "1.5/28 1.5/30 1.5/32 1.5/34 1.5/36 1.5/52 1.5/54 1.5/56 1.5/58 1.5/60")]
	public void LevelTable_FixedSlots(int level, string prefab, string spots)
	{
		Enter(level);
		Assert.Equal(spots, Spots(prefab));
	}

	[Fact]
	public void LevelTable_Level22DrawsOneSlotForBothLists()
	{
		// With seed 3, both lists, stripped of their x prefixes, must hold the same 11 distinct z
		// values, and these must differ from the plain run 40, 42 up to 60.
		Random.InitState(3);
		Enter(22);
		string[] wander = Spots("Alien_Wander").Replace("1.5/", "").Split(' ');
		string[] smilzo = Spots("Alien_Smilzo").Replace("0/", "").Split(' ');
		Assert.Equal(11, wander.Distinct().Count());
		Assert.Equal(wander, smilzo);
		Assert.NotEqual("40 42 44 46 48 50 52 54 56 58 60", string.Join(" ", wander));
	}

	[Fact]
	public void KillReaches3UnitsAndStomp15()
	{
		StartLevel(12);
		// Four aliens just inside and just outside each cut-off; the 0.1 s wait comes before the
		// swings. With the hero at the origin, kill reaches z 5.9 but not 6.1 and stomp reaches
		// 17.9 but not 18.1.
		Run("spawn Alien_Ciccio 0 0 5.9", "spawn Alien_Ciccio 0 0 6.1", "spawn Alien_Ciccio 0 0 17.9", "spawn Alien_Ciccio 0 0 18.1", "wait 0.1");
		// A kill takes the first alien in reach; the second swing finds none.
		Assert.Contains("prey 7 |", Run("event ThunderMan KillEnemy", "event ThunderMan KillEnemy"));
		Assert.Equal("0/6.1 0/17.9 0/18.1", Spots("Alien_Ciccio"));
		Assert.Contains("prey 5 |", Run("event ThunderMan Stomp"));
		Assert.Equal("0/18.1", Spots("Alien_Ciccio"));
	}

	[Fact]
	public void PreyCount_ClampsAtZeroAndEndsTheLevelOnce()
	{
		StartLevel(0);
		// Level 0 has one prey left, yet the stomp kills two aliens: prey stops at 0 instead of
		// -1, points stay 0, and exactly one RateUs object shows that the level ended once.
		string s = Run("spawn Alien_Ciccio 0 0 6", "spawn Alien_Ciccio 0 0 8", "wait 0.1", "event ThunderMan Stomp");
		Assert.Contains("prey 0 |", s);
		Assert.Contains("complete", s);
		Assert.Equal(0, Variables.points);
		Assert.Single(GameObject.FindGameObjectsWithTag("RateUs"));
	}

	[Fact]
	public void SetHealth_FifthHitReactsAndAFillOf02OrLessFailsOnTheNextHit()
	{
		StartLevel(0);
		var hero = Hero.GetComponent<PlayerController>();
		Animator anim = Hero.GetComponent<Animator>();
		Image bar = GameObject.Find("bar_PlayerHealthFill").GetComponent<Image>();
		for (int hit = 1; hit <= 6; hit++)
		{
			// Six hits of 0.125 leave the fill at 1 − 0.75 = 0.25. The reaction comes on the fifth
			// hit and not on the fourth, and the count restarts after it, so the sixth leaves
			// noOfHits at 1.
			hero.setHealth(0.125f);
			if (hit >= 4)
				Assert.Equal(hit >= 5, anim.GetBool("getHit"));
		}
		Assert.Equal(1, hero.noOfHits);
		Assert.Equal(0.25f, bar.fillAmount);
		Run("wait 1.1");
		Assert.False(anim.GetBool("getHit"));
		// A hit from 0.25 to 0.2 does not fail; the next hit, taken with the fill at 0.2, fails
		// the level, shows 0.00 and sets isDie.
		hero.setHealth(0.05f);
		Assert.Equal(0.2f, bar.fillAmount);
		Assert.DoesNotContain("failed", Run("wait 0.1"));
		hero.setHealth(0.05f);
		Assert.Contains("health 0.00 | special 1.00 on | GAMEPLAY | failed", Run("wait 0.1"));
		Assert.True(anim.GetBool("isDie"));
	}

	[Fact]
	public void HealthController_BossTriggersHitEveryThirdAndDiesOnTheCallAfterZero()
	{
		Enter(5);
		Run("wait 0.1");
		GameObject boss = GameObject.FindWithTag("Boss");
		var health = boss.GetComponent<HealthController>();
		Animator anim = boss.GetComponent<Animator>();
		string hits = "", dies = "";
		for (int call = 1; call <= 10; call++)
		{
			// Both triggers are reset after each call, so each call is checked alone. Hit fires on
			// calls 1, 4, 7 and 10, and the lowercase "die" only on the tenth. The boss is counted
			// out, and "Die" set, only on the eleventh call.
			health.ReduceHealth();
			if (anim.GetBool("Hit"))
				hits += call + " ";
			if (anim.GetBool("die"))
				dies += call + " ";
			anim.ResetTrigger("Hit");
			anim.ResetTrigger("die");
		}
		Assert.Equal("1 4 7 10 ", hits);
		Assert.Equal("10 ", dies);
		Assert.Equal(0f, GameObject.Find("bar_EnemyHealthFill").GetComponent<Image>().fillAmount);
		Assert.Contains("prey 1 | aliens 0 humans 0 bosses 1", Run("wait 0.1"));
		health.ReduceHealth();
		Assert.Contains("prey 0 | aliens 0 humans 0 bosses 0", Run("wait 0.1"));
		Assert.True(anim.GetBool("Die"));
	}

	[Fact]
	public void HealthController_HeroFailsOnTheBulletAfterHealthZero()
	{
		StartLevel(0);
		// The third bullet still shows 0.33 and fails nothing; the fourth fails the level.
		foreach (string bar in new[] { "0.67", "0.33", "0.33" })
		{
			string s = Run("spawn Alien-Bullet 0 1 0", "wait 0.1");
			Assert.Contains("health " + bar, s);
			Assert.DoesNotContain("failed", s);
		}
		Assert.Contains("failed", Run("spawn Alien-Bullet 0 1 0", "wait 0.1"));
		Assert.True(Hero.GetComponent<Animator>().GetBool("isDie"));
	}

	[Fact]
	public void PlayerHealth_OvershootsBelowZeroDiesAndRegeneratesUpTo20()
	{
		var health = new PlayerHealth(3);
		// With 3 health: 2 damage leaves 1 and alive; 3 more overshoot to -2 and dead. Damage
		// taken while dead changes nothing, but regeneration still adds 1 (-2 to -1). From 19 of
		// 20, two regenerations stop at 20.
		health.reduceHealth(2);
		Assert.False(health.getDeathStatus());
		health.reduceHealth(3);
		Assert.Equal(-2, health.getCurrentHealth());
		Assert.True(health.getDeathStatus());
		health.reduceHealth(1);
		Assert.Equal(-2, health.getCurrentHealth());
		health.regenerateHealth();
		Assert.Equal(-1, health.getCurrentHealth());
		health = new PlayerHealth(20);
		health.reduceHealth(1);
		health.regenerateHealth();
		health.regenerateHealth();
		Assert.Equal(20, health.getCurrentHealth());

		// The hero's own (20): alive it attacks, dead the attack button does nothing.
		StartLevel(0);
		var hero = Hero.GetComponent<PlayerController>();
		Animator anim = Hero.GetComponent<Animator>();
		// 19 damage leaves 1 of 20, so the attack works. The last point takes the hero to 0, which
		// already counts as dead, and the attack button then does nothing.
		hero.GetHit(19, 0);
		Run("click btn_attack");
		Assert.True(anim.GetBool("isAttack"));
		Run("wait 0.5");
		hero.GetHit(1, 0);
		Run("click btn_attack");
		Assert.False(anim.GetBool("isAttack"));
	}

	[Fact]
	public void Joystick_SpeedBandsAre2Under04Then3Under08Then5AndBackwards2()
	{
		StartLevel(0);
		Run("touch 400 300");
		foreach (int[] push in new[] { new[] { 39, 2 }, new[] { 40, 3 }, new[] { 79, 3 }, new[] { 80, 5 }, new[] { -50, 2 } })
		{
			// Pushes are measured from the touch at y 300: 39 and 40 pixels fall on either side of
			// the 0.4 band, 79 and 80 on either side of 0.8. Distance over push gives the band
			// speed: 80 pixels move 0.8 × 5 = 4 units in a second, a ratio of 5. The 0.1 s wait
			// lets the new speed take hold first.
			Run("drag 400 " + (300 + push[0]), "wait 0.1");
			float z = Hero.transform.position.z;
			Run("wait 1");
			// One move a frame at the band's speed times the push.
			Assert.InRange((Hero.transform.position.z - z) / (push[0] / 100f), push[1] - 0.1f, push[1] + 0.1f);
		}
	}

	[Fact]
	public void SpecialMeter_EmptiesOnUseAndRefillsOver5sWithTheButtonOff()
	{
		StartLevel(0);
		Random.InitState(1);
		// Using the special empties the meter and turns its button off; a second click is refused
		// until the meter is full.
		Assert.Contains("special 0.00 off", Run("click btn_special_attack"));
		Assert.StartsWith("btn_special_attack is not interactable", Run("click btn_special_attack"));
		Assert.Contains("special 0.51 off", Run("wait 2.5"));
		Assert.Contains("special 0.99 off", Run("wait 2.4"));
		Assert.Contains("special 1.00 on", Run("wait 0.2"));
	}

	// The mission text names the level's own task: level 30 clears the area, level 31 saves humans.
	[Theory]
	[InlineData(30, "ALIEN_KILLING", "Clear the area by killing    19 Aliens.")]
	[InlineData(31, "HUMAN_DEFENDING", "Save humans by killing    12 Aliens.")]
	public void MissionText_FitsTheLevelType(int level, string type, string text)
	{
		Enter(level);
		// Waiting 2.6 s lets the loading image lift, so the mission text is in the status line.
		string s = Run("wait 2.6");
		Assert.Contains("level " + level + " " + type, s);
		Assert.Contains("mission \" " + text + "\"", s);
	}

	[Fact]
	public void EnemyHealthBar_ShowsOnABossLevelUntilHidden()
	{
		Enter(5);
		Assert.Contains("boss bar 1.00", Run("wait 1.1"));
		// A single command sent to GameHost.Execute directly, as Run would do, to see that hiding
		// removes the boss bar.
		Assert.DoesNotContain("boss bar", GameHost.Execute("event Hud hideEnemyHealthBar"));
	}
}
