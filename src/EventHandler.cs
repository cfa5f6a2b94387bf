/*
 * Drives the gameplay HUD and routes player input: virtual buttons set Animator parameters and
 * spawn effects on the object tagged Player, while static flags in Variables (isAttack, health-bar
 * visibility, points) coordinate with other scripts. Awake resets level flags and audio. Start
 * caches the player, the sprite references and the NPCDetectorCougarEdition detector, then
 * schedules delayed UI setup with Invoke. LateUpdate refills the special-attack bar and auto-hides
 * the player health bar. A quest timer started by setChallengeTimer ticks once a second through
 * InvokeRepeating, and CancelInvoke in the stop paths clears it along with every other pending
 * Invoke on this component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EventHandler : MonoBehaviour {
	
	//gameObjects
	GameObject player;
	
	/// <summary>
	/// Shows Variables.points; each update flashes it red and then fades it back to yellow.
	/// </summary>
	public Text preyCountLabel;
	
	/// <summary>
	/// True only after the latest GrabObject call found a grabbable collider in range.
	/// </summary>
	bool insidegrab;
	float attackTimeStamp;
	float attackInterval;

	public CanvasGroup playerHealthPanel;
	public Image playerHealthBar;
	float updatedPlayerHealth;
	/// <summary>
	/// The player bar hides once Time.time passes playerHitTimeStamp plus this value, which Start
	/// sets to 10 seconds.
	/// </summary>
	float playerHealthDisplayDuration;
	float playerHitTimeStamp;
	
	public CanvasGroup enemyHealthPanel;
	public Image enemyHealthBar;

	public CanvasGroup humanHealthPanel;
	public Image humanHealthBar;
	
	float healthBarDecreaseFactor;
	float healthBarIncreaseFactor;
	
	public Image bloodyScreen;
	public Text timeText;
	
	public GameObject LoadingImage;
	public Sprite LevelTypeHuman;
	public Sprite LevelTypeAnimal;
	public GameObject GrabCallOut;
	public GameObject Jump;
	public GameObject Grab;
	public GameObject Fireball;
	public GameObject Rockrain;
	public GameObject point_FireGirl;
	public GameObject Lightning;
	/// <summary>
	/// Indexed by UserPrefs.playerID (0, 1 or 2); Awake needs at least three entries and activates
	/// only the entry for the selected character.
	/// </summary>
	public GameObject[] PlayerAttackbuttons; 
	/// <summary>
	/// Special-attack charge from 0 to 1: StompAttack empties it, LateUpdate refills it, and the
	/// character's button is re-enabled once it is full.
	/// </summary>
	public Image speical_attack_bar;
	
	private ReferenceScript spriteReferences;
	private int adsStatus=0;

	public NPCDetectorCougarEdition NPCDetectByCougar;

	private Animator playerAnimator;

	private void Awake(){
		for (int i = 0; i<3; i++){
			if(UserPrefs.playerID ==i){
				PlayerAttackbuttons[i].SetActive(true);
			}else{
				PlayerAttackbuttons[i].SetActive(false);
			}
		}
		
		
		// These flags are static, so they keep their values across scene loads unless they are
		// reset here.
		Variables.isAttack = false;
		Variables.isLevelFail = false;
		Variables.isLevelComplete = false;
		Variables.hasPlayerMoved = false;
		if(UserPrefs.isSound){
			SingeltonBase<SoundManager>.Instance.UnMuteSound();
		}else{
			SingeltonBase<SoundManager>.Instance.MuteSound();
		}
		if(UserPrefs.isMusic){
			SingeltonBase<SoundManager>.Instance.UnMuteMusic();
		}else{
			SingeltonBase<SoundManager>.Instance.MuteMusic();
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		// The loading overlay stays up until DisbaleAfter2Sec hides it two seconds after Start.
		LoadingImage.SetActive(true);
		if(UserPrefs.currentLevel>1){
		}
	}
	
	void Start(){
		NPCDetectByCougar=FindObjectOfType<NPCDetectorCougarEdition>();
		insidegrab=false;
		SingeltonBase<SoundManager>.Instance.setGameLevelSounds(GameManager.SoundState.GAMEPLAYSOUND);
    	player = GameObject.FindWithTag("Player");
		// Reuses an existing Referrer object, or instantiates one from Resources when none is
		// tagged in the scene.
		if(GameObject.FindWithTag("Referrer")==null){
			GameObject referrer = (GameObject) Instantiate(Resources.Load("Referrer"));
			spriteReferences = referrer.GetComponent<ReferenceScript>();
		}else{
			spriteReferences = GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();
		}
		
		attackInterval = 0.8f;
		attackTimeStamp = Time.time;
		
		playerHealthDisplayDuration = 10f;
		playerHitTimeStamp = Time.time;
		Variables.isPlayerHealthBarShowing = false;
		Variables.isEnemyHealthBarShowing = false;
		
		healthBarDecreaseFactor = 0.01f;
		healthBarIncreaseFactor = 0.3f;
		
		playerAnimator = player.GetComponent<Animator>();
		setPreyCount();
		// Loading overlay and radar change after 2 seconds; health panel visibility is decided
		// after 1 second.
		Invoke("DisbaleAfter2Sec",2);
		
		Invoke("EnemyHealthBarDecider",1);
		Invoke("HumanHealthBarDecider",1);
	}

	void EnemyHealthBarDecider(){
		// The enemy panel is hidden for ALIEN_KILLING and HUMAN_DEFENDING levels and shown for
		// every other level type.
		if (Constants.currentLevelType.Equals(Constants.LevelType.ALIEN_KILLING) || Constants.currentLevelType.Equals(Constants.LevelType.HUMAN_DEFENDING)){
			enemyHealthPanel.alpha = 0;
		}else{
			enemyHealthPanel.alpha = 1;
		}
	}
	void HumanHealthBarDecider(){
		humanHealthPanel.alpha = 0;
	}
	
	bool isRepeatAttack;
	
	private void LateUpdate(){
		if(isRepeatAttack){
			attackTimeStamp =Time.time;
			player.GetComponent<PlayerController>().MeleeAttack();
		}
		// Rises 0.2 per second, so a bar emptied by a stomp is full again, and its button
		// interactable, after about 5 seconds.
		if(speical_attack_bar.fillAmount < 1){
			speical_attack_bar.fillAmount += Time.deltaTime * 0.2f;
		}else{
			PlayerAttackbuttons[UserPrefs.playerID].GetComponent<Button>().interactable = true;
		}
		// Hides the bar 10 seconds after the last recorded hit; setPlayerHitTimeStamp pushes this
		// deadline back.
		if(Variables.isPlayerHealthBarShowing && Time.time > playerHealthDisplayDuration+playerHitTimeStamp){
			playerHitTimeStamp = Time.time;
			hidePlayerHealthBar();
		}
		
		
	}
	
	
	
	//functions
	
	public void setPreyCount(){		
		// Points never show below zero; reaching zero stops the run animation and calls
		// LevelComplete on the main camera's GameOverManager.
		if(Variables.points<0){
			Variables.points=0;
		}
		preyCountLabel.text = Variables.points.ToString();
		ChangeCounterColor();
		// Red now, back to yellow 0.25 seconds later through ResetCounterColor.
		Invoke("ResetCounterColor",0.25f);
		if(Variables.points<=0){
			playerAnimator.SetBool("isRun",false);
			playerAnimator.SetFloat("RunSpeed",0f);
			Camera.main.GetComponent<GameOverManager>().LevelComplete();
		}
	}

	void ChangeCounterColor() {
		preyCountLabel.CrossFadeColor(Color.red, 0.25f, true, true);		
	}

	void ResetCounterColor() {
		preyCountLabel.CrossFadeColor(Color.yellow, 0.25f, true, true);	
	}

	//Attack Virtual Buttton
	public void SimpleAttack(){
		// Ignored while Variables.isAttack is set, for example after a successful GrabObject until
		// ResetAttack clears it.
		if(!Variables.isAttack){
			playerAnimator.SetBool("isAttack",true);
			playerAnimator.SetBool("isRun",false);
			// The int overload of Random.Range excludes its upper bound, so index is 0 or 1: 0
			// gives AttackFactor -0.33 (0 for character 2), and 1 gives -1.
			int index = Random.Range(0, 2);
			float hitfactor;
			if (index == 0f){
				if(UserPrefs.playerID == 2){
					hitfactor=0f;
				}else{
					hitfactor = -0.33f;
				}
			}else{
				hitfactor = -1f;
			}
			playerAnimator.SetFloat("AttackFactor",hitfactor);
		}
	}
	//Stomp Virtual Button
	public void StompAttack(){
		if(!Variables.isAttack){
			// Uses up the whole charge and disables this character's button until LateUpdate
			// refills the bar.
			speical_attack_bar.fillAmount=0;
			PlayerAttackbuttons[UserPrefs.playerID].GetComponent<Button>().interactable = false;
			playerAnimator.SetBool("isAttack",true);
			playerAnimator.SetBool("isRun",false);
			// Index 0 gives 0.33 and index 1 gives 1; only the 0.33 case spawns an area effect for
			// characters 0 and 1.
			int index = Random.Range(0, 2);
			float hitfactor;
			if (index == 0f){
				hitfactor = 0.33f;
			}else{
				hitfactor = 1f;
			}
			if(UserPrefs.playerID == 0 && hitfactor==0.33f){
				// The effect appears 15 units above the player, and AttackTarget applies a STOMP
				// hit through the detector 0.7 seconds later.
				Vector3 HitPos= new Vector3(player.transform.position.x,player.transform.position.y+15f,player.transform.position.z);
				Instantiate(Lightning,HitPos,Lightning.transform.rotation);
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.THUNDERSOUND);
				Invoke ("AttackTarget",0.7f);
			}
			if(UserPrefs.playerID == 1 && hitfactor==0.33f){
				Vector3 HitPos= new Vector3(player.transform.position.x,player.transform.position.y+15f,player.transform.position.z);
				Instantiate(Rockrain,HitPos,Rockrain.transform.rotation);
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.FALLING_ROCK_SOUND);
				Invoke ("AttackTarget",0.7f);
			}
			// Character 2 always uses factor 1 and launches a fireball after 1.2 seconds instead.
			if(UserPrefs.playerID==2){
				hitfactor=1;
				Invoke("InstantiateFireBall",1.2f);
			}
			
			playerAnimator.SetFloat("AttackFactor",hitfactor);
			
		}
	}
	
	private void AttackTarget(){
		NPCDetectByCougar.AttackTarget(Constants.AttackType.STOMP);
	}
	
	private void InstantiateFireBall(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYER_FIREBALL);
		// The fireball spawns at the player's child named point with that child's rotation; if no
		// such child exists, this line throws.
		Transform projectPoint= player.transform.Find("point");
		Instantiate(Fireball,projectPoint.position,projectPoint.rotation);
	}
	
	public void GrabObject(){
		insidegrab=false;
		if(!Variables.isAttack){
			// Checks a 2-unit sphere around the detector; the first Human, Enemy or TrafficCar
			// collider starts the roar and sets Variables.isAttack, which blocks the other attack
			// buttons.
			Collider[] hitColliders = Physics.OverlapSphere(FindObjectOfType<NPCDetectorCougarEdition>().transform.position, 2f);
			foreach (Collider hitcolider in hitColliders)
			{
				if (hitcolider.CompareTag("Human") || hitcolider.CompareTag("Enemy") || hitcolider.CompareTag("TrafficCar")){
					insidegrab = true;
					Variables.isAttack = true;
					playerAnimator.SetBool("isRun",false);
					playerAnimator.SetBool("isRoar",true);
					break;
				}
			}
			if(!insidegrab){
				// When nothing is in reach, the grab callout is hidden after 1 second.
				Invoke("ResetGrabCallout",1f);
			}
		}
	}
	
	void ResetGrabCallout(){
		GrabCallOut.SetActive(false);
	}
	
	public void JumpPlayer(){
		player.GetComponent<PlayerController>().Jump();
	}
	
	void ResetAttack(){
		Variables.isAttack = false;
	}
	
	/// <summary>
	/// Clears the attack pose, restores running and clears PlayerController.isBusy so the player is
	/// free again.
	/// </summary>
	public void ResetMoveControl(){
		playerAnimator.SetBool("isAttack",false);
		playerAnimator.SetBool("isRun",true);
		player.GetComponent<PlayerController>().isBusy=false;
	}
	
	public void RefillHealth(){
		playerHealthBar.fillAmount=1;
	}

	void DisbaleAfter2Sec(){
		// Clears MenuManager's loading flag, hides the overlay and enables the Radar on the main
		// camera.
		MenuManager.loadingCalled=false;
		LoadingImage.SetActive(false);
		Camera.main.GetComponent<Radar>().enabled=true;
	}

	public void blinkBloodyScreen()
	{
			// Fades the overlay alpha from 0.75 toward 0 over about 2 seconds.
			StartCoroutine(fadeScreen(0.75f, 0f, 2.0f));	
	}
 
	IEnumerator fadeScreen(float startAlpha, float endAlpha, float duration){
		// time climbs from 0 to 1 at 1/duration per second; with duration 2 it gains 0.5 per
		// second, so the loop runs about 2 seconds.
		float speed = 1f / duration;
	 
		Color tempColor = bloodyScreen.color;
	 
		float time = 0;
		while (time < 1f) {
			tempColor.a = Mathf.Lerp(startAlpha, endAlpha, time);
			bloodyScreen.color = tempColor;
			yield return new WaitForFixedUpdate();
			time += Time.deltaTime * speed;
		}
	 
	}

	public void showPlayerHealthBar(){
		Variables.isPlayerHealthBarShowing = true;
		playerHealthPanel.alpha = 1;
	}
	
	public void hidePlayerHealthBar(){
		Variables.isPlayerHealthBarShowing =false;
		playerHealthPanel.alpha = 0;
	}
	
	public void setPlayerHealth(int currentHealth, int totalHealth){
		// Casting first avoids integer division: 30 of 100 gives 0.3, not 0. A total of 0 gives
		// infinity or NaN.
		updatedPlayerHealth =  (float)currentHealth/totalHealth;
	}
	
	public void setPlayerHitTimeStamp(){
		playerHitTimeStamp = Time.time;
	}

	public void showEnemyHealthBar(){
		Variables.isEnemyHealthBarShowing = true;
		enemyHealthPanel.alpha = 1;
	}
	
	public void hideEnemyHealthBar(){
		Variables.isEnemyHealthBarShowing = false;
		enemyHealthPanel.alpha = 0;
	}
	
	public void setEnemyHealth(int currentHealth, int totalHealth){
		enemyHealthBar.fillAmount = (float)currentHealth/totalHealth;
	}
	
	public void stopTimerOnFailure(){
		Variables.questSuccessful = false;
		// CancelInvoke with no arguments stops every pending Invoke on this component, including
		// the repeating decrementTimer.
		CancelInvoke();
		Instantiate(Resources.Load ("uGUIMenus/QuestPickPanel"));
	}

	public void StopTimerOnSuccess() {
		Variables.questSuccessful = true;
		// Cancelling before the next Invoke leaves LoadQuestComplete as the only scheduled call.
		CancelInvoke();
        SingeltonBase<GAManager>.Instance.LogDesignEvent ("GamePlay:LevelCompleteReward");
		Invoke("LoadQuestComplete", 2f);
	}
	
	void LoadQuestComplete(){
		GameObject questCompleteObject = (GameObject) Instantiate(Resources.Load("uGUIMenus/QuestComplete"));
		// Expects the prefab's second child to contain children named coins and gems, each with a
		// Text component on its first child.
		Transform lastStackRow = questCompleteObject.transform.GetChild(1);
		
        // Rewards come from tables indexed by area and then by challenge, in the same way as
        // CHALLENGE_TIMER.
        int scoreIncrement = Constants.CHALLENGE_SCORES[Variables.currentChallengeArea][Variables.selectedChallengeID];
        int coinIncrement = Constants.CHALLENGE_COINS[Variables.currentChallengeArea][Variables.selectedChallengeID];
		int gemIncrement = Constants.CHALLENGE_GEMS[Variables.currentChallengeArea][Variables.selectedChallengeID];
		
		Transform coinParent = lastStackRow.FindChild("coins");
		Transform gemParent = lastStackRow.FindChild("gems");
		
		coinParent.GetChild(0).gameObject.GetComponent<Text>().text = coinIncrement.ToString();
		gemParent.GetChild(0).gameObject.GetComponent<Text>().text = gemIncrement.ToString();
		
		// Totals are added and saved as soon as the panel is created.
		UserPrefs.totalScore += scoreIncrement;
		UserPrefs.totalCoins += coinIncrement;
		UserPrefs.totalGems += gemIncrement;
		UserPrefs.Save();
	}

	void decrementTimer(){
		// At zero the quest fails: every Invoke stops, the quest pick panel opens and a
		// level-failed event with the level number is logged.
		if(challengeTimer<=0){
			CancelInvoke();
			Variables.questSuccessful = false;
			Instantiate(Resources.Load("uGUIMenus/QuestPickPanel"));
			string folderType=string.Empty;
			if(Variables.currentChallengeArea == 0 || Variables.currentChallengeArea == 1 || Variables.currentChallengeArea == 2 || Variables.currentChallengeArea == 5 ){
				folderType="Indoor";
			}else{
				folderType="Outdoor";
			}
			SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelFailed"+UserPrefs.currentLevel);
			adsStatus+=1;
			if(adsStatus % 2== 0 && adsStatus!=0){
			}
		}else{
			// The tick still fires while paused but skips the decrement, so paused time is not
			// counted.
			if(!Variables.isPaused){
				challengeTimer--;
				UpdateTimerText();
			}
		}
	}
	
	public void setChallengeTimer(){
		// For example, a table value of 90 makes the immediate first tick show 1:29.
		challengeTimer = Constants.CHALLENGE_TIMER[Variables.currentChallengeArea][Variables.selectedChallengeID];
		challengeTimerTotal = challengeTimer;
		InvokeRepeating("decrementTimer",0.0f,1f);
	}
	
	public void OnAttackDown(){	//fired on button down
			
		player.GetComponent<PlayerController>().MeleeAttack();
		
		// Clears the detector's KillIt 1.042 seconds after the press.
		Invoke("DisbaleKillIt", 1.042f);
	}

    private void DisbaleKillIt() {
        FindObjectOfType<NPCDetectorCougarEdition>().KillIt=false;
    }

	public void OnAttackUp(){	//fired on button up
		isRepeatAttack=false; //disable auto attack
	}
	
	public void OnResetClick()
	{
		Application.LoadLevel ("mountain_lion");
	}
	
	public void OnPauseClick()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSEMENU);
		SingeltonBase<AdsManager>.Instance.DisplayAd();
	}

	public void OnCameraBtnClick()
	{
		int cameraControl=UserPrefs.currentCameraControl+1;
		// Cycles camera modes 1 to 8: 8 wraps to 1, and any stored value outside that range
		// restarts at 1.
		if(cameraControl>8 || cameraControl<1){
			cameraControl=1;
		}
		
		
		UserPrefs.currentCameraControl=cameraControl;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollowNew>().SetCameraAngle();
	}

	void ShowAd(){
	}
	
	private int challengeTimer;
	private int challengeTimerTotal;
	private void UpdateTimerText(){
		int timerTemp = challengeTimer;
		// For example, 125 seconds gives 2 and 5, shown as 2:05; seconds are zero-padded but
		// minutes are not.
		int mins = timerTemp/60;
		int secs = timerTemp%60;
		string minsStr = mins.ToString();
		string secStr = secs.ToString();
		if(secs<10){
			secStr = "0"+secs.ToString();
		}
		string timerString = minsStr+":"+secStr;
		timeText.text = timerString;
	}
	
	private void SetBtnImage() {
		string imageStr = string.Empty;
		string presssedImgStr = string.Empty;
		imageStr = "ride-on-whale-up";
		presssedImgStr = "ride-on-whale-p";
		
		Sprite btnImage = spriteReferences.GetSprite(imageStr);
		Sprite btnPressedImage = spriteReferences.GetSprite(presssedImgStr);
		SpriteState ss;
		ss = new SpriteState();
		ss.pressedSprite = btnPressedImage;
		
	} 
	
	

	/***
	 * sets the healthbar value
	 * 
	 */
	public void updateHealthBar(){
		// Adds 0.3 per call; Unity clamps Image.fillAmount to the range 0 to 1.
		playerHealthBar.fillAmount += healthBarIncreaseFactor; 
	}
	
	public void UpdateHealth (float currentHealth, float maxHealth) {
		float percent = currentHealth / maxHealth;
		// Only positive ratios are applied, so zero or negative health leaves the bar at its last
		// value.
		if(percent>0){
			playerHealthBar.fillAmount = percent;
		}
	}
	
	public void StopEverything(){
		CancelInvoke();
	}
	
	
	
	public void UpdateHealthEnemy (float currentHealth, float maxHealth) {
		float percent = currentHealth / maxHealth;
			enemyHealthBar.fillAmount = percent;
	}
	
	
	public void JumpAttack(){
		playerAnimator.SetBool("JumpAttack",true);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
		// KillIt stays open for only 0.1 seconds, until DisableKillIt clears it.
		NPCDetectByCougar.KillIt=true;
		Invoke("DisableKillIt",0.1f);
	}
	
	
	/*
	 * Normal Attack
	 */
	public void NormalAttack(){
		playerAnimator.SetBool("isAttack",true);
		NPCDetectByCougar.KillIt=true;
		Invoke("DisableKillIt",0.1f);
	}
	
	void DisableKillIt(){
		NPCDetectByCougar.KillIt = false;
	}
}
