/*
 * Drives the player character. Start hides the HUD and joystick and plays a jump-and-land intro
 * with a sweeping camera, and landing on road, ground or sidewalk restores the controls through
 * ResetUpdate. Jump and the intro switch off the movement controller and hand the body to the
 * Rigidbody; landing hands it back. Update moves the player only while no busy, hit, attack or
 * level-end flag blocks it, and the public health and footprint methods change the bar, animator
 * flags and effects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : Player
{
    [SerializeField]
    ParticleSystem dinoRightFootPrint;
    [SerializeField]
    ParticleSystem dinoLeftFootPrint;

    /// <summary>
    /// Degrees between the player's starting yaw and each footprint system's start rotation,
    /// computed in Start.
    /// </summary>
    float leftPrintRotationOffset;
    float rightPrintRotationOffset;
    Vector3 moveDirection = Vector3.zero;
    
    float speed;
    float backSpeed;
    float rotateSpeed;
    public bool isBusy;
    bool isAttack;
    public bool isJump;
    bool isSkid;
    bool isHit;
    public int noOfHits;
    

    /// <summary>
    /// Stays true until the first landing; while it is set, Update returns early, so the player
    /// cannot move during the intro.
    /// </summary>
    bool tempUpdate;
    GameObject Joystick;
    bool isConcrete;
    bool isCollided;
    GameObject collided;


    [SerializeField]
    ParticleSystem concreteSpawnEffect;
    [SerializeField]
    ParticleSystem groundSpawnEffect;
    [SerializeField]
    ParticleSystem jumpLandingCrack;

    GameObject healthBar;



    // Use this for initialization
    void Start () {
		anim = GetComponent<Animator>();
        playerRigidbody = GetComponent<Rigidbody>();
        Joystick = GameObject.FindWithTag("Joystick");
        isConcrete = false;
        tempUpdate = true;
        isJump = false;
        noOfHits = 0;
        isCollided = false;
        isHit = false;
        
        healthBar = GameObject.Find("bar_PlayerHealthFill");
        isSkid = false;
        speed = 0.2f;
        backSpeed = -0.0125f;
        rotateSpeed = 0.6f;
        isBusy = false;
        isAttack = false;
        InitializeComponents();
        anim.SetFloat("RunSpeed", 0);
        // ParticleSystem.startRotation is in radians, so it is converted to degrees before the
        // subtraction.
        leftPrintRotationOffset = playerTransform.eulerAngles.y - dinoLeftFootPrint.startRotation*Mathf.Rad2Deg;
        rightPrintRotationOffset = playerTransform.eulerAngles.y - dinoRightFootPrint.startRotation*Mathf.Rad2Deg;


        // The HUD is made invisible and the joystick disabled until ResetUpdate brings them back
        // on landing.
        GameObject.FindWithTag("Hud").GetComponent<CanvasGroup>().alpha = 0;
        Joystick.SetActive(false);
        GameObject.FindWithTag("MainCamera").GetComponent<Radar>().ToggleRadar(true);

        // Selects the spawn intro: 0 plays a ground spawn, 1 the jump-and-land with a camera
        // sweep, 2 a concrete spawn. DecideSpawnAction returns the same codes by level.
        int checkType = 1;

        if(checkType == 0)
        {
            anim.SetTrigger("isSpawn");
            groundSpawnEffect.Play();
            isConcrete = false;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance = 20;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height = 10;
            StartCoroutine(cameraResetDistance());
        }
        if (checkType == 1)
        {
            // The camera starts high, far away and turned 180 degrees, and cameraReset swings it
            // back behind the player.
            JumpAndLand();
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height = 13;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance = 15;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().RotationY = 180;

            StartCoroutine(cameraReset());
        }
        if(checkType == 2)
        {
            anim.SetTrigger("isSpawn");
            concreteSpawnEffect.Play();
            isConcrete = true;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance = 20;
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height = 10;
            StartCoroutine(cameraResetDistance());

        }
    }

    /// <summary>
    /// Each frame lowers RotationY by 5 until it reaches 0, and shrinks distance by 0.6 while above
    /// 13 and height by 0.35 while above 2. Starting from 180, 15 and 13, this takes 36 frames and
    /// ends at distance 12.6 and height 1.8.
    /// </summary>
    IEnumerator cameraReset()
    {
        while (GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().RotationY> 0)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().RotationY -= 5;
            if (GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance > 13)
                GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance -= 0.6f;
            if (GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height > 2 )
                GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height -= 0.35f;
            yield return null;
        }
    }

    /// <summary>
    /// Waits 3 seconds, then snaps the camera straight to distance 13 and height 3 with no easing.
    /// </summary>
    IEnumerator cameraResetDistance()
    {
        yield return new WaitForSeconds(3);
        GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().distance = 13;
        GameObject.FindWithTag("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().height = 3;

    }

    public void setRigidbodyKinematic(bool value)
    {
        playerRigidbody.isKinematic = value;
    }

    /// <summary>
    /// Hands the body to physics: the movement controller is switched off and the Rigidbody made
    /// dynamic until OnCollisionEnter lands it. Unlike Jump, it sets no isJump flag and adds no
    /// force.
    /// </summary>
    public void JumpAndLand()
    {
        anim.SetTrigger("isJumpAndLand");
        controller.enabled = false;
        playerRigidbody.isKinematic = false;
     
    }

    public void Jump()
    {
        // isJump blocks a second jump until a landing clears it.
        if (!isJump)
        {
            // Outside the camera rotation state, the rotation is forced back and any pending
            // startRotaion call is cancelled.
            if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.CAMERAROTATION)
            {
                ForceResetRotation();
                CancelInvoke("startRotaion");

            }
            if (UserPrefs.isSound)
            {
                SingeltonBase<SoundManager>.Instance.playPlayerSound(0);
            }
            anim.SetTrigger("isJumpAndLand");
            controller.enabled = false;
            isJump = true;
            playerRigidbody.isKinematic = false;
            // Stops the player's box from colliding with the tagged road's mesh collider for the
            // take-off; Update lets the pair collide again once the player falls.
            Physics.IgnoreCollision(gameObject.GetComponent<BoxCollider>(), GameObject.FindWithTag("Road").GetComponent<MeshCollider>());
            playerRigidbody.AddForce(transform.up * 10, ForceMode.Impulse);
            playerRigidbody.AddForce(transform.forward * 10, ForceMode.Impulse);
        }

    }

    public void CallSetFreeInvoke()
    {
        Invoke("SetFree", 2f);
    }
    /// <summary>
    /// Maps the current level to a spawn code. Levels 1, 3, 4, 9, 15, 20 and 23 give 0; levels 2,
    /// 5, 8, 11, 14, 17, 19 and 21 give 1; every other level gives 2, so level 6 gives 2.
    /// </summary>
    int DecideSpawnAction()
    {
        int type = 0;
        if (UserPrefs.currentLevel == 1 || UserPrefs.currentLevel == 3
            || UserPrefs.currentLevel == 4 || UserPrefs.currentLevel == 9
             || UserPrefs.currentLevel == 15 || UserPrefs.currentLevel == 20
             || UserPrefs.currentLevel == 23)
        {

            type = 0;

        }

        else if (UserPrefs.currentLevel == 2 || UserPrefs.currentLevel == 5
            || UserPrefs.currentLevel == 8 || UserPrefs.currentLevel == 11
             || UserPrefs.currentLevel == 14 || UserPrefs.currentLevel == 17
             || UserPrefs.currentLevel == 19 || UserPrefs.currentLevel == 21)
        {
            type = 1;
        }

        else {
            type = 2;
        }

        return type;
    }

    /// <summary>
    /// Runs on every landing. It shows the HUD, finds the joystick again if the cached reference is
    /// gone, calls the radar toggle with false, and clears tempUpdate so Update starts moving the
    /// player.
    /// </summary>
    void ResetUpdate()
    {
        GameObject.FindWithTag("Hud").GetComponent<CanvasGroup>().alpha = 1;

        if(!Joystick)
        {
            Joystick = GameObject.FindWithTag("Joystick");
        }
        Joystick.SetActive(true);
        GameObject.FindWithTag("MainCamera").GetComponent<Radar>().ToggleRadar(false);
        tempUpdate = false;
        InitializeJoystick();
    }

    public void EnableRadarTutorial()
    {
        GameObject.Find("RadarImage").GetComponent<Image>().enabled = true;
        GameObject.Find("RadarText").GetComponent<Text>().enabled = true;
        Invoke("DisableRadarTutorial", 2f);
    }

    void DisableRadarTutorial()
    {
        GameObject.Find("RadarImage").GetComponent<Image>().enabled = false;
        GameObject.Find("RadarText").GetComponent<Text>().enabled = false;
    }
    

    void Update()
    {

        // While a jump is falling, collision with the road is restored; this check comes before
        // the early returns so it still runs while tempUpdate or isHit stops movement.
        if (isJump && playerRigidbody.velocity.y < 0)
            Physics.IgnoreCollision(gameObject.GetComponent<BoxCollider>(), GameObject.FindWithTag("Road").GetComponent<MeshCollider>(), false);

        if (tempUpdate)
        {
            return;
        }

        // setHealth sets isHit on every fifth damaging hit and ResetHitState clears it one second
        // later, so movement is frozen meanwhile.
        if (isHit)
        {
            return;

        }


        // CarHit sets isBusy and ResetIdle clears it, and MeleeAttack's SetFree also clears it, so
        // a car hit halts running for 0.3 seconds.
        if (!isBusy && !Variables.isAttack && !Variables.isLevelComplete && !Variables.isLevelFail)
        {

            anim.SetBool("isRun", true);
            NavigatePlayer();



        }
        else if (isSkid && !Variables.isAttack && !Variables.isLevelComplete && !Variables.isLevelFail) 
        {
        }
        else if (Variables.isLevelComplete || Variables.isLevelFail)
        {
            // On level end the run animation stops; any other blocked state leaves the animator as
            // it is.
            anim.SetBool("isRun", false);
            anim.SetFloat("RunSpeed", 0);

        }

    }

    public void RunningEffect()
    {
    }

    void SetFree()
    {
        isBusy = false;
        isAttack = false;
    }
    public void MeleeAttack()
    {
		// isAttack blocks repeat attacks; SetFree reopens it after 0.32 seconds and also clears
		// isBusy.
		float tackleHoldTime = 0.32f;
        if (!isAttack)
        {
		    isAttack = true;
            Attack();
            Invoke("SetFree", tackleHoldTime);
        }
    }

	public void playAttackSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
    }

    public void CarHit()
    {
        GetComponent<PlayerRunningEffectController>().playSkidEffect();
        isBusy = true;
        GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().blinkBloodyScreen();

        Invoke("ResetIdle", 0.3f);
    }

    /// <summary>
    /// Clears these animator bools and the jump and landing triggers, so once setHealth sets getHit
    /// it is the only one of them left on.
    /// </summary>
    void ResetAllStates()
    {
        anim.SetBool("getHit", false);
        anim.SetBool("isWalkBack", false);
        anim.SetBool("isRun", false);
        anim.SetBool("isDie", false);
        anim.SetBool("isAttack", false);
        anim.SetBool("isIdle", false);
        anim.ResetTrigger("isJumpAndLand");
        anim.ResetTrigger("onGround");

    }

    void ResetIdle()
    {
        anim.SetBool("isDie", false);
        anim.SetFloat("RunSpeed", 0.001f);
        isBusy = false;
        isSkid = false;
        GetComponent<PlayerRunningEffectController>().stopSkidEffect();
    }

    void ResetSkid()
    {
        anim.SetBool("IsSkid", false);
        anim.SetBool("JumpAttack", false);
        anim.SetBool("isAttack", false);
        anim.SetFloat("RunSpeed", 0.001f);
        GetComponent<PlayerRunningEffectController>().stopSkidEffect();
        isBusy = false;
        isSkid = false;
    }

    void ResetHit()
    {
        anim.SetBool("getHit", false);
    }

    public void setHealth(float damage)
    {
        if (!healthBar || Variables.isLevelComplete)
        {
            return;
        }
        // fillAmount holds health as a fraction. Damage applies only while it is above 0.2; a hit
        // at 0.2 or below empties the bar and fails the level. For example, 0.25 minus 0.1 leaves
        // 0.15, so the next hit is fatal.
        if (healthBar.GetComponent<Image>().fillAmount > 0.2f)
        {
            healthBar.GetComponent<Image>().fillAmount = healthBar.GetComponent<Image>().fillAmount - damage;
            GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().blinkBloodyScreen();
            noOfHits++;

            // Every fifth damaging hit plays the hit reaction, stops movement for one second
            // through isHit, and restarts the count.
            if(noOfHits == 5)
            {
                ResetAllStates();
                anim.SetBool("getHit", true);
                isHit = true;
                Invoke("ResetHitState", 1f);
                noOfHits = 0;
            }
        }
        else
        {
            healthBar.GetComponent<Image>().fillAmount = 0;
            GetComponent<Animator>().SetBool("isDie", true);
            Camera.main.GetComponent<GameOverManager>().LevelFail();

		}
    }

    void ResetHitState()
    {
        ResetHit();
        isHit = false;
    }

    public void playHitAnimation()
    {
        HitAnimation();
    }

    public void regenerateHealth(float regenHealth)
    {
        if (!healthBar)
        {
            return;
        }
        // The check happens before adding, so at 0.95 plus 0.1 the sum is 1.05, which Image clamps
        // to 1.
        if (healthBar.GetComponent<Image>().fillAmount < 1)
            healthBar.GetComponent<Image>().fillAmount = healthBar.GetComponent<Image>().fillAmount + regenHealth;

    }

    /// <summary>
    /// Unlike the public playAttackSound, this changes the sound state only when UserPrefs.isSound
    /// is on.
    /// </summary>
    void PlayAttackSound()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
        }
    }

    void PlayEatSound()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYEREATSOUND);
        }
    }


    public void LeaveRightFootPrint()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.playPlayerSound(0);
        }
        // startRotation takes radians, so the player's yaw is converted; Stop followed by Play
        // restarts the system, so each call emits a print at the current heading.
        dinoRightFootPrint.startRotation = playerTransform.eulerAngles.y * Mathf.Deg2Rad;
        dinoRightFootPrint.Stop();
        dinoRightFootPrint.Play();
    }

    public void LeaveLeftFootPrint()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.playPlayerSound(0);
        }
        dinoLeftFootPrint.startRotation = playerTransform.eulerAngles.y * Mathf.Deg2Rad;
        dinoLeftFootPrint.Stop();
        dinoLeftFootPrint.Play();
    }

    public void ThrowPreyEvent()
    {
        // Random.Range with int bounds excludes the upper bound, so this yields 0 or 1, a 50
        // percent chance of throwing the prey.
        if (Random.Range(0, 2).Equals(0))
        {
            playerTransform.GetComponentInChildren<NPCDetectorCougarEdition>().ThrowPrey();
        }
	}

	public void RoarSound()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.ROARSOUND);
	}
    private void OnCollisionEnter(Collision other)
    {
        // Landing on road, ground or sidewalk ends a jump or the intro, and ResetUpdate gives the
        // controls back.
        if(other.gameObject.CompareTag("Road") || other.gameObject.CompareTag("Ground") || other.gameObject.CompareTag("SideWalk"))
        {
            ResetUpdate();
            isJump = false;
            anim.SetTrigger("onGround");
            anim.SetBool("isIdle", true);

            Camera.main.GetComponent<ShakeCamera>().Shake();

            if (other.gameObject.CompareTag("Road") || other.gameObject.CompareTag("SideWalk"))
            {
                jumpLandingCrack.Play();

            }
            else if(other.gameObject.CompareTag("Ground"))
            {
                groundSpawnEffect.Play();
            }


            // Undoes Jump and JumpAndLand: the Rigidbody goes kinematic and the movement
            // controller takes over again.
            playerRigidbody.isKinematic = true;
            controller.enabled = true;




            SingeltonBase<SoundManager>.Instance.playOtherSound(8);
        }

        else if(!other.gameObject.isStatic)
        {
            // From now on, the player's box collider ignores any other non-static object it
            // touches.
            Physics.IgnoreCollision(gameObject.GetComponent<BoxCollider>(), other.collider);
        }
    }
}
