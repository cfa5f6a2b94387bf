using UnityEngine;

/// <summary>
/// A breakable prop whose pieces are the children with Rigidbodies.
/// </summary>
public class ShatterScatterScript : MonoBehaviour {

	public float force = 5f;

	bool isBroken;

	/// <summary>
	/// Hides the whole prop and lets its pieces loose: each falls and is pushed away from the
	/// prop's centre. A second call does nothing.
	/// </summary>
	public void breakProp()
	{
		if (isBroken)
			return;
		isBroken = true;

		MeshRenderer wholeProp = GetComponent<MeshRenderer>();
		if (wholeProp)
			wholeProp.enabled = false;

		Rigidbody[] pieces = GetComponentsInChildren<Rigidbody>();
		for (int i = 0; i < pieces.Length; i++)
		{
			// The prop's own body is not a piece.
			if (pieces[i].gameObject == gameObject)
				continue;
			pieces[i].transform.parent = null;
			pieces[i].isKinematic = false;
			pieces[i].useGravity = true;
			Vector3 away = (pieces[i].transform.position - transform.position).normalized;
			pieces[i].AddForce(away * force, ForceMode.Impulse);
		}
	}
}
