/*
 * Moves a projectile fired by the player and resolves what it hits. Awake caches components, finds
 * the PointsManager on the object tagged "Manager", takes the spawn facing as the push direction
 * and schedules SelfDestruct. FixedUpdate then pushes the bullet along that direction on every
 * physics step, and each collision goes to destroyObject. A "Boss" hit passes damage to its
 * HealthController. An "Enemy" hit kills, scores and later removes the enemy, and the bullet is
 * destroyed in both cases.
 */
using UnityEngine;

public class Bullet_Player : MonoBehaviour {

	public float speed;
	public float damageAmount = 5f;
	public float selfDestructTime = 5f;



	PointsManager pointsManager;
	GameObject manager;

	Rigidbody m_Rigidbody;
	Transform m_Transform;

	Vector3 forwardPos;

	void Awake()
	{
		m_Rigidbody = GetComponent<Rigidbody> ();
		m_Transform = transform;
		// FindWithTag returns null when no object carries the tag, and the next line would then
		// throw, so a "Manager"-tagged object with a PointsManager must exist before any bullet
		// spawns.
		manager = GameObject.FindWithTag ("Manager");
		pointsManager = manager.GetComponent<PointsManager> ();
		this.setAngle (transform.forward);
		// A bullet that hits no tagged object is removed after selfDestructTime seconds, which is
		// 5 by default.
		Invoke ("SelfDestruct", selfDestructTime);

	}

	/// <summary>
	/// Replaces the push direction, so a call after Awake overrides the spawn facing.
	/// </summary>
	public void setAngle(Vector3 point)
	{
		forwardPos = point;
	}

	void FixedUpdate()
	{
		// Force is added on every physics step, so the bullet keeps speeding up; for a unit-length
		// forwardPos the push is 100 force units per step.
		m_Rigidbody.AddForce (forwardPos*100);


	}
	void OnCollisionEnter(Collision collision)
	{
		this.destroyObject (collision);
	}


    public void destroyObject(Collision collision)
    {
        // An object with neither tag does not destroy the bullet, which keeps flying until it hits
        // a tagged object or SelfDestruct runs.
        if (collision.gameObject.CompareTag("Boss"))
        {
            if (collision.gameObject.GetComponent<HealthController>())
            {
                collision.gameObject.GetComponent<HealthController>().ReduceHealth();
            }

            Destroy(this.gameObject);
        }
        if (collision.gameObject.CompareTag("Enemy"))
        {
            // Untagging first stops a second bullet from matching "Enemy" during the six-second
            // removal delay, so the same enemy is not killed or scored twice.
            collision.gameObject.tag = "Untagged";

            // Ragdoll enemies take priority; only an enemy without a RagdollSetter reaches the
            // animation controller branch.
            if (collision.gameObject.GetComponent<RagdollSetter>())
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH2);
                if (collision.transform.Find("Floating_Alien_Effect"))
                    collision.transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);

                if (collision.transform.Find("Fire_Alien_Effect"))
                    collision.transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);

                collision.gameObject.GetComponent<RagdollSetter>().Kill();
                
            }
          else if(collision.gameObject.GetComponent<NPCAnimationController>())
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ALIENDEATH1);
                if(collision.gameObject.GetComponent<Rigidbody>())
                {
                    // Turning the body non-kinematic lets the impulse of 30 along the bullet's
                    // forward knock the enemy back.
                    collision.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                    collision.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 30, ForceMode.Impulse);
                }

                if (collision.transform.Find("Floating_Alien_Effect"))
                    collision.transform.Find("Floating_Alien_Effect").gameObject.SetActive(false);

                if (collision.transform.Find("Fire_Alien_Effect"))
                    collision.transform.Find("Fire_Alien_Effect").gameObject.SetActive(false);

                collision.gameObject.GetComponent<NPCAnimationController>().disableAI();
                collision.gameObject.GetComponent<NPCAnimationController>().playDeathAnimation();
            }
			
            pointsManager.updateScore(PointsManager.ScoreID.Human);
            // The six-second delay leaves time for the ragdoll or the death animation to play out.
            Destroy(collision.gameObject, 6);

            Destroy(this.gameObject);
        }
    }

	void SelfDestruct()
	{
		Destroy(this.gameObject);
	}
}
