using UnityEngine;

/// <summary>
/// Puts a far-away alien to sleep: its Animator and BehaviorTree go off when the hero is farther
/// than distance and on again when the hero comes near.
/// </summary>
public class PerformanceOptimization : MonoBehaviour {

	public float distance = 60f;

	Transform hero;
	Animator anim;
	BehaviorDesigner.Runtime.BehaviorTree behaviorTree;
	// The alien starts awake; the parts are only switched when the hero crosses the distance, so
	// scripts that switch them in between (InvokeBehaviorTree, death) are not overruled.
	bool isAwake = true;

	void Start()
	{
		anim = GetComponent<Animator>();
		behaviorTree = GetComponent<BehaviorDesigner.Runtime.BehaviorTree>();
	}

	void Update()
	{
		if (hero == null)
		{
			GameObject heroObject = GameObject.FindWithTag("Player");
			if (heroObject == null)
				return;
			hero = heroObject.transform;
		}

		bool isNear = Vector3.Distance(transform.position, hero.position) <= distance;
		if (isNear == isAwake)
			return;
		isAwake = isNear;
		if (anim)
			anim.enabled = isNear;
		if (behaviorTree)
			behaviorTree.enabled = isNear;
	}
}
