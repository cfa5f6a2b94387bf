/*
 * Makes all child rigidbodies kinematic on Awake. Kill stops them colliding with the player,
 * disables the animator, makes the bodies dynamic, and throws the first Rigidbody found upward and
 * to one side.
 */
using UnityEngine;

public class RagdollTest : MonoBehaviour {

    Animator anim;
    Rigidbody rb;
    [SerializeField]
    Transform gun;
    Collider playerCollider;
	// Use this for initialization
	void Awake () {
        anim = GetComponent<Animator>();
        // GetComponentInChildren checks this object first, so rb is this object's own Rigidbody if
        // it has one, otherwise the first child's.
        rb = GetComponentInChildren<Rigidbody>();

        ToggleRagdoll(true);
	}

    public void Kill()
    {
        ActivateRagdoll();
    }

    void ActivateRagdoll()
    {
        playerCollider = GameObject.FindWithTag("Player").GetComponent<Collider>();
        // Collisions with the player are ignored before the bodies become dynamic, so the first
        // physics step cannot push against the player.
        IgnoreCollisionsWithPlayer(playerCollider);
        anim.enabled = false;
        ToggleRagdoll(false);
        // The impulse is 400 up plus 50 to 400 to the left or right, chosen by RandomizeThrow.
        rb.AddForce(Vector3.up * 400 + RandomizeThrow(), ForceMode.Impulse);
    }

    Vector3 RandomizeThrow()
    {
        int randomInt = Random.Range(0, 2);
        Vector3 baseThrow =Vector3.zero;

        if (randomInt.Equals(0))
        {
            baseThrow = Vector3.left;
        }
        else
        {
            baseThrow = Vector3.right;
        }

        baseThrow *= Random.Range(50f, 400f);
        return baseThrow;
    }


	void ToggleRagdoll(bool toggle)
	{
		Rigidbody[] ragdollBodies = GetComponentsInChildren<Rigidbody>();

		for (int i = 0; i < ragdollBodies.Length; i++)
		{
			ragdollBodies[i].GetComponent<Rigidbody>().isKinematic = toggle;
		}
	}

    void IgnoreCollisionsWithPlayer(Collider playerCollider)
    {
        Rigidbody[] cols = GetComponentsInChildren<Rigidbody>();
        for (int i = 0; i < cols.Length; i++)
        {
            Physics.IgnoreCollision(cols[i].GetComponent<Collider>(), playerCollider);
        }
    }
}
