/*
 * Spawns one leaves particle effect at start and reuses it, moving it 2 units in front of the
 * player and replaying it whenever the player's trigger enters a Bush-tagged collider.
 */
using UnityEngine;

public class PlayerCollisionController : MonoBehaviour {

    // Use this for initialization
    ParticleSystem leavesEffect;
	void Start () {
        GameObject colEffect = (GameObject)Instantiate(Resources.Load("Effects/LeavesEffect"), Vector3.zero, Quaternion.identity);
        leavesEffect = colEffect.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Bush"))
        {
            leavesEffect.transform.position = transform.position + transform.forward * 2f;
            leavesEffect.Play();
        }
    }
}
