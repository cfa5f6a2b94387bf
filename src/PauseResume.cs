/*
 * Controls the in-level pause state by swapping the HUD between a dimmed, non-interactive state
 * and its normal state, and by switching the Radar component on and off. pauseGame and resumeGame
 * set the shared flags HornAlert.gamePaused and Variables.isPaused, which other scripts read.
 * Fades pass ignoreTimeScale, so they still run when Freeze has set Time.timeScale to zero.
 * pauseGame and resumeGame leave Time.timeScale alone; Freeze and UnFreeze are separate public
 * entry points.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseResume : MonoBehaviour
{
	[SerializeField]
	private GameObject btn_pause;
	[SerializeField]
	private GameObject btn_attack;
	[SerializeField]
	private GameObject btn_special_attack;
	[SerializeField]
	private GameObject btn_secondary_attack;
	[SerializeField]
	private GameObject btn_Jump;
	[SerializeField]
	private GameObject btn_Grab;
	[SerializeField]
	private GameObject lbl_PreyCount;
	[SerializeField]
	private GameObject txt_PreyCount;
	[SerializeField]
	private GameObject bar_PlayerHealth;
	[SerializeField]
	private GameObject bar_PlayerHealthFill;
	[SerializeField]
	private GameObject joyStick;
	[SerializeField]
	private GameObject joyStickTutorialCallout;
	[SerializeField]
	private GameObject attackTutorialCallout;
	[SerializeField]
	private GameObject radarTutorialCallout;
	[SerializeField]
	private GameObject JumpTutorialCallout;
	[SerializeField]
	private GameObject GrabTutorialCallout;
	/// <summary>
	/// Zero makes the pause fade instant, so the HUD is gone on the same frame.
	/// </summary>
	float fadingTime;
	/// <summary>
	/// Resume fades the HUD back in over half a second of real time.
	/// </summary>
	float unFadingTime;

    void Awake()
    {
		fadingTime = 0;
		unFadingTime = 0.5f;

		// Every Radar starts disabled when the level loads.
		FindObjectOfType<Radar>().enabled = false;

		// Invoke counts scaled time, so a Freeze within the first three seconds puts off the Radar
		// coming back on.
		Invoke ("EnableRadar", 3f);
    }

	void EnableRadar()
	{
		FindObjectOfType<Radar>().enabled = true;
	}

	public void Freeze()
    {
		Time.timeScale = 0f;
	}

	public void UnFreeze()
    {
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Buttons, prey count and health bar stay active, made invisible and non-interactive through
	/// HideHudOnPause. The joystick and tutorial callouts are deactivated outright.
	/// </summary>
	public void pauseGame()
    {
        HornAlert.gamePaused = true;

		// hide all
		if (btn_pause)
			HideHudOnPause(btn_pause, fadingTime);

		if (btn_attack)
			HideHudOnPause(btn_attack, fadingTime);

		if (btn_secondary_attack)
			HideHudOnPause(btn_secondary_attack, fadingTime);

		if (btn_Jump)
			HideHudOnPause(btn_Jump, fadingTime);

		if (btn_Grab)
			HideHudOnPause(btn_Grab, fadingTime);

		if (lbl_PreyCount)
			HideHudOnPause(lbl_PreyCount, fadingTime);

		if (txt_PreyCount)
			HideHudOnPause(txt_PreyCount, fadingTime);

		if (bar_PlayerHealth)
			HideHudOnPause(bar_PlayerHealth, fadingTime);

		if (bar_PlayerHealthFill)
			HideHudOnPause(bar_PlayerHealthFill, fadingTime);

		// The joystick is deactivated rather than faded, so it stops taking touch input while
		// paused.
		if (joyStick)
			HideGameObject (joyStick);

		if (joyStickTutorialCallout)
			HideGameObject (joyStickTutorialCallout);

		if (attackTutorialCallout)
			HideGameObject (attackTutorialCallout);

		if (radarTutorialCallout)
			HideGameObject (radarTutorialCallout);

		if (JumpTutorialCallout)
			HideGameObject (JumpTutorialCallout);

		if (GrabTutorialCallout)
			HideGameObject (GrabTutorialCallout);

		// Only a Radar on the main camera is toggled here, unlike Awake, which finds any Radar in
		// the scene.
		if (Camera.main.GetComponent<Radar>())
			Camera.main.GetComponent<Radar>().enabled = false;

		// Set last, so listeners see the pause only after the HUD has been hidden.
		Variables.isPaused = true;
	}

	public void resumeGame()
    {
        HornAlert.gamePaused = false;

        // show all
        if (btn_pause)
			ShowHudOnResume(btn_pause, unFadingTime);

		if (btn_attack)
			ShowHudOnResume(btn_attack, unFadingTime);

		if (btn_secondary_attack)
			ShowHudOnResume(btn_secondary_attack, unFadingTime);

		if (btn_Jump)
			ShowHudOnResume(btn_Jump, unFadingTime);

		if (btn_Grab)
			ShowHudOnResume(btn_Grab, unFadingTime);

		if (lbl_PreyCount)
			ShowHudOnResume(lbl_PreyCount, unFadingTime);

		if (txt_PreyCount)
			ShowHudOnResume(txt_PreyCount, unFadingTime);

		if (bar_PlayerHealth)
			ShowHudOnResume(bar_PlayerHealth, unFadingTime);

		if (bar_PlayerHealthFill)
			ShowHudOnResume(bar_PlayerHealthFill, unFadingTime);

        // Reactivating undoes the SetActive(false) from pauseGame.
        if (joyStick)
            ShowGameObject(joyStick);

        // The joystick hint comes back only while the player has not yet moved. The other callouts
        // return whether or not they were showing before the pause.
        if (joyStickTutorialCallout && !Variables.hasPlayerMoved)
        {
            ShowGameObject(joyStickTutorialCallout);
        }
        if (attackTutorialCallout)
        {
            ShowGameObject(attackTutorialCallout);
        }
		if (radarTutorialCallout)
				ShowGameObject(radarTutorialCallout);

		if (JumpTutorialCallout)
				ShowGameObject(JumpTutorialCallout);

		if (GrabTutorialCallout)
        {
			ShowGameObject(GrabTutorialCallout);
        }

		if (Camera.main.GetComponent<Radar>())
        {
			Camera.main.GetComponent<Radar>().enabled = true;
        }

		Variables.isPaused = false;
	}

    #region Private Methods

    void ShowGameObject(GameObject go)
    {
		go.SetActive(true);
	}

	void HideGameObject(GameObject go)
	{
		go.SetActive(false);
	}

	/// <summary>
	/// Each of Image, Text and Button is handled only if present on the object, so a label without
	/// a Button or a bar without Text is fine.
	/// </summary>
	void HideHudOnPause(GameObject hudButton, float time)
	{
        // CrossFadeAlpha changes only the rendered alpha, so the object stays active and its
        // layout is unchanged.
        if (hudButton.GetComponent<Image>())
            hudButton.GetComponent<Image>().CrossFadeAlpha(0, time, ignoreTimeScale: true);

        if (hudButton.GetComponent<Text>())
            hudButton.GetComponent<Text>().CrossFadeAlpha(0, time, ignoreTimeScale: true);

		if (hudButton.GetComponent<Button>())
			hudButton.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Mirrors HideHudOnPause and fades alpha back to 1. The fade runs on real time, so it
	/// completes even if the game is still frozen.
	/// </summary>
	void ShowHudOnResume(GameObject hudButton, float time)
	{
        if (hudButton.GetComponent<Image>())
            hudButton.GetComponent<Image>().CrossFadeAlpha(1, time, ignoreTimeScale: true);

        if (hudButton.GetComponent<Text>())
            hudButton.GetComponent<Text>().CrossFadeAlpha(1, time, ignoreTimeScale: true);

		if (hudButton.GetComponent<Button>())
			hudButton.GetComponent<Button>().interactable = true;
	}

	#endregion
}
