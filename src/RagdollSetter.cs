/*
 * Turns an animated character into a physics ragdoll once. Start makes every child Rigidbody
 * kinematic. Kill disables the colliders, reports to the HUD's prey count, removes this object's
 * Rigidbody and calls ActivateRagdoll. ActivateRagdoll turns off the animator, swaps the visible
 * objects, frees the ragdoll bodies and throws the pelvis along the player's facing.
 */
using UnityEngine;

public class RagdollSetter : MonoBehaviour {

    Animator anim;
    bool isRagdollActivated;
    [SerializeField]
    GameObject[] nonRagdollObjects;
    [SerializeField]
    GameObject ragdollObject;
    [SerializeField]
    Rigidbody pelvisRagdoll;
	
    
    // Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        ToggleRagdoll(true);
    }

    public void Kill()
    {
        // isRagdollActivated makes later calls return at once, so the prey count is updated only
        // once.
        if (isRagdollActivated)
            return;

        Collider[] cols = GetComponentsInChildren<Collider>();
        for (int i = 0,look=cols.Length; i < look; i++)
            cols[i].enabled = false;


        GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
        // Destroy takes effect at the end of the frame, so ActivateRagdoll can still find this
        // Rigidbody and clear its constraints.
        if (GetComponent<Rigidbody>())
            Destroy(GetComponent<Rigidbody>());

        isRagdollActivated = true;
        ActivateRagdoll();
    }

    void ActivateRagdoll()
    {
        Transform playerTransPos = GameObject.FindWithTag("Player").transform;

        if (GetComponent<PerformanceOptimization>())
            Destroy(GetComponent<PerformanceOptimization>());

        anim.enabled = false;
        if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        // GetComponentsInChildren skips inactive objects by default, so the ragdoll must be active
        // before ToggleRagdoll runs for its bodies to become dynamic.
        ragdollObject.SetActive(true);


        for (int i = 0,look=nonRagdollObjects.Length; i < look; i++)
            nonRagdollObjects[i].SetActive(false);


        ToggleRagdoll(false);
        // Integer Random.Range excludes the upper bound, so the impulse is 40 to 49 up plus 200 to
        // 299 along the player's facing.
        pelvisRagdoll.AddForce(
            Vector3.up * Random.Range(40, 50) +  playerTransPos.forward * Random.Range(200, 300), ForceMode.Impulse);
    }

    Vector3 RandomizeThrow()
    {
        int randomInt = Random.Range(0, 2);
        Vector3 baseThrow = Vector3.zero;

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

        for (int i = 0,look=ragdollBodies.Length; i < look; i++)
        {
            ragdollBodies[i].GetComponent<Rigidbody>().isKinematic = toggle;
        }
    }

    void IgnoreCollisions()
    {
        Collider[] rdCols = ragdollObject.GetComponentsInChildren<Collider>();
        Collider playerCollider = GameObject.FindWithTag("Player").GetComponent<Collider>();
        Collider[] cols = GetComponents<Collider>();
        Collider realCollider = null;

        // The last non-trigger collider on this object is the one used below.
        for (int i = 0,look=cols.Length; i < look; i++)
        {
            if (cols[i].isTrigger == false)
                realCollider = cols[i];
        }

        for (int i = 0, look = rdCols.Length; i < look; i++)
        {
            Physics.IgnoreCollision(rdCols[i].GetComponent<Collider>(), playerCollider);
            Physics.IgnoreCollision(rdCols[i].GetComponent<Collider>(), realCollider);
        }
    }
}
