// The prefabs: blank placeholders with just the components, children, tags and names that the scripts
// reach for. Each is registered for `spawn` under its name, and the Resources ones under their path too.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	// Registered for `spawn` by name, and for Resources.Load (and `spawn`) by path when it has one.
	static GameObject Register(GameObject asset, string path = null)
	{
		if (path != null)
		{
			EngineHost.RegisterResource(path, asset);
			prefabs[path] = asset;
		}
		if (!prefabs.ContainsKey(asset.name))
			prefabs[asset.name] = asset;
		return asset;
	}

	static void BuildPrefabs()
	{
		prefabs.Clear();
		assetMode = true;
		try
		{
			// Aliens: some die as ragdolls, the others by their death animation and a push.
			Alien("Alien_Wander", false).AddComponent<PerformanceOptimization>();
			Effect("Floating_Alien_Effect", Alien("Alien_Smilzo", true), 0f, 1f, 0f);
			Alien("Alien_Ciccio", false);
			Alien("Alien_Dog", false).AddComponent<PerformanceOptimization>();
			Alien("Alien_Chase", false).AddComponent<RandomTargetSelection>();
			GameObject chaseMam = Alien("Alien_ChaseMam", true);
			chaseMam.AddComponent<RandomTargetSelection>();
			Effect("Fire_Alien_Effect", chaseMam, 0f, 1f, 0f);
			Alien("Alien_ChaseCiccio", false).AddComponent<RandomTargetSelection>();
			Alien("Alien_Mamalien", true);
			// One that a stomp shatters: ShatterScatterScript with pieces that have Rigidbodies.
			GameObject crystal = Alien("Alien_Crystal", false);
			Add<MeshRenderer>(crystal);
			Add<ShatterScatterScript>(crystal).force = 5f;
			for (int i = 1; i <= 3; i++)
			{
				GameObject piece = Obj("Shard" + i, crystal, i - 2f, 1f, 0f);
				Body(piece, true);
				Add<MeshRenderer>(piece);
			}
			// Soldiers, for `spawn`: the grab and the kill reach their ShooterController.
			GameObject armyMan = Alien("ArmyMan", false);
			Add<ShooterController>(armyMan).gun = Gun(armyMan);
			GameObject bazooka = Alien("BazookaSoldier", false);
			Add<BazookaManController>(bazooka).gun = Gun(bazooka);

			// Humans: the names NPCDetectorCougarEdition's grab looks for.
			Human("Male");
			Human("Female");

			// Bosses lose health hit by hit.
			foreach (string name in new[] { "Boss_Ciccio", "Boss_Smilzo", "Boss_Dog", "Boss_Mamalien" })
			{
				GameObject boss = Obj(name, tag: "Boss");
				Npc(boss, V(0f, 2f, 0f), V(2f, 4f, 2f));
				Add<HealthController>(boss).health = 10f;
				Register(boss);
			}

			// The special attacks' effects, the hero's fireball, the rocket and the alien bullet.
			Timed(Register(Add<ParticleSystem>(Obj("Lightning")).gameObject), 2f);
			Timed(Register(Add<ParticleSystem>(Obj("Rockrain")).gameObject), 2f);
			GameObject fireBall = Obj("FireBall", tag: "PlayerBullet");
			Add<ParticleSystem>(fireBall);
			Body(fireBall, false, false);
			Box(fireBall, V(0f, 0f, 0f), V(0.5f, 0.5f, 0.5f));
			Add<Bullet_Player>(fireBall).speed = 20f;
			Register(fireBall);
			GameObject explosion = Register(Add<ParticleSystem>(Obj("RocketExplosion")).gameObject);
			Timed(explosion, 2f);
			GameObject rocket = Obj("Rocket");
			Box(rocket, V(0f, 0f, 0f), V(0.4f, 0.4f, 1f), true);
			Body(rocket, true);
			Set(Add<RocketController>(rocket), "rocketExplosionEffect", explosion);
			Register(rocket);
			GameObject bullet = Obj("Alien-Bullet", tag: "Bullet");
			Box(bullet, V(0f, 0f, 0f), V(0.3f, 0.3f, 0.3f));
			Body(bullet, true);
			Timed(bullet, 3f);
			Register(bullet);

			// Every Resources.Load path of the scripts.
			Register(EffectAsset("HitEffect"), "Effects/HitEffect");
			Register(Timed(EffectAsset("AttackEffect"), 3f), "Effects/AttackEffect");
			Register(Timed(EffectAsset("BrickExplosionEffect"), 2f), "Effects/BrickExplosionEffect");
			Register(Timed(EffectAsset("BloodSplat"), 2f), "Effects/BloodSplat");
			Register(EffectAsset("ComicEffect"), "ComicEffect");
			Register(EffectAsset("LeavesEffect"), "Effects/LeavesEffect");
			Register(Timed(EffectAsset("Sparks"), 2f), "Effects/Sparks");
			Register(Timed(EffectAsset("Sparks"), 1f), "Sparks");
			Register(EffectAsset("Electric-Crack"), "Effects/Electric-Crack");
			Register(EffectAsset("Crack"), "Effects/Crack");
			Register(Obj("Single Joystick", tag: "Single Joystick"), "Single Joystick");
			GameObject referrer = Obj("Referrer", tag: "Referrer");
			Add<ReferenceScript>(referrer).sprites = new[] { NewSprite("ride-on-whale-up"), NewSprite("ride-on-whale-p") };
			Register(referrer, "Referrer");
			Register(Obj("QuestPickPanel"), "uGUIMenus/QuestPickPanel");
			Register(QuestComplete(), "uGUIMenus/QuestComplete");
			Register(RateUs(), "RateUs");

			// Props, also placed in the level.
			Register(TrafficCar(null, 0f, 0f, 0f));
			Register(Prop("Tree", "Tree", null, 0f, 0f, 0f, V(1f, 4f, 1f)));
			Register(Hydrant(null, 0f, 0f, 0f));
			Register(Prop("Obstacle", "Obstacle", null, 0f, 0f, 0f, V(2f, 2f, 2f)));
			Register(Bush(null, 0f, 0f, 0f));
			Register(Hurdle(null, 0f, 0f, 0f));
			Register(FloatingObject(null, 0f, 0f, 0f));
			Register(WakeTrigger(null, 0f, 0f, 0f, V(10f, 4f, 10f)));
			Register(JetSki(null, 0f, 0f, 0f));
			Register(Animal(null, 0f, 0f, 0f));
		}
		finally
		{
			assetMode = false;
		}
	}

	// Collider, kinematic Rigidbody, Animator, NPCAnimationController and a sleeping BehaviorTree
	// (InvokeBehaviorTree wakes it).
	static void Npc(GameObject go, Vector3 center, Vector3 size)
	{
		Box(go, center, size);
		Body(go, true);
		Add<Animator>(go);
		Add<NPCAnimationController>(go);
		Add<BehaviorDesigner.Runtime.BehaviorTree>(go).enabled = false;
	}

	static GameObject Alien(string name, bool ragdoll)
	{
		GameObject alien = Obj(name, tag: "Enemy");
		Npc(alien, V(0f, 1f, 0f), V(1f, 2f, 1f));
		if (ragdoll)
			Ragdoll(alien);
		return Register(alien);
	}

	static GameObject Human(string name)
	{
		GameObject human = Obj(name, tag: "Human");
		Npc(human, V(0f, 0.9f, 0f), V(0.6f, 1.8f, 0.6f));
		Add<HealthController>(human).health = 1f;
		Ragdoll(human);
		return Register(human);
	}

	// The model (hidden on death) and an inactive ragdoll whose pelvis RagdollSetter throws.
	static void Ragdoll(GameObject go)
	{
		GameObject model = Obj("Model", go);
		Add<MeshRenderer>(model);
		GameObject ragdoll = Obj("Ragdoll", go, active: false);
		GameObject pelvis = Obj("Pelvis", ragdoll, 0f, 1f, 0f);
		Rigidbody pelvisBody = Body(pelvis, true);
		Box(pelvis, V(0f, 0f, 0f), V(0.5f, 0.5f, 0.5f));
		RagdollSetter setter = Add<RagdollSetter>(go);
		Set(setter, "nonRagdollObjects", new[] { model });
		Set(setter, "ragdollObject", ragdoll);
		Set(setter, "pelvisRagdoll", pelvisBody);
	}

	static Transform Gun(GameObject soldier)
	{
		GameObject gun = Obj("Gun", soldier, 0.3f, 1.2f, 0.4f);
		Body(gun, true);
		return gun.transform;
	}

	static GameObject EffectAsset(string name)
	{
		return Add<ParticleSystem>(Obj(name)).gameObject;
	}

	// Objects that remove themselves (destroyAfter).
	static GameObject Timed(GameObject go, float seconds)
	{
		Add<destroyAfter>(go).secondsToDestroy = seconds;
		return go;
	}

	// Child 1 holds "coins" and "gems", each with a Text as its first child (EventHandler).
	static GameObject QuestComplete()
	{
		GameObject panel = Obj("QuestComplete");
		Txt("Title", panel, "Quest complete!");
		GameObject row = Obj("Rewards", panel);
		Txt("Amount", Obj("coins", row), "0");
		Txt("Amount", Obj("gems", row), "0");
		return panel;
	}

	// The level's rate-us prompt: the stars panel and the buttons, each with LevelRateUsListener,
	// whose name picks what it does.
	static GameObject RateUs()
	{
		GameObject prompt = Obj("RateUs", tag: "RateUs");
		GameObject stars = Obj("StarsPanel", prompt, tag: "StarsPanel");
		for (int i = 1; i <= 5; i++)
			Add<Toggle>(Obj("Image" + i, stars)).isOn = false;
		foreach (string name in new[] { "btn_Never", "btn_Later", "btn_Cancel", "btn_Review", "btn_Star1", "btn_Star2", "btn_Star3", "btn_Star4", "btn_Star5" })
		{
			// Instantiate points the listener at the clone's own script, as Unity's onClick does.
			GameObject button = Btn(name, prompt);
			button.GetComponent<Button>().onClick.AddListener(Add<LevelRateUsListener>(button).BtnOnClick);
		}
		return prompt;
	}

	// ---------------------------------------------------------------------------------------------
	// Props (prefabs, and the same built into the level)

	// A prop's box starts 0.1 above its foot, clear of the hero's CharacterController at the feet.
	static GameObject Prop(string name, string tag, GameObject parent, float x, float y, float z, Vector3 size, bool trigger = false)
	{
		GameObject prop = Obj(name, parent, x, y, z, tag);
		Box(prop, V(0f, size.y / 2f + 0.1f, 0f), size, trigger);
		return prop;
	}

	// A stomp or throw sets its Fire child burning.
	static GameObject TrafficCar(GameObject parent, float x, float y, float z)
	{
		GameObject car = Prop("TrafficCar", "TrafficCar", parent, x, y, z, V(2f, 1.5f, 4f));
		Body(car, true);
		Effect("Fire", car, 0f, 1f, 0f).gameObject.SetActive(false);
		return car;
	}

	static GameObject Hydrant(GameObject parent, float x, float y, float z)
	{
		GameObject hydrant = Prop("Hydrant", "Hydrant", parent, x, y, z, V(0.6f, 1f, 0.6f));
		GameObject water = Effect("WaterEffect", hydrant, 0f, 1f, 0f).gameObject;
		water.SetActive(false);
		Add<HydrantWaterController>(hydrant).waterEffect = water;
		return hydrant;
	}

	static GameObject Bush(GameObject parent, float x, float y, float z)
	{
		return Prop("Bush", "Bush", parent, x, y, z, V(2f, 1f, 1f), true);
	}

	static GameObject Hurdle(GameObject parent, float x, float y, float z)
	{
		GameObject hurdle = Prop("Hurdle", null, parent, x, y, z, V(3f, 1f, 0.4f));
		Add<HurdleEffectController>(hurdle);
		return hurdle;
	}

	// It bobs (IdleTransformation); leaving the hero's PlayerDetectionSphere stops it.
	static GameObject FloatingObject(GameObject parent, float x, float y, float z)
	{
		GameObject floating = Obj("FloatingObject", parent, x, y, z);
		Box(floating, V(0f, 0f, 0f), V(2f, 2f, 2f), true);
		Body(floating, true);
		Add<MeshRenderer>(floating);
		Add<IdleTransformation>(floating);
		return floating;
	}

	// Wakes the AI of what enters it and puts it to sleep again when it leaves.
	static GameObject WakeTrigger(GameObject parent, float x, float y, float z, Vector3 size)
	{
		GameObject trigger = Obj("AIWakeTrigger", parent, x, y, z);
		Box(trigger, V(0f, 0f, 0f), size, true);
		Add<InvokeBehaviorTree>(trigger);
		return trigger;
	}

	// The jet ski and its rider; a hero hit throws the rider, who swims (StartSwimming, off at first).
	static GameObject JetSki(GameObject parent, float x, float y, float z)
	{
		GameObject ski = Obj("JetSki", parent, x, y, z);
		Box(ski, V(0f, 0.6f, 0f), V(1.2f, 1f, 2.5f));
		Body(ski, true);
		Add<Animator>(ski);
		Jet_Ski_Move move = Add<Jet_Ski_Move>(ski);
		GameObject rider = Obj("JetSkiRider", ski, 0f, -0.2f, -0.3f);
		Animator riderAnim = Add<Animator>(rider);
		Body(rider, false, false);
		Box(rider, V(0f, 0.8f, 0f), V(0.5f, 1.6f, 0.5f)).enabled = false;
		Add<JetSkyCharacter>(rider).Anim = riderAnim;
		Add<StartSwimming>(rider).enabled = false;
		GameObject riderAI = Obj("RiderAI", rider, active: false);
		Add<BehaviorDesigner.Runtime.BehaviorTree>(riderAI);
		move.CharacterChild = rider;
		move.CharacterAI = riderAI;
		return ski;
	}

	static GameObject Animal(GameObject parent, float x, float y, float z)
	{
		GameObject animal = Obj("Animal", parent, x, y, z);
		Box(animal, V(0f, 1.1f, 0f), V(2f, 2f, 3f), true);
		Body(animal, true);
		Add<Animator>(animal);
		Add<IdleToRunAnimal>(animal);
		return animal;
	}
}
