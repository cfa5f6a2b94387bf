/*
 * A homing rocket that accelerates toward the player and explodes on contact. Awake sets its
 * speed, schedules a drop in turn rate after half a second and destroys the rocket after 10
 * seconds. Start aims it at the player's first child. Update steers and moves it until a trigger
 * contact with the player object spawns the explosion, applies the hit and destroys the rocket.
 */
using UnityEngine;

public class RocketController : MonoBehaviour {

    #region Variables
        /// <summary>
        /// Explosion prefab assigned in the Inspector and spawned at the rocket's position on
        /// impact.
        /// </summary>
        [SerializeField]
            private GameObject rocketExplosionEffect;
            private GameObject playerObject;
            private Transform playerTransform;
            private Transform rocketTransform;
            private float translateSpeed;
            private float accelerationRate;
            private float turnSpeed;
            private bool isExploded;
    #endregion

	// Use this for initialization
	void Awake () {
		rocketTransform = transform;
		// Starts at 20 units per second and gains 5 per second, so after 2 seconds it moves at 30.
		translateSpeed = 20f;
		accelerationRate = 5f;
		turnSpeed = 2.0f;
		isExploded = false;
		Invoke("StopSeeking",0.5f);
		Destroy(gameObject,10f);
	}
	
	void Start () {
		playerObject = GameObject.FindWithTag("Player");
		playerTransform = playerObject.transform.GetChild(0);
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY && UserPrefs.isSound) {
                // The launch sound plays only during GAMEPLAY with sound enabled; the impact sound
                // below uses the same check.
                SingeltonBase<SoundManager>.Instance.playOtherSound(7);
        }
	}
	
	void Update() {
        if(!isExploded) {
            translateSpeed += Time.deltaTime * accelerationRate;
            UtilityFunctions.lookAtTarget(rocketTransform, playerTransform, turnSpeed);
            rocketTransform.Translate(0f,0f,Time.deltaTime * translateSpeed);
        }
	}

    void StopSeeking() {
		// The turn rate falls from 2 to 0.1, so after the first half second the rocket corrects
		// its course only slightly.
		turnSpeed = 0.1f;
	}
	
	void OnTriggerEnter(Collider obj) {
        if(obj.gameObject.Equals(playerObject)) {
            isExploded = true;
            Instantiate(rocketExplosionEffect, transform.position, Quaternion.identity);
            // Each character index passes its own value to setHealth; any other index skips that
            // call but still plays the hit animation.
            if(UserPrefs.playerID.Equals(0)) {
                obj.GetComponent<PlayerController>().setHealth(0.1f);
            } else if(UserPrefs.playerID.Equals(1)) {
                obj.GetComponent<PlayerController>().setHealth(0.075f);
            } else if(UserPrefs.playerID.Equals(2)) {
                obj.GetComponent<PlayerController>().setHealth(0.05f);
            }
            if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY && UserPrefs.isSound) {
                SingeltonBase<SoundManager>.Instance.playOtherSound(6);
            }
            obj.GetComponent<PlayerController>().playHitAnimation();
            Destroy(gameObject);
        }
    }
}
