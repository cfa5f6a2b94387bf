using UnityEngine;

/// <summary>
/// On the jet-ski rider, off until Jet_Ski_Move throws the rider into the water; turning it on
/// starts the swim animation.
/// </summary>
public class StartSwimming : MonoBehaviour {

	void OnEnable()
	{
		Animator anim = GetComponent<Animator>();
		if (!anim)
			anim = GetComponentInChildren<Animator>();
		if (anim)
			anim.SetBool("Swim", true);
	}
}
