// The level, mountain_lion, built for UserPrefs.currentLevel and UserPrefs.playerID: Manager, Hud,
// Main Camera, the hero, Joystick, Road and the props on the way.
//
// Layout: the Road's top is y = 0 and the hero starts 3 units above the origin, facing +z. The spawn
// points are rows ahead of it (z = 60 down to 14, two units apart), one lane per list, so running
// straight ahead passes the aliens in reach; the first slots are the farthest, so level 0's two
// aliens start beyond the 40 units of its attack hint. The props stand between the hero and the
// aliens; the jet ski, its water and the animal lie beyond them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static partial class GameHost
{
	static readonly string[] spawnLists = { "spawn_Points1", "spawn_Points2", "spawn_Points3", "spawn_Points4", "spawn_Humans", "spawn_Static" };
	static readonly float[] spawnLanes = { 0f, 1.5f, -1.5f, 4.5f, 3f, -3f };
	public const int SpawnPointsPerList = 24;

	static void BuildLevel()
	{
		int heroID = Mathf.Clamp(UserPrefs.playerID, 0, 2);

		// Ground: the Road (a thin MeshCollider) with its top at y = 0, and the Ground below it.
		GameObject road = Obj("Road", null, 0f, 0f, 30f, "Road");
		MeshCollider roadCollider = Add<MeshCollider>(road);
		roadCollider.center = V(0f, -0.05f, 0f);
		roadCollider.size = V(200f, 0.1f, 300f);
		road.isStatic = true;
		GameObject ground = Obj("Ground", null, 0f, -0.3f, 30f, "Ground");
		Box(ground, V(0f, -0.5f, 0f), V(200f, 1f, 300f));
		ground.isStatic = true;
		Obj("DyingNPCPosition", null, 20f, 0f, 0f);

		GameObject cam = Obj("Main Camera", null, 0f, 5f, -10f, "MainCamera");
		Add<Camera>(cam);
		Add<Radar>(cam);
		SmoothFollowNew follow = Add<SmoothFollowNew>(cam);
		Add<GameOverManager>(cam);
		Add<ShakeCamera>(cam);

		GameObject hero = Hero(heroID);
		follow.target = hero.transform;

		GameObject joystick = Obj("Joystick", null, tag: "Joystick");
		Add<EasyMobileJoystick>(joystick);
		Add<JoyStickInsantiate>(joystick);

		// Manager (tag Manager): PauseResume with its HUD fields, PointsManager, LevelConfigurationManager.
		GameObject manager = Obj("Manager", tag: "Manager");
		Hud(hero, heroID, joystick, Add<PauseResume>(manager));
		Spawns(manager);
		Props();
	}

	// The hero, pivot at its feet, a few units above the Road: it falls and lands on it.
	static GameObject Hero(int heroID)
	{
		GameObject hero = Obj(HeroNames[heroID], null, 0f, 3f, 0f, "Player");
		// The first child is what a rocket homes on (RocketController).
		Obj("Bip01", hero, 0f, 1f, 0f);
		Add<Animator>(hero).currentStateName = "MovementBlendTree";
		Body(hero, false);
		Box(hero, V(0f, 1f, 0f), V(1f, 2f, 1f));
		// The controller only keeps the feet on the ground: a thin box at the feet, so what hits the
		// hero (rockets, bullets, props) meets its BoxCollider alone and is counted once.
		CharacterController controller = Add<CharacterController>(hero);
		controller.center = V(0f, 0.05f, 0f);
		controller.size = V(0.8f, 0.1f, 0.8f);

		PlayerController player = Add<PlayerController>(hero);
		Set(player, "dinoLeftFootPrint", Effect("FootPrintLeft", hero, -0.3f, 0f, 0f));
		Set(player, "dinoRightFootPrint", Effect("FootPrintRight", hero, 0.3f, 0f, 0f));
		Set(player, "concreteSpawnEffect", Effect("ConcreteSpawnEffect", hero));
		Set(player, "groundSpawnEffect", Effect("GroundSpawnEffect", hero));
		Set(player, "jumpLandingCrack", Effect("JumpLandingCrack", hero));
		Add<PlayerRunningEffectController>(hero);
		PlayerAttackController attack = Add<PlayerAttackController>(hero);
		attack.dust_effect_left = Effect("DustLeft", hero, -0.5f, 0f, 0f);
		attack.dust_effect_right = Effect("DustRight", hero, 0.5f, 0f, 0f);
		Add<PlayerCollisionController>(hero);
		// Three alien bullets; the fourth fails the level (HealthController).
		Add<HealthController>(hero).health = 3f;
		Effect("ElectricBallHitEffect", hero, 0f, 1f, 0f);
		Effect("FireBallAfterEffect", hero, 0f, 1f, 0f);

		// Where the fireball leaves, and the detector ahead with the Jaw that holds the prey.
		Obj("point", hero, 0f, 1.2f, 1.2f);
		GameObject detector = Obj("NPCDetector", hero, 0f, 1.5f, 1.5f);
		NPCDetectorCougarEdition npcDetector = Add<NPCDetectorCougarEdition>(detector);
		npcDetector.Jaw = Obj("Jaw", detector, 0f, 0f, 0.5f, "Jaw").transform;
		// The sphere whose leaving stops a floating object's bobbing (IdleTransformation).
		Box(Obj("PlayerDetectionSphere", hero, tag: "PlayerDetectionSphere"), V(0f, 1f, 0f), V(4f, 4f, 4f), true);
		return hero;
	}

	// The HUD: EventHandler with all its fields, the buttons, bars, callouts and the mission panel.
	static void Hud(GameObject hero, int heroID, GameObject joystick, PauseResume pause)
	{
		GameObject hud = Obj("Hud", tag: "Hud");
		Add<Canvas>(hud);
		Add<CanvasGroup>(hud).alpha = 1f;
		EventHandler events = Add<EventHandler>(hud);
		Add<HideHud>(hud);

		events.LoadingImage = Img("LoadingImage", hud).gameObject;
		GameObject preyLabel = Txt("lbl_PreyCount", hud, "Prey").gameObject;
		events.preyCountLabel = Txt("txt_PreyCount", hud);
		events.timeText = Txt("txt_Timer", hud);
		GameObject healthBar = Obj("bar_PlayerHealth", hud);
		Add<Image>(healthBar);
		events.playerHealthPanel = Add<CanvasGroup>(healthBar);
		events.playerHealthBar = Img("bar_PlayerHealthFill", healthBar);
		events.playerHealthBar.fillAmount = 1f;
		// The enemy and human panels stay hidden until EventHandler decides on them.
		events.enemyHealthPanel = Add<CanvasGroup>(Obj("EnemyHealthPanel", hud));
		events.enemyHealthPanel.alpha = 0f;
		events.enemyHealthBar = Img("bar_EnemyHealthFill", events.enemyHealthPanel.gameObject);
		events.enemyHealthBar.fillAmount = 1f;
		events.humanHealthPanel = Add<CanvasGroup>(Obj("HumanHealthPanel", hud));
		events.humanHealthPanel.alpha = 0f;
		events.humanHealthBar = Img("bar_HumanHealthFill", events.humanHealthPanel.gameObject);
		events.humanHealthBar.fillAmount = 1f;
		events.bloodyScreen = Img("BloodyScreen", hud);
		events.bloodyScreen.color = new Color(1f, 0f, 0f, 0f);
		events.speical_attack_bar = Img("bar_SpecialAttack", hud);
		events.speical_attack_bar.fillAmount = 1f;
		events.LevelTypeHuman = NewSprite("level_type_human");
		events.LevelTypeAnimal = NewSprite("level_type_animal");
		events.Fireball = prefabs["FireBall"];
		events.Rockrain = prefabs["Rockrain"];
		events.Lightning = prefabs["Lightning"];
		events.point_FireGirl = hero.transform.Find("point").gameObject;
		events.NPCDetectByCougar = hero.GetComponentInChildren<NPCDetectorCougarEdition>();

		// The buttons, each wired to the methods it calls. The pause menu is not in these sources:
		// btn_Resume stands for its resume button.
		GameObject btnPause = Btn("btn_pause", hud, events.OnPauseClick, pause.pauseGame, pause.Freeze);
		Btn("btn_Resume", hud, pause.resumeGame, pause.UnFreeze,
			() => SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY));
		GameObject btnAttack = Btn("btn_attack", hud, events.OnAttackDown, events.OnAttackUp);
		GameObject btnSecondary = Btn("btn_secondary_attack", hud, events.SimpleAttack);
		Btn("btn_normal_attack", hud, events.NormalAttack);
		Btn("btn_jump_attack", hud, events.JumpAttack);
		// One special-attack button per hero; EventHandler.Awake leaves only the hero's one active.
		var special = new GameObject[3];
		for (int i = 0; i < 3; i++)
			special[i] = Btn("btn_special_attack", hud, events.StompAttack);
		events.PlayerAttackbuttons = special;
		GameObject btnJump = Btn("btn_Jump", hud, events.JumpPlayer);
		GameObject btnGrab = Btn("btn_Grab", hud, events.GrabObject);
		events.Jump = btnJump;
		events.Grab = btnGrab;
		Btn("btn_camera", hud, events.OnCameraBtnClick);
		Btn("btn_restart", hud, events.OnResetClick);

		// Tutorial callouts: their Images and Texts are switched on when due.
		GameObject joystickPopup = Img("JoystickPopup", hud, false).gameObject;
		Txt("JoystickPopupText", joystickPopup, "Drag to move", false);
		GameObject grabCallout = Img("GrabTutorial", hud).gameObject;
		events.GrabCallOut = grabCallout;
		// The hints found by name stay active (GameObject.Find); pausing hides the callouts beside them.
		Img("AttackNowImage", hud, false);
		Txt("AttackNowText", hud, "Attack now!", false);
		Img("StompAttackImage", hud, false);
		Txt("StompAttackText", hud, "Stomp!", false);
		Img("RadarImage", hud, false);
		Txt("RadarText", hud, "Find them on the radar", false);
		GameObject attackCallout = Img("AttackTutorial", hud, false).gameObject;
		GameObject radarCallout = Img("RadarTutorial", hud, false).gameObject;
		GameObject jumpCallout = Img("JumpTutorial", hud, false).gameObject;

		// The mission text types itself out; a tap skips it.
		GameObject mission = Obj("MissionPanel", hud);
		Add<Image>(mission);
		MissionTypeWriterController typeWriter = Add<MissionTypeWriterController>(mission);
		Set(typeWriter, "levelPrintText", Txt("MissionText", mission));
		Add<Button>(mission).onClick.AddListener(typeWriter.onBtnClick);

		Set(pause, "btn_pause", btnPause);
		Set(pause, "btn_attack", btnAttack);
		Set(pause, "btn_special_attack", special[heroID]);
		Set(pause, "btn_secondary_attack", btnSecondary);
		Set(pause, "btn_Jump", btnJump);
		Set(pause, "btn_Grab", btnGrab);
		Set(pause, "lbl_PreyCount", preyLabel);
		Set(pause, "txt_PreyCount", events.preyCountLabel.gameObject);
		Set(pause, "bar_PlayerHealth", healthBar);
		Set(pause, "bar_PlayerHealthFill", events.playerHealthBar.gameObject);
		Set(pause, "joyStick", joystick);
		Set(pause, "joyStickTutorialCallout", joystickPopup);
		Set(pause, "attackTutorialCallout", attackCallout);
		Set(pause, "radarTutorialCallout", radarCallout);
		Set(pause, "JumpTutorialCallout", jumpCallout);
		Set(pause, "GrabTutorialCallout", grabCallout);
	}

	// PointsManager, and LevelConfigurationManager with every prefab and 24 spawn points in each list.
	static void Spawns(GameObject manager)
	{
		Add<PointsManager>(manager);
		LevelConfigurationManager config = Add<LevelConfigurationManager>(manager);
		foreach (string prefab in new[] { "Alien_Wander", "Alien_Smilzo", "Alien_Ciccio", "Alien_Dog", "Alien_Chase", "Alien_ChaseMam", "Alien_ChaseCiccio", "Alien_Mamalien",
			"Boss_Ciccio", "Boss_Smilzo", "Boss_Dog", "Boss_Mamalien" })
			Set(config, prefab, prefabs[prefab]);
		config.Human_Standing = prefabs["Male"];
		config.Human_Running = prefabs["Female"];

		GameObject points = Obj("SpawnPoints");
		for (int k = 0; k < spawnLists.Length; k++)
		{
			GameObject list = Obj(spawnLists[k], points);
			var slots = new List<Transform>();
			for (int i = 0; i < SpawnPointsPerList; i++)
				slots.Add(Obj("p" + i, list, spawnLanes[k], 0f, 60f - 2f * i).transform);
			Set(config, spawnLists[k], slots);
		}
		config.SpawnPoints_Static = config.spawn_Static.ToArray();
	}

	// The props on the way, and the water, jet ski and animal beyond the spawn rows.
	static void Props()
	{
		GameObject props = Obj("Props");
		Bush(props, 0f, 0f, 4f);
		Hydrant(props, 0f, 0f, 7f);
		Hurdle(props, 0f, 0f, 10f);
		Prop("Tree", "Tree", props, 2.5f, 0f, 8f, V(1f, 4f, 1f));
		TrafficCar(props, -2.5f, 0f, 8f);
		// NPCDetectorCougarEdition's sphere cast for obstacles starts at the detector's local position
		// and goes toward -z, so the obstacle it bursts stands behind the hero's start.
		Prop("Obstacle", "Obstacle", props, 0f, 0f, -4f, V(2f, 2f, 2f));
		FloatingObject(props, -4f, 6f, 14f);
		// Wakes the aliens of the far rows, level 0's among them.
		WakeTrigger(props, 0f, 1.5f, 50f, V(30f, 5f, 24f));

		// Water and Land lie level with the Road; the jet ski's rider sits low enough to touch them.
		GameObject water = Obj("Water", props, 0f, -0.5f, 70f, "Water");
		Box(water, V(0f, 0f, 0f), V(16f, 1f, 8f));
		water.isStatic = true;
		GameObject land = Obj("Land", props, 0f, -0.5f, 80f, "Land");
		Box(land, V(0f, 0f, 0f), V(16f, 1f, 6f));
		land.isStatic = true;
		Animal(props, 0f, 0f, 64f);
		JetSki(props, 0f, 0f, 70f);

		Refrences refs = Add<Refrences>(Obj("Refrences"));
		refs.AnimalRunningPoints = Points(refs.gameObject, "AnimalPoint", V(4f, 0f, 62f), V(-4f, 0f, 62f), V(4f, 0f, 66f), V(-4f, 0f, 66f));
		refs.RunningPoints = Points(refs.gameObject, "RunningPoint", V(0f, 0f, 78f), V(0f, 0f, 81f), V(3f, 0f, 80f), V(-3f, 0f, 80f));
		refs.JetSkiMovePoints = Points(refs.gameObject, "JetSkiPoint", V(4f, 0f, 66f), V(4f, 0f, 74f), V(-4f, 0f, 74f), V(-4f, 0f, 66f));
	}

	static GameObject[] Points(GameObject parent, string name, params Vector3[] at)
	{
		var points = new GameObject[at.Length];
		for (int i = 0; i < at.Length; i++)
			points[i] = Obj(name + i, parent, at[i].x, at[i].y, at[i].z);
		return points;
	}
}
