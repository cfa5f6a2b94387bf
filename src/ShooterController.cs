using UnityEngine;

/// <summary>
/// On the army men: stops the shooter when it dies and lets go of its gun when it is grabbed.
/// </summary>
public class ShooterController : MonoBehaviour {

	public Transform gun;

	/// <summary>
	/// Stops shooting for good: the shoot animation ends and this script goes off.
	/// </summary>
	public void ShooterDead()
	{
		Animator anim = GetComponent<Animator>();
		if (anim)
			anim.SetBool("IsShoot", false);
		enabled = false;
	}

	/// <summary>
	/// The gun leaves the hand and falls on its own body.
	/// </summary>
	public void ReleaseGun()
	{
		if (gun == null)
			return;
		gun.parent = null;
		Rigidbody gunBody = gun.GetComponent<Rigidbody>();
		if (!gunBody)
			gunBody = gun.gameObject.AddComponent<Rigidbody>();
		gunBody.isKinematic = false;
		gunBody.useGravity = true;
	}
}
