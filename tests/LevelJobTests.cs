// One test per job of the level (mountain_lion), jobs 1 to 19, 21 and 22 of shared/JOBS.md: the
// host's scenes driven as a player would, asserting what the player sees and hears.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts from the state GameTest's constructor resets, moves time only through "wait"
/// commands and reads the status line that Run returns. Calling Printed() before a step drops the
/// lines printed so far, so a later Contains on Printed() sees only what that step printed.
/// </summary>
public class LevelJobTests : GameTest
{
	// Plugins, the menu and btn_Play, without waiting for the landing.
	string Enter(int level)
	{
		// The status comes from the btn_Play click, so callers see the level just spawned: the
		// hero still 3 units up, the HUD at 0 and the loading image showing.
		EngineHost.LoadScene("Plugins");
		return Run("level " + level, "load Menu", "click btn_Play");
	}

	// As if Rockman and FireGirl were bought: the menu's own lock logic picks the hero.
	string AsHero(string hero, int level)
	{
		// Replaces GameTest's { true, false, false } before any scene loads, so the btn_Rockman or
		// btn_FireGirl click is not blocked by a lock.
		UserPrefs.playerUnlockArray = new[] { true, true, true };
		EngineHost.LoadScene("Plugins");
		// The hero button is clicked before btn_Play so the level starts with that hero; the 2.5 s
		// wait matches StartLevel's wait for the landing.
		return Run("level " + level, "load Menu", "click btn_" + hero, "click btn_Play", "wait 2.5");
	}

	/// <summary>
	/// A getter, so the hero is looked up again on each use and the test always gets the object
	/// that carries the tag at that moment.
	/// </summary>
	static Transform Hero { get { return GameObject.FindWithTag("Player").transform; } }
	static Animator HeroAnim { get { return Hero.GetComponent<Animator>(); } }

	// The nearest object with that tag to the hero.
	static GameObject Nearest(string tag)
	{
		// OrderBy is stable, so among equally distant objects the first one found wins; First()
		// throws if nothing carries the tag.
		return GameObject.FindGameObjectsWithTag(tag).OrderBy(g => Vector3.Distance(g.transform.position, Hero.position)).First();
	}

	[Fact]
	public void Job01_LevelStart_SpawnsTheLevelTypesTheMissionAndLiftsTheLoadingImage()
	{
		// Level 5 is a boss fight whose only prey is its single boss.
		string s = Enter(5);
		Assert.Contains("level 5 BOSS_FIGHT | prey 1 | aliens 0 humans 0 bosses 1", s);
		Assert.Contains("loading", s);
		Assert.Contains("radar off", s);
		// Boss_Ciccio at spawn_Points2 slot 11.
		Assert.Equal(new Vector3(1.5f, 0f, 38f), GameObject.FindWithTag("Boss").transform.position);
		// The number after the two names is the level plus one: 6 here, and 2 for level 1 in
		// Job15.
		Assert.Contains("analytics: progression Start MonsterAttack MonsterAttack 6 0", Printed());
		// Times add up: the boss bar is absent at 0.9 s, shows at 1.9 s while loading is still up,
		// and by 2.1 s loading is gone, the radar is on and the mission text shows.
		Assert.DoesNotContain("boss bar", Run("wait 0.9"));
		s = Run("wait 1");
		Assert.Contains("loading", s);
		Assert.Contains("boss bar 1.00", s);
		s = Run("wait 0.2");
		Assert.DoesNotContain("loading", s);
		Assert.Contains("radar on", s);
		Assert.Contains("mission \" Kill the Boss to save the city.\"", s);
	}

	[Fact]
	public void Job02_Entrance_DropsTheHeroSwingsTheCameraAndLands()
	{
		// Before landing: the HUD is at alpha 0, the joystick is hidden, the camera is turned to
		// 175 and the hero hangs 3 units above the origin.
		string s = Enter(0);
		Assert.Contains("hud 0.0 | joystick hidden", s);
		Assert.Contains("cam 1 rot 175.0", s);
		Assert.Contains("ThunderMan (0.0, 3.0, 0.0)", s);
		Run("wait 0.6");
		Transform cam = Camera.main.transform;
		// Polls in 0.01 s steps. Each Printed() call also forgets the lines it returns, so each
		// check sees only new lines; the Time.time guard ends the loop at 3 s if no landing sound
		// comes.
		while (!Printed().Contains("sound: landing"))
		{
			Assert.True(Time.time < 3f, "no landing");
			Run("wait 0.01");
		}
		// The camera must still be moving 0.05 s after the landing and must be still once the
		// landing has settled a second later.
		Vector3 landed = cam.position;
		Run("wait 0.05");
		Assert.NotEqual(landed, cam.position);
		s = Run("wait 1");
		Assert.Contains("hud 1.0", s);
		Assert.DoesNotContain("joystick hidden", s);
		Assert.Contains("cam 1 rot 0.0", s);
		Assert.Contains("ThunderMan (0.0, 0.0, 0.0)", s);
		Vector3 still = cam.position;
		Run("wait 0.05");
		Assert.Equal(still, cam.position);
	}

	[Fact]
	public void Job03_Running_MovesTurnsWalksBackAndTurnsTheIdleCamera()
	{
		Assert.Contains("hints joystick,grab", StartLevel(0));
		// The drag is 100 pixels forward from the touch, a full push. At the top band of 5 units a
		// second, one second takes the hero to about z 5.
		string s = Run("touch 400 300", "drag 400 400", "wait 1");
		Assert.InRange(Hero.position.z, 4.5f, 5.5f);
		Assert.DoesNotContain("hints joystick", s);
		// A 70-pixel sideways drag must turn the hero to a yaw between 20 and 90 degrees.
		Run("drag 470 400", "wait 1");
		Assert.InRange(Hero.eulerAngles.y, 20f, 90f);
		float z = Hero.position.z;
		// A 100-pixel drag backwards moves at the backward speed of 2, so about 2 units back in
		// one second.
		Run("drag 400 200", "wait 1");
		Assert.InRange(Hero.position.z, z - 2.2f, z - 1.5f);
		// The idle camera is still at rotation 0 after 9.9 s without input and has turned by 10.5
		// s.
		Assert.Contains("rot 0.0", Run("release", "wait 9.9"));
		Assert.DoesNotContain("rot 0.0", Run("wait 0.6"));
	}

	[Fact]
	public void Job04_Attack_KillsTheAlienInReachAndStunsWithAHit()
	{
		StartLevel(1);
		// Running 7.8 s at 5 units a second (about 39 units) brings the hero near level 1's
		// aliens.
		Run("touch 400 300", "drag 400 400", "wait 7.8", "release");
		GameObject alien = Nearest("Enemy");
		var ai = alien.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>();
		Assert.True(ai.enabled);
		Run("click btn_attack");
		Assert.True(HeroAnim.GetBool("isAttack"));
		Printed();
		// HitEnemy leaves level 1's counts unchanged (prey 2, aliens 4) but stops the alien's AI
		// and sets its Hit parameter; only KillEnemy lowers the counts.
		string s = Run("event ThunderMan HitEnemy");
		Assert.Contains("prey 2 | aliens 4", s);
		Assert.False(ai.enabled);
		Assert.True(alien.GetComponent<Animator>().GetBool("Hit"));
		s = Run("event ThunderMan KillEnemy");
		Assert.Contains("prey 1 | aliens 3", s);
		Assert.Contains("sound: aliendeath2", Printed());
		Assert.True(alien.transform.Find("Ragdoll").gameObject.activeSelf);
		// The body is removed between 5.9 and 6.1 s. The checks use == rather than Assert.Null
		// because Unity's == reports a destroyed object as null.
		Run("wait 5.9");
		Assert.False(alien == null);
		Run("wait 0.2");
		Assert.True(alien == null);
	}

	[Theory]
	[InlineData("ThunderMan", "Lightning(Clone)", "sound: thundersound", "Electric-Crack(Clone)")]
	[InlineData("Rockman", "Rockrain(Clone)", "sound: falling_rock_sound", "Crack(Clone)")]
	public void Job05_SpecialAttack_StrikesAfter07sAndStompsWithin15(string hero, string strike, string sound, string crack)
	{
		AsHero(hero, 1);
		// The alien at z 12 adds one to level 1's four aliens, hence "aliens 5" below.
		Run("spawn Alien_Ciccio 0 0 12");
		Printed();
		// A fixed seed makes the special attack's random draws repeat from run to run.
		Random.InitState(1);
		string s = Run("click btn_special_attack");
		Assert.Contains("special 0.00 off", s);
		Assert.NotNull(Find(strike));
		Assert.Contains(sound, Printed());
		// Nothing dies within 0.6 s; by 0.8 s the strike has killed one alien, set the car on fire
		// and knocked the tree loose (it gains a Rigidbody and loses its tag).
		Assert.Contains("prey 2 | aliens 5", Run("wait 0.6"));
		s = Run("wait 0.2");
		Assert.Contains("prey 1 | aliens 4", s);
		Assert.Contains("sound: car_crash", Printed());
		Assert.True(Find("TrafficCar").transform.Find("Fire").gameObject.activeSelf);
		Assert.NotNull(Find("Tree").GetComponent<Rigidbody>());
		Assert.Equal("Untagged", Find("Tree").tag);
		// The Stomp event, fired by hand, brings the stomp sound and the hero's crack effect.
		Run("event " + hero + " Stomp");
		Assert.Contains("sound: stompsound", Printed());
		Assert.NotNull(Find(crack));
		// The meter, emptied by the click, is full again and the button is on once five seconds
		// have passed.
		Assert.Contains("special 1.00 on", Run("wait 5"));
	}

	[Fact]
	public void Job06_Fireball_LeavesThePoint12sLaterAndKillsWhatItHits()
	{
		AsHero("FireGirl", 1);
		Run("spawn Alien_Ciccio 0 0 20");
		Printed();
		// The fireball must not exist at 1.1 s and must exist at 1.2 s, starting 1.2 units up and
		// a little ahead of the hero.
		Run("click btn_special_attack", "wait 1.1");
		Assert.Null(Find("FireBall(Clone)"));
		Run("wait 0.1");
		GameObject ball = Find("FireBall(Clone)");
		Assert.NotNull(ball);
		Assert.Contains("sound: player_fireball", Printed());
		Assert.InRange(ball.transform.position.z, 1.2f, 3f);
		Assert.Equal(1.2f, ball.transform.position.y, 2);
		// One second of flight reaches the alien at z 20: it dies, and the ball is destroyed with
		// it.
		string s = Run("wait 1");
		Assert.Contains("prey 1 | aliens 4", s);
		Assert.True(ball == null);
		// Unhit, it is gone after 5 s; a boss it hits loses health.
		Run("spawn FireBall 40 1 0", "spawn Boss_Dog 30 0 10", "spawn FireBall 30 1 0");
		Run("wait 4.9");
		Assert.NotNull(Find("FireBall(Clone)"));
		Assert.InRange(Find("bar_EnemyHealthFill").GetComponent<Image>().fillAmount, 0.1f, 0.95f);
		Run("wait 0.2");
		Assert.Null(Find("FireBall(Clone)"));
	}

	[Fact]
	public void Job07_GrabAndThrow_HoldsThePreyAtTheJawHealsAndThrows()
	{
		StartLevel(0);
		// A grab with nothing in reach shows the grab state only briefly.
		Assert.Contains("grab", Run("click btn_Grab"));
		Assert.DoesNotContain("grab", Run("wait 1"));
		// A bullet takes a third off the health bar, leaving 0.67.
		Assert.Contains("health 0.67", Run("spawn Alien-Bullet 0 1 0", "wait 0.1"));
		Run("spawn Male 0 0 3", "click btn_Grab");
		Assert.True(HeroAnim.GetBool("isRoar"));
		Printed();
		// Grabbing the prey heals by 0.10 (0.67 to 0.77), and the three sounds must come in
		// exactly this order.
		string s = Run("event ThunderMan RoarSound", "event ThunderMan GrabEnemy", "wait 0.1");
		Assert.Contains("health 0.77", s);
		Assert.Contains("holding Male(Clone)", s);
		Assert.Equal(new[] { "sound: roarsound", "sound: punchsound", "sound: male_scream" }, Printed());
		GameObject male = Find("Male(Clone)");
		// After the throw the human is unparented and ragdolled and the hero holds nothing.
		s = Run("event NPCDetector ThrowHuman");
		Assert.DoesNotContain("holding", s);
		Assert.Contains("humans 0", s);
		Assert.Null(male.transform.parent);
		Assert.True(male.transform.Find("Ragdoll").gameObject.activeSelf);
		// The same hold-and-throw path for a car, which ends in the crash sound and the car's Fire
		// child switched on.
		Run("spawn TrafficCar 0 0 4", "event ThunderMan GrabEnemy", "wait 0.1");
		Printed();
		s = Run("event NPCDetector ThrowCar");
		Assert.DoesNotContain("holding", s);
		Assert.Contains("sound: car_crash", Printed());
		Assert.True(Find("TrafficCar(Clone)").transform.Find("Fire").gameObject.activeSelf);
	}

	[Fact]
	public void Job08_Jump_LeapsUpAndForwardOnceAndLands()
	{
		StartLevel(0);
		// Only the Road is left to land on.
		Object.Destroy(Find("Ground"));
		Printed();
		// The jump plays a footstep and, half a second in, the hero is above 2 units and more than
		// 3 units forward.
		Run("click btn_Jump", "wait 0.5");
		Assert.Contains("sound: footstep", Printed());
		Assert.True(Hero.position.y > 2f && Hero.position.z > 3f);
		Vector3 before = Hero.position;
		// A second click in the air plays no footstep: the hero does not jump again.
		Run("click btn_Jump");
		Assert.DoesNotContain("sound: footstep", Printed());
		// He lands back at height 0 more than 5 units beyond where he was in the air.
		Run("wait 1.6");
		Assert.Contains("sound: landing", Printed());
		Assert.Equal(0f, Hero.position.y, 2);
		Assert.True(Hero.position.z > before.z + 5f);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Job09_LevelComplete_StopsTheRunAndOpensRateUsUnlessRated(bool rated)
	{
		UserPrefs.isRatesUS = rated;
		StartLevel(0);
		// Running 10.35 s at 5 units a second reaches about z 51.75, close enough for KillEnemy to
		// take level 0's alien at z 56. The drag is held on, so the stop checked below comes from
		// the level end.
		Run("touch 400 300", "drag 400 400", "wait 10.35");
		Printed();
		string s = Run("event ThunderMan KillEnemy");
		Assert.Contains("prey 0", s);
		Assert.Contains("complete", s);
		float z = Hero.position.z;
		Run("wait 0.5");
		Assert.Equal(z, Hero.position.z);
		Assert.False(HeroAnim.GetBool("isRun"));
		// Already rated: the level goes straight to its completion. Not rated: play stays in
		// GAMEPLAY with the rate-us panel open and no star chosen.
		if (rated)
		{
			Assert.Contains("LEVELCOMPLETE", s);
			Assert.DoesNotContain("rate-us", s);
			Assert.Contains("sound: levelcompletionsound", Printed());
		}
		else
		{
			Assert.Contains("GAMEPLAY", s);
			Assert.Contains("rate-us open, stars 0", s);
		}
	}

	[Fact]
	public void Job10_HeroHurt_RocketsTakeHealthTheFifthHitReactsAndTheLevelFails()
	{
		StartLevel(0);
		Run("touch 400 300", "drag 400 400", "wait 0.2");
		float z = Hero.position.z;
		// The car hit holds the hero in place while the drag is still held; he moves again within
		// 0.4 s.
		Run("event ThunderMan CarHit", "wait 0.2");
		Assert.Equal(z, Hero.position.z);
		Run("wait 0.2", "release");
		Assert.True(Hero.position.z > z);
		Printed();
		// Each rocket takes 0.10 of health: 0.90 after the first hit and 0.20 after the eighth.
		// The ninth fails the level and shows 0.00 instead of 0.10.
		for (int hit = 1; hit <= 9; hit++)
		{
			string s = Run("spawn Rocket 0 1 -10", "wait 1");
			var heard = Printed();
			Assert.Contains("sound: rocket_launch", heard);
			Assert.Contains("sound: rocket_hit", heard);
			Assert.Contains("health " + (hit < 9 ? 1 - hit / 10f : 0f).ToString("0.00"), s);
			Assert.Equal(hit == 9, s.Contains("failed"));
			// The fifth hit's reaction holds the hero still for a second.
			if (hit == 4 || hit == 5)
			{
				z = Hero.position.z;
				Run("touch 400 300", "drag 400 400", "wait 0.1", "release");
				Assert.Equal(hit == 4, Hero.position.z > z);
			}
		}
	}

	/// <summary>
	/// Level 5 again: a 6.6 s run (about 33 units) brings the hero near the boss at z 38. Each
	/// KillEnemy takes a tenth off the bar; the boss still counts after ten, and the eleventh ends
	/// the level.
	/// </summary>
	[Fact]
	public void Job11_Bosses_HitsLowerTheBarAndTheDeadBossCountsAsPrey()
	{
		StartLevel(5);
		Run("touch 400 300", "drag 400 400", "wait 6.6", "release");
		GameObject boss = GameObject.FindWithTag("Boss");
		for (int hit = 1; hit <= 10; hit++)
		{
			string bar = Run("event ThunderMan KillEnemy");
			Assert.Contains("bosses 1", bar);
			Assert.Contains("boss bar " + (1 - hit / 10f).ToString("0.00"), bar);
		}
		string s = Run("event ThunderMan KillEnemy");
		Assert.Contains("prey 0 | aliens 0 humans 0 bosses 0", s);
		Assert.Contains("complete", s);
		Assert.True(boss.GetComponent<Animator>().GetBool("Die"));
		Run("wait 6.1");
		Assert.True(boss == null);
	}

	[Fact]
	public void Job12_Humans_TheLastHumanDeadFailsTheLevel()
	{
		StartLevel(3);
		for (int dead = 1; dead <= 4; dead++)
		{
			// Find takes the first Male(Clone) by name. The 3.1 s wait below lets the dead one be
			// destroyed, so the next pass picks a living human.
			GameObject human = Find("Male(Clone)");
			string s = Run("event Male(Clone) Death");
			Assert.Contains("humans " + (4 - dead), s);
			Assert.Equal(dead == 4, s.Contains("failed"));
			Assert.True(human.GetComponent<Animator>().GetBool("Die"));
			Run("wait 3.1");
			Assert.True(human == null);
		}
	}

	[Fact]
	public void Job13_PauseAndResume_FreezesHidesTheHudAsksForAnAdAndComesBack()
	{
		StartLevel(0);
		Printed();
		// The pause click plays the click sound and asks for an ad, in that order.
		string s = Run("click btn_pause");
		Assert.Contains("PAUSEMENU | frozen | hud 1.0 | buttons hidden | joystick hidden", s);
		Assert.Contains("radar off", s);
		Assert.Equal(new[] { "sound: buttonclicksound", "ad: requested (no ad shown: stand-in)" }, Printed());
		float t = Time.time;
		// While paused, game time does not move and the attack button refuses clicks.
		Run("wait 2");
		Assert.Equal(t, Time.time);
		Assert.StartsWith("btn_attack is not interactable", Run("click btn_attack"));
		// Resuming brings back the HUD, the radar and the level-0 hints, and time runs again.
		s = Run("click btn_Resume");
		Assert.Contains("GAMEPLAY | hud 1.0", s);
		Assert.Contains("radar on", s);
		Assert.Contains("hints joystick,grab", s);
		Assert.DoesNotContain("frozen", s);
		Assert.True(Time.time > t);
	}

	[Fact]
	public void Job14_CameraButton_StepsOneToEightAndRoundAndTheCameraFollows()
	{
		StartLevel(0);
		string seen = "";
		for (int i = 0; i < 8; i++)
			seen += Regex.Match(Run("click btn_camera"), @"cam (\d) rot [0-9.]+ h ([0-9.]+)").Result("$1:$2 ");
		Assert.Equal("2:3.0 3:4.0 4:5.0 5:6.0 6:8.0 7:10.0 8:12.0 1:2.0 ", seen);
		Assert.Equal(1, UserPrefs.currentCameraControl);
	}

	[Fact]
	public void Job15_Restart_StartsTheLevelAgain()
	{
		StartLevel(1);
		Run("touch 400 300", "drag 400 400", "wait 7.8", "release");
		// One alien is killed first, so the restart must show level 1's full counts again.
		Assert.Contains("prey 1 | aliens 3", Run("event ThunderMan KillEnemy"));
		Printed();
		string s = Run("click btn_restart");
		Assert.Contains("level 1 ALIEN_KILLING | prey 2 | aliens 4", s);
		Assert.Contains("hud 0.0 | joystick hidden | loading", s);
		Assert.Contains("ThunderMan (0.0, 3.0, 0.0)", s);
		// A restart logs a fresh progression start with the same number as a first start (level 1
		// gives 2).
		Assert.Contains("analytics: progression Start MonsterAttack MonsterAttack 2 0", Printed());
	}

	[Fact]
	public void Job16_QuestTimer_RewardsOnSuccessAndOpensThePickPanelAtZero()
	{
		StartLevel(0);
		Printed();
		// The design event is printed as soon as the quest succeeds; the reward line comes between
		// 1.9 and 2.1 s later.
		Run("event Hud setChallengeTimer", "wait 60", "event Hud StopTimerOnSuccess");
		Assert.Equal(new[] { "analytics: design GamePlay:LevelCompleteReward" }, Printed());
		Assert.DoesNotContain("quest complete", Run("wait 1.9"));
		Assert.Contains("quest complete +50 coins +1 gems (total 50 coins)", Run("wait 0.2"));
		Assert.Equal(50, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalGems"));
		// A stopped timer opens no pick panel even 70 s later.
		Assert.DoesNotContain("quest pick panel", Run("wait 70"));
		Run("event Hud setChallengeTimer");
		Assert.Contains("timer 1:58 |", Run("wait 1"));
		// A restarted timer opens the pick panel between 119.5 and 120.5 s after it starts.
		// Printed() now holds only the one failure event, so nothing else was printed since the
		// reward.
		Assert.DoesNotContain("quest pick panel", Run("wait 118.5"));
		Assert.Contains("quest pick panel", Run("wait 1"));
		Assert.Equal(new[] { "analytics: design GamePlay:LevelFailed0" }, Printed());
	}

	[Fact]
	public void Job17_Level0Hints_AttackThenStompThenRadar()
	{
		Assert.Contains("hints joystick,grab", StartLevel(0));
		// Level 0's hints step on a clock: attack after 3 s of running, then stomp and radar 1.5 s
		// apart, then only grab; the trailing " |" rules out any further hint.
		Assert.Contains("hints attack,grab", Run("touch 400 300", "drag 400 400", "wait 3", "release"));
		Assert.Contains("hints stomp,grab", Run("wait 1.5"));
		Assert.Contains("hints radar,grab", Run("wait 1.5"));
		Assert.Contains("hints grab |", Run("wait 2.1"));
	}

	[Theory]
	[InlineData("btn_Never", "LEVELCOMPLETE", 0, "RateUS:Never", false)]
	[InlineData("btn_Later", "LEVELCOMPLETE", 0, "RateUS:Later", false)]
	[InlineData("btn_Cancel", "LEVELCOMPLETE", 0, "RateUS:Cancel", false)]
	[InlineData("btn_Review", "LEVELCOMPLETE", 0, "RateUS:Rate", true)]
	[InlineData("btn_Star4", "LEVELCOMPLETE", 4, "RateUS:Rate", true)]
	public void Job18_RateUs_EachButtonClosesCompletesOrOpensTheStore(string button, string state, int stars, string design, bool store)
	{
		StartLevel(0);
		Run("touch 400 300", "drag 400 400", "wait 10.35", "release");
		string s = Run("event ThunderMan KillEnemy");
		Assert.Contains("buttons hidden | joystick hidden", s);
		Assert.Contains("rate-us open, stars 0", s);
		Printed();
		// A star button must first show its count on the panel; every button must close the panel
		// within 0.6 s and leave the level complete.
		s = Run("click " + button);
		if (stars > 0)
			Assert.Contains("rate-us open, stars " + stars, s);
		s = Run("wait 0.6");
		Assert.DoesNotContain("rate-us", s);
		Assert.Contains(state + " | complete", s);
		var lines = Printed();
		Assert.Contains("analytics: design " + design, lines);
		// Only the review and star buttons open the store. Never, Review and Star4 mark the game
		// as rated, and PlayerPrefs keeps that as 1 or 0.
		Assert.Equal(store, lines.Exists(l => l.StartsWith("url: market://details?id=")));
		Assert.Equal(button != "btn_Later" && button != "btn_Cancel", UserPrefs.isRatesUS);
		Assert.Equal(UserPrefs.isRatesUS ? 1 : 0, PlayerPrefs.GetInt("isRatesUS"));
	}

	[Fact]
	public void Job19_Props_SplashSparkRustleVanishBobAndWakeTheAI()
	{
		StartLevel(0);
		Transform floating = Find("FloatingObject").transform;
		float y = floating.position.y;
		GameObject alien = GameObject.FindWithTag("Enemy");
		Assert.True(alien.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled);
		Printed();
		// Exactly one water splash is heard; the other effects must show, with the leaves around z
		// 4 to 8.
		Run("touch 400 300", "drag 400 400", "wait 2.4", "release");
		Assert.Single(Printed(), "sound: watersplashsound");
		Assert.True(Find("WaterEffect").activeSelf);
		Assert.NotNull(Find("Sparks(Clone)"));
		Assert.InRange(Find("LeavesEffect(Clone)").transform.position.z, 4f, 8f);
		Run("wait 0.5");
		// Half a second later the floating object has risen more than a unit; 2.5 s after that the
		// water and spark effects are gone.
		Assert.True(floating.position.y > y + 1f);
		Run("wait 2.5");
		Assert.Null(Find("WaterEffect"));
		Assert.Null(Find("Sparks(Clone)"));
		// Once moved far from the hero, the alien has its AI and Animator turned off within 0.1 s.
		alien.transform.position = new Vector3(0f, 0f, 100f);
		Run("wait 0.1");
		Assert.False(alien.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled);
		Assert.False(alien.GetComponent<Animator>().enabled);
		Assert.Contains("hud off", Run("event Hud hidehud"));
	}

	[Fact]
	public void Job21_JetSkiAndAnimals_TheRiderIsThrownAndSwimsTheSkiGoesRound()
	{
		Random.InitState(5);
		StartLevel(0);
		var animal = Find("Animal").GetComponent<IdleToRunAnimal>();
		// 12.6 s at 5 units a second puts the hero near z 63, inside the animal's range. 1.35 s
		// more, a release and half a second later, the animal's flag must be off again.
		Run("touch 400 300", "drag 400 400", "wait 12.6");
		Assert.InRange(Hero.position.z, 62f, 66f);
		Assert.True(animal.DontRunChildTrigger);
		Run("wait 1.35", "release", "wait 0.5");
		Assert.False(animal.DontRunChildTrigger);
		GameObject rider = GameObject.Find("JetSkiRider");
		Assert.Null(rider.transform.parent);
		Assert.NotNull(Find("RiderAI"));
		Assert.True(rider.GetComponent<Animator>().GetBool("Swim"));
		var ski = Find("JetSki").GetComponent<Jet_Ski_Move>();
		Assert.Equal(1, ski.RandomNumber);
		for (int i = 1; i <= 4; i++)
		{
			// Placing the ski on JetSkiPoint(i % 4) must set RandomNumber to (i + 1) % 4: point 1
			// gives 2, point 3 gives 0 and point 0 (i = 4) gives 1.
			ski.transform.position = Find("JetSkiPoint" + (i % 4)).transform.position;
			Run("wait 0.01");
			Assert.Equal((i + 1) % 4, ski.RandomNumber);
		}
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void Job22_SoundSettings_SoundAndMusicFollowTheSavedSettings(bool sound, bool music)
	{
		UserPrefs.isSound = sound;
		UserPrefs.isMusic = music;
		// The sound and music setting shows in the status line; the landing sound plays only with
		// sound on, and the gameplay music only with music on.
		string s = StartLevel(0);
		Assert.Contains("sound " + (sound ? "on" : "off") + " music " + (music ? "on" : "off"), s);
		var lines = Printed();
		Assert.Equal(sound, lines.Contains("sound: landing"));
		Assert.Equal(music, lines.Contains("sound: gameplaysound"));
	}
}
