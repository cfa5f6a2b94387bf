/*
 * Tracks hit points for the player, bosses and humans. Bullet collisions and ReduceHealth calls
 * each take one point and report the new value to the HUD's EventHandler. Once health is already
 * zero, the next hit calls Death, which acts by tag. Start treats the inspector health as the
 * maximum, so FillHealth restores that starting value.
 */
using UnityEngine;

public class HealthController : MonoBehaviour {
	public float health;
	private EventHandler eh;
	public float maxHealth;
	private Animator anim;

	// Use this for initialization
	void Start ()
	{
		// Health set in the inspector becomes the cap used for HUD ratios and by FillHealth.
		maxHealth = health;
		getHud ();
	}

	void getHud ()
	{
		eh = GameObject.FindGameObjectWithTag ("Hud").GetComponent<EventHandler> ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionEnter (Collision collision)
	{
		// Enemy bullets hurt only the object tagged Player, and the hit sound plays only during
		// gameplay.
		if (collision.gameObject.tag == "Bullet" && this.gameObject.tag == "Player") {
			if(SingeltonBase<GameManager>.Instance.GetCurrentGameState().Equals(GameManager.GameState.GAMEPLAY))
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERHITSOUND);
			}

			// Death fires on the hit after health reaches zero, not on the hit that takes it
			// there: with health 1, the first hit leaves 0 and the second calls Death.
			if (health > 0) {
				health--;
			} else {
				Death ();

			}
			eh.UpdateHealth (health, maxHealth);
			
			if (collision.gameObject.name.Contains ("Laser")) {
				GameObject sparks = (GameObject)Instantiate (Resources.Load ("Effects/Sparks"), collision.transform.position, Quaternion.identity);
				Destroy (sparks, 2);
						
			}
			if(collision.gameObject.name.Contains("Alien-Bullet"))
			{
				transform.Find("ElectricBallHitEffect").GetComponent<ParticleSystem>().Play();
				
			}
			if(collision.gameObject.name.Contains("FireBall"))
			{
				transform.Find("FireBallAfterEffect").GetComponent<ParticleSystem>().Play();
				
			}
		}
		// The player bullet is destroyed whatever it hits, but only a Boss loses health.
		if (collision.gameObject.tag == "PlayerBullet") {
			if (this.gameObject.tag == "Boss") {
				if (health > 0) {
					health--;
				} else {
					Death ();
				}
				eh.UpdateHealthEnemy (health, maxHealth);
			}
			Destroy (collision.gameObject);
		}

	
			
	}

	public void ReduceHealth ()
	{
		anim = this.transform.gameObject.GetComponent<Animator> ();
			if (health > 0) {
				health --;
				// Animations key off the new value: starting at 10, Hit fires at 9, 6, 3 and 0,
				// and die fires at 0.
				if (health % 3 == 0)
					anim.SetTrigger ("Hit");
				if (health % 10 == 0)
					anim.SetTrigger ("die");
			} else {
				Death ();
			
			}
		eh.UpdateHealthEnemy (health, maxHealth);
	}

	public void Death ()
	{

		if (this.transform.gameObject.tag == "Human") {
						if (GetComponent<NPCAnimationController> ()) {
				
								GetComponent<NPCAnimationController> ().disableAI (); 
								GetComponent<NPCAnimationController> ().playDeathAnimation ();
								Destroy (this.gameObject, 3);
						}
						// Untagging removes this human from the count below, so LevelFail runs
						// once the last tagged human dies.
						this.tag = "Untagged";

						if (GameObject.FindGameObjectsWithTag ("Human").Length <= 0) {

								GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<GameOverManager> ().LevelFail ();
						}
				}

		if (this.transform.gameObject.tag == "Player") {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<GameOverManager> ().LevelFail ();
			GetComponent<Animator>().SetBool("isDie",true);
				}
		if (this.transform.gameObject.tag == "Boss") {
			
			if(GetComponent<NavMeshAgent>())
			{
				GetComponent<NavMeshAgent>().enabled=false;
			}
			
			if(GetComponent<RagdollSetter>())
			{
				GetComponent<RagdollSetter>().Kill();
				Destroy(this.gameObject,6);
				
			}
			
			if(GetComponent<NPCAnimationController>())
			{
				if(GetComponent<Rigidbody>())
				{
					GetComponent<Rigidbody>().isKinematic=false;
					GetComponent<Rigidbody>().AddForce(-transform.forward*20,ForceMode.Impulse);	
				}

					GetComponent<NPCAnimationController> ().disableAI (); 
					GetComponent<NPCAnimationController> ().playDeathAnimation ();
					Destroy (this.gameObject, 6);
			}
		
				// Scoring is followed by untagging, so a later Death call matches no tag branch
				// and does not score again.
				GameObject.FindGameObjectWithTag ("Manager").GetComponent<PointsManager> ().updateScore (PointsManager.ScoreID.Human);
				this.tag = "Untagged";
			}
	}

	public void FillHealth()
	{
		health = maxHealth;
	}
}
