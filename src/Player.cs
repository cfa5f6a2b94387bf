/*
 * Drives the player character each frame from an on-screen joystick. A caller must run
 * InitializeJoystick and InitializeComponents before NavigatePlayer. NavigatePlayer reads the
 * stick, picks a speed band from forward input, sets Animator parameters, sound volume and the
 * running effect, and moves the CharacterController. If the stick rests for ten seconds, the
 * follow camera starts orbiting toward 180 degrees, and forward input swings it back to 0. Attacks
 * and hits go through the NPC detector, PlayerHealth and PlayerAnimation.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    [HideInInspector]
    public EasyMobileJoystick joystick;
    protected EventHandler eventHandler;
	/// <summary>
	/// The camera follow script whose RotationY the idle orbit and the reset adjust.
	/// </summary>
	UnityStandardAssets.Utility.SmoothFollowNew sfn;
	/// <summary>
	/// Set by the delayed startRotaion call; while it is true, idle frames rotate the camera
	/// instead of scheduling another start.
	/// </summary>
	bool isRotationStart;

    protected CharacterController controller;
    protected GameObject playerObject;
    protected Transform playerTransform;
    protected Rigidbody playerRigidbody;
    protected PlayerAnimation playerAnimation;
    protected PlayerHealth playerHealth;

    float turnSpeed = 65;
    float swimSpeed;
    float moveSpeed = 5.0f;
    /// <summary>
    /// Subtracted from the vertical move each frame so the CharacterController keeps the player
    /// pressed down.
    /// </summary>
    float Gravity = 200.0f;

    Vector3 moveDirection;
    Vector3 restrictedRotationY;
    Vector3 eulerAngles;


    PlayerController control;
    NPCDetectorCougarEdition Dectect;
    PointsManager pointsManager;

    GameObject manager;
    GameObject TutorialPopup, GrabPopup, JumpPopup;
    bool isJoystickTutorialPopupAppeared;
    PlayerRunningEffectController runningEffectController;


    protected Animator anim;
    float x, y;

    void Awake()
    {
        // FindWithTag returns null without a "Manager" object, and the next line would then throw.
        manager = GameObject.FindWithTag("Manager");
        pointsManager = manager.GetComponent<PointsManager>();

    }

    public void InitializeJoystick()
    {
        anim = GetComponent<Animator>();
        x = y = 0;
        joystick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick>();
        
        
        TutorialPopup = GameObject.Find("JoystickPopup");
        GrabPopup = GameObject.Find("GrabTutorial");

        // Only level 0 shows the joystick tutorial, which hides itself after 8 seconds unless
        // movement hides it sooner.
        if (UserPrefs.currentLevel != 0) 
        {
            if(TutorialPopup != null)
                TutorialPopup.SetActive(false);
        } 
        else 
        {
            if(TutorialPopup != null)
            {
                TutorialPopup.GetComponent<Image>().enabled = true;
                TutorialPopup.transform.GetChild(0).GetComponent<Text>().enabled = true;
                Invoke("setJoystickPopupFalse", 8.0f);

            }
                 

        }
        
        isJoystickTutorialPopupAppeared = false;
		sfn = Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollowNew> ();
        
    }

    public void InitializeComponents()
    {
        Dectect = FindObjectOfType <NPCDetectorCougarEdition>();
        control = FindObjectOfType<PlayerController>();
        playerObject = gameObject;
        playerTransform = transform;
        playerRigidbody = GetComponent<Rigidbody>();
        playerAnimation = new PlayerAnimation(GetComponent<Animator>());
        // The player starts with 20 health.
        playerHealth = new PlayerHealth(20);
        controller = GetComponent<CharacterController>();
        runningEffectController = GetComponent<PlayerRunningEffectController>();
    }
    /// <summary>
    /// turnSpeed is reset to 65 degrees per second; swimSpeed is only stored here.
    /// </summary>
    public void IntializeParamters(float speed)
    {
        swimSpeed = speed;
        turnSpeed = 65.0f;
    }
  
	public void NavigatePlayer()
	{
       
      
        // Once points reach the current level's target, the running sound is stopped on every
        // frame.
        if(Variables.points >= Constants.LevelTargetPoints[UserPrefs.currentLevel])
        {
            SingeltonBase<SoundManager>.Instance.stopRunSound();
        }

        // Points at or below 0 freeze the input: at exactly 0 both checks run, and the second one
        // zeroes the joystick reading just taken.
        if(Variables.points >= 0)
        {
            x = joystick.position.x;
            y = joystick.position.y;
        }

        if (Variables.points <= 0)
        {
            x = y = 0;
        }

        // On level 0, the first frame with any stick input records that the player has moved and
        // hides the tutorial for good.
        if (UserPrefs.currentLevel == 0 && !isJoystickTutorialPopupAppeared)
        {
            if (x != 0 || y != 0)
            {
                Variables.hasPlayerMoved = true;
                isJoystickTutorialPopupAppeared = true;
                if (TutorialPopup != null)
                    TutorialPopup.SetActive(false);
            }
        }

        moveDirection = new Vector3(0, 0, y);
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= moveSpeed;
        moveDirection.y -= Gravity * Time.deltaTime;
  

        // Forward input cancels a pending camera orbit and eases the camera back behind the
        // player, unless the level is complete.
        if (y > 0)
        {
            if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LEVELCOMPLETE)
            {
                ResetRotation();
                CancelInvoke("startRotaion");


            }

            // Forward input switches a disabled controller back on, so the move below takes
            // effect.
            if (!controller.enabled)
            {
                controller.enabled = true;
            }

            // Speed bands by forward input: below 0.4 gives speed 2 and RunSpeed 0.33, 0.4 up to
            // 0.8 gives 3 and 0.66, and 0.8 or more gives 5 and 1. For y of 0.5, the move is 0.5 ×
            // 3 = 1.5 units per second forward.
            if (y > 0f && y < 0.4f)
            {
                runningEffectController.stopRunEffect();
                SingeltonBase<SoundManager>.Instance.stopRunSound();
                SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume = 0.71f;
                GetComponent<Animator>().speed = 1f;
              
                moveSpeed = 2f;
                anim.SetFloat("RunSpeed", 0.33f);
                anim.SetBool("isRun", true);


            }

            else if (y >= 0.4f && y < 0.8f)
            {
                // The volume and the run effect change only while the Animator's base layer is in
                // the movement blend tree.
                if(anim.GetCurrentAnimatorStateInfo(0).IsName("MovementBlendTree"))
                {
                    SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume = 0.45f;
                }
                
                moveSpeed = 3f;
                anim.SetFloat("RunSpeed", 0.66f);
                anim.SetBool("isRun", true);
            }

            else
            {
				if(anim.GetCurrentAnimatorStateInfo(0).IsName("MovementBlendTree"))
				{
					runningEffectController.playRunEffect ();
                    SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume = 0.45f;
                }
				GameObject.FindWithTag ("Player").GetComponent<Animator> ().speed = 1f;
                
                moveSpeed = 5f;
                anim.SetFloat("RunSpeed", 1f);
                anim.SetBool("isRun", true);


            }

        }

        else if (y < 0)
        {
            // Backward input also cancels a pending orbit; RunSpeed receives the negative y
            // directly, and speed is fixed at 2.
            CancelInvoke("startRotaion");
            
            anim.SetFloat("RunSpeed", y);
            anim.SetBool("isRun", true);
            moveSpeed = 2.0f;
            runningEffectController.stopRunEffect();
            SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume = 0.45f;

        }
        else if (y == 0)
        
        {
           
            anim.SetFloat("RunSpeed", y);
            anim.SetBool("isRun", false);
            moveSpeed = 0.0f;
            
            SingeltonBase<SoundManager>.Instance.stopRunSound();

            // Idle frames schedule startRotaion 10 seconds ahead until it has fired; after that,
            // each idle frame advances the orbit.
            if (!isRotationStart)
                Invoke("startRotaion", 10f);
            else
                RotateCamera();
        }
        
		 

        // The move is recomputed with the moveSpeed set by this frame's band.
        moveDirection = new Vector3(0, 0, y);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= moveSpeed;
		moveDirection.y -= Gravity * Time.deltaTime;
	  
	   
		// With the controller disabled, the player stays in place this frame, while animation and
		// sound still update.
		if (controller.enabled)
			   controller.Move(moveDirection * Time.deltaTime);

        if (!anim.GetBool("isAttack"))
        {
            // With input beyond the dead zone the player turns and y is kept within 0 to 1.4.
            if (y > 0.01f || y < -0.01f)
            {

                // Turning scales with x, so full sideways input turns 65 degrees per second, but
                // only while there is forward or backward input.
                transform.Rotate(0, x * turnSpeed * Time.deltaTime, 0);
                transform.position = new Vector3(transform.position.x, Mathf.Clamp(transform.position.y, 0, 1.4f), transform.position.z);

            }
        }
        else
        {
            // While attacking, the player cannot turn and the running effect is stopped.
            runningEffectController.stopRunEffect();
        }

       

		   
    }
	
   


    public  void Attack()
    {
        // A dead player cannot attack; otherwise the detector is told to kill and the attack
        // animation starts.
        if (!playerHealth.getDeathStatus())
        {
            Dectect.KillIt = true;
            anim.SetBool("isAttack", true);
        }
    }

    public void GetHit(int damage, int hitTrigger)
    {
        playerHealth.reduceHealth(damage);
        HitAnimation();
    }

    public void HitAnimation()
    {                     
        playerAnimation.GetHitAnimation();         

    }

    void restartGamePlay()
    {
        Application.LoadLevel("mountain_lion");
    }
    void setJoystickPopupFalse()
    {
        TutorialPopup.SetActive(false);

    }
    void setGrabPopupFalse()
    {
        GrabPopup.SetActive(false);
    }

	protected void startRotaion()
	{
		isRotationStart = true;
	}
	void RotateCamera()
	{
		// The orbit pauses during the CAMERAROTATION game state and in boss fight levels; it turns
		// at 20 degrees per second, so from 0 it reaches 180 in 9 seconds and stays there.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.CAMERAROTATION && !Constants.currentLevelType.Equals(Constants.LevelType.BOSS_FIGHT)) 
		{
			if (sfn.RotationY < 180) 
			{
				sfn.RotationY += Time.deltaTime * 20;
			}
			else if( sfn.RotationY >= 180)
			{
				sfn.RotationY = 180;
			}
		}
	}

	protected void ResetRotation()
	{
		// Eases back at 100 degrees per second, so 180 takes 1.8 seconds; it may step just below 0
		// for one frame before the next call snaps it to 0.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.CAMERAROTATION) 
		{
			isRotationStart = false;

			if (sfn.RotationY > 0) 
			{
				sfn.RotationY -= Time.deltaTime * 100;
			} 
			else if (sfn.RotationY <= 0) 
			{
				sfn.RotationY = 0;
			}
		}
	}

	/// <summary>
	/// Snaps the camera behind the player at once and clears the orbit flag, without the game state
	/// check that ResetRotation uses.
	/// </summary>
	protected void ForceResetRotation()
	{
		isRotationStart = false;
	
		sfn.RotationY = 0;
	}
}
