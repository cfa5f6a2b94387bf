/*
 * Drives the rate-us popup's buttons. Start pauses the game and turns off the main camera's Radar.
 * BtnOnClick branches on the clicked object's name: Never, Later and Cancel close the popup and
 * set the GameManager to level complete straight away. Review and the star buttons save isRatesUS
 * and call RateUs half a second later, and the star buttons also switch on the panel's toggles up
 * to the digit that ends their name.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelRateUsListener : MonoBehaviour {
	GameObject starsPanel;
	// Use this for initialization
	void Start () {
		starsPanel = GameObject.FindWithTag ("StarsPanel");
		// Only the object named btn_Never enables the submenu background, while every instance
		// pauses the game and disables Radar below.
		if (gameObject.name.Equals ("btn_Never")) {
			SingeltonBase<SubMenuManager>.Instance.EnableBackground ();
				}

				GameObject.FindWithTag ("Manager").GetComponent<PauseResume> ().pauseGame ();
				Camera.main.GetComponent<Radar> ().enabled = false;
		}
		
	public void  BtnOnClick()
		{
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		if (name.Equals ("btn_Never")) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("RateUS:Never");
			Destroy (GameObject.FindWithTag ("RateUs"));
						// Never sets both the session flag and the saved preference, while Later
						// and Cancel record neither.
						Variables.neverRateUs = true;
						UserPrefs.isRatesUS = true;
						UserPrefs.Save();
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
				} else if (name.Equals ("btn_Later")) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("RateUS:Later");
						
			Destroy (GameObject.FindWithTag ("RateUs"));
			if(UserPrefs.isSound)
			{
				SingeltonBase<SoundManager>.Instance.UnMuteSound();
			}
			if(UserPrefs.isMusic)
			{
				SingeltonBase<SoundManager>.Instance.UnMuteMusic();
			}
			// Never, Later and Cancel end the level without opening the store. Only Later restores sound
			// and music from the preferences.
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
			
		} else if (name.Equals ("btn_Cancel")) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("RateUS:Cancel");
			
						Destroy (GameObject.FindWithTag ("RateUs"));
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
				} else if (name.Equals ("btn_Review")) {
			// Invoke finds RateUs by its name string, so renaming that method would break this
			// call without a compile error. isRatesUS is saved now, before the delayed call runs.
			Invoke ("RateUs", 0.5f);
			UserPrefs.isRatesUS=true;
			UserPrefs.Save();
		} else {
			string name =gameObject.name;
			// A name ending in '3' gives 3, so toggles Image1 to Image3 are turned on. For a last
			// character that is not a digit, GetNumericValue returns -1 and the loop sets no
			// toggles.
			int lastChar = (int)(char.GetNumericValue(name[name.Length-1]));
			for(int i=1;i<=lastChar;i++)
			{
				string imageName="Image"+i.ToString();
				starsPanel.transform.FindChild(imageName).gameObject.GetComponent<Toggle>().isOn =true;
			}
			Invoke ("RateUs", 0.5f);
			UserPrefs.isRatesUS=true;
			UserPrefs.Save();
		}
				}
		/// <summary>
		/// Logs the rate event, opens the store link chosen by isAmazonBuild, restores sound and
		/// music per the preferences, then completes the level and destroys the popup.
		/// </summary>
		void RateUs()
		{
		SingeltonBase<GAManager>.Instance.LogDesignEvent ("RateUS:Rate");
		
			if(UserPrefs.isAmazonBuild)
			{
				Application.OpenURL("amzn://apps/android?p=com.brilaro.city.heroes.aliens.war");
			}
			else
			{
				Application.OpenURL("market://details?id=com.brilaro.city.heroes.aliens.war");
			}
		if(UserPrefs.isSound)
		{
			SingeltonBase<SoundManager>.Instance.UnMuteSound();
		}
		if(UserPrefs.isMusic)
		{
			SingeltonBase<SoundManager>.Instance.UnMuteMusic();
		}
			UserPrefs.isRatesUS=true;
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELCOMPLETIONSOUND,GameManager.GameState.LEVELCOMPLETE);
			Destroy (GameObject.FindWithTag ("RateUs"));
		}
		void sendRateUsCall()
		{
			Debug.Log ("sendRateUsCall");
			Application.OpenURL ("market://details?id=com.brilaro.city.heroes.aliens.war");
	}
}
