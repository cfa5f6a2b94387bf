// Job 20: the NPC classes as the game's NPC scripts (not in these sources) call them, in the level;
// and the NPCHealth rules.
using System.Reflection;
using UnityEngine;
using Xunit;

public class NpcJobTests : GameTest
{
	// An enemy's script: it chases the hero every frame, and dies as a ragdoll when its health runs out.
	class Chaser : NPCEnemy
	{
		void Start()
		{
			initializeComponents();
			getPlayer();
			setParameters(1f, 6f);
			setComponents(4);
			setAttackAttributes(5, 1f);
		}

		void Update() { chasePlayer(); }

		public override void getHit(int damage)
		{
			npcHealth.reduceHealth(damage);
			if (npcHealth.getDeathStatus())
			{
				NPCAnim.deathAnimation();
				GetComponent<RagdollSetter>().Kill();
			}
		}
	}

	// A friend's script: it follows the hero, with or without an Animator.
	class Follower : NPCAlly
	{
		public bool animated = true;

		void Start()
		{
			initializeComponents();
			getPlayer();
			setParameters(1f, 4f, 6f, 2f);
			useAnimator(animated);
		}

		void Update() { followPlayer(); }
	}

	// A quest giver's script: it walks a while and stands a while, turning round as it sets off.
	class Walker : NPCQuest
	{
		void Start()
		{
			initializeComponents();
			setParameters(3f, 1f);
		}

		void Update() { navigate(); }
	}

	static GameObject Spawn(string prefab, float x, float z)
	{
		return Object.Instantiate(GameHost.Prefab(prefab), new Vector3(x, 0f, z), Quaternion.identity);
	}

	static float Distance(GameObject a, GameObject b) { return Vector3.Distance(a.transform.position, b.transform.position); }

	// A running hero's Animator entering the Hit state stops the run. An enemy chases the hero
	// (turning to it), hits it, takes damage and at the end dies: its death animation, the ragdoll
	// thrown off, no more chasing.
	[Fact]
	public void EnemyChasesHitsTheHeroAndDies()
	{
		StartLevel(1);
		GameObject hero = Find("ThunderMan");
		Animator heroAnim = hero.GetComponent<Animator>();
		Run("touch 0 0", "drag 0 100", "wait 0.6");
		Assert.True(heroAnim.GetBool("isRun"));
		new Hit().OnStateEnter(heroAnim, heroAnim.GetCurrentAnimatorStateInfo(0), 0);
		Assert.False(heroAnim.GetBool("isRun"));
		Run("release");

		GameObject alien = Spawn("Alien_Smilzo", -10f, 0f);
		Chaser chaser = alien.AddComponent<Chaser>();
		Run("wait 1");
		Assert.InRange(alien.transform.eulerAngles.y, 50f, 70f);
		Assert.InRange(Distance(alien, hero), 6.5f, 7.5f);

		chaser.deliverAttack(1);
		Assert.True(heroAnim.GetBool("getHit"));
		Assert.True(alien.GetComponent<Animator>().GetBool("IsAttack"));

		chaser.getHit(3);
		Run("wait 0.5");
		Assert.InRange(Distance(alien, hero), 4.5f, 5.5f);
		Random.InitState(7);
		chaser.getHit(1);
		Transform pelvis = alien.transform.Find("Ragdoll/Pelvis");
		Run("wait 0.3");
		Animator anim = alien.GetComponent<Animator>();
		Assert.True(anim.GetBool("IsDeath") && !anim.enabled);
		Assert.False(alien.transform.Find("Model").gameObject.activeSelf);
		Vector3 at = alien.transform.position;
		Assert.True(pelvis.position.y > 3f && pelvis.position.z > at.z + 10f);
		Run("wait 0.5");
		Assert.Equal(at, alien.transform.position);

		// A victim whose root has no Rigidbody falls as a ragdoll too.
		GameObject human = Spawn("Female", 5f, 5f);
		Object.Destroy(human.GetComponent<Rigidbody>());
		Run("wait 0.1");
		human.GetComponent<RagdollSetter>().Kill();
		Assert.True(human.transform.Find("Ragdoll").gameObject.activeSelf);
	}

	// A friend follows the hero; a quest giver walks, stands, and turns round as it walks on; a hit
	// clears the NPC's run flags; RagdollTest throws the body up; IK holds the hand on its target.
	[Fact]
	public void FriendsWalkFollowAndFlyOff()
	{
		StartLevel(1);
		GameObject hero = Find("ThunderMan");
		GameObject friend = Spawn("Male", 10f, 0f);
		friend.AddComponent<Follower>();
		GameObject dog = new GameObject("Dog");
		dog.transform.position = new Vector3(-10f, 0f, 0f);
		dog.AddComponent<Rigidbody>().isKinematic = true;
		Follower dogFollower = dog.AddComponent<Follower>();
		dogFollower.animated = false;
		GameObject walker = Spawn("Female", -10f, -10f);
		walker.AddComponent<Walker>();
		Run("wait 0.5");
		Assert.InRange(walker.transform.position.z, -8.7f, -8.3f);
		Assert.True(walker.GetComponent<Animator>().GetBool("IsLocomotion"));
		Run("wait 1");
		Assert.InRange(walker.transform.position.z, -7f, -6.8f);
		Assert.True(walker.GetComponent<Animator>().GetBool("IsIdle"));
		Assert.InRange(Distance(friend, hero), 4.5f, 6f);
		Assert.InRange(Distance(dog, hero), 4.5f, 6f);
		dogFollower.goAway();
		Run("wait 1.75");
		Assert.Equal(180f, walker.transform.eulerAngles.y, 1);

		Animator anim = friend.GetComponent<Animator>();
		anim.SetBool("IsRun", true);
		friend.GetComponent<NPCAnimationController>().playHitAnimation();
		Assert.True(anim.GetBool("Hit") && !anim.GetBool("IsRun"));

		Random.InitState(3);
		friend.AddComponent<RagdollTest>().Kill();
		Run("wait 0.5");
		Assert.True(friend.transform.position.y > 10f && !anim.enabled);

		GameObject hand = new GameObject("HandTarget");
		hand.transform.position = new Vector3(1f, 2f, 3f);
		IKCtrl ik = walker.AddComponent<IKCtrl>();
		typeof(IKCtrl).GetField("ikActive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ik, true);
		typeof(IKCtrl).GetField("rightHandObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ik, hand.transform);
		Run("wait 0.1");
		Animator walkerAnim = walker.GetComponent<Animator>();
		Assert.Equal(1f, walkerAnim.GetIKPositionWeight(AvatarIKGoal.RightHand));
		Assert.Equal(hand.transform.position, walkerAnim.GetIKPosition(AvatarIKGoal.RightHand));
	}

	// NPCHealth: alive while above 0, dead at 0 and below; setting the health leaves the flag.
	[Fact]
	public void NpcHealthDeath()
	{
		var health = new NPCHealth(5);
		health.reduceHealth(4);
		Assert.False(health.getDeathStatus());
		health.reduceHealth(1);
		Assert.True(health.getDeathStatus());
		health.reduceHealth(1);
		Assert.True(health.getDeathStatus());
		health.setCurrentHealth(5);
		Assert.True(health.getDeathStatus());
	}
}
