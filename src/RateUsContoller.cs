/*
 * Handles a star rating button. BtnOnClick shows filled stars and hides empty ones up to the digit
 * that ends the object's name. RateUs then runs half a second later to open the store page, mark
 * the rating done, destroy the popup and complete the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class RateUsContoller : MonoBehaviour {
	GameObject filledStarsPanel;
	GameObject emptyStarsPanel;
	// Use this for initialization
	void Start() {
		filledStarsPanel = GameObject.Find("FilledStars");
		emptyStarsPanel=GameObject.Find("EmptyStars");
	}
	public void  BtnOnClick()
	{
		string name =gameObject.name;
		// A name ending in '4' shows filled Image1 to Image4 and hides the same four empty images.
		// For a non-digit ending, GetNumericValue returns -1, so nothing changes.
		int lastChar = (int)(Char.GetNumericValue(name[name.Length-1]));
		for(int i=1;i<=lastChar;i++)
		{
			string imageName="Image"+i.ToString();
			filledStarsPanel.transform.FindChild(imageName).gameObject.SetActive(true);
		}
		for(int i=1;i<=lastChar;i++)
		{
			string imageName="Image"+i.ToString();
			emptyStarsPanel.transform.FindChild(imageName).gameObject.SetActive(false);
		}
		Invoke ("RateUs", 0.5f);
		Variables.neverRateUs = true;
	}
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
		
		UserPrefs.isRatesUS=true;
		Destroy (GameObject.FindWithTag ("RateUs"));
		// Unlike the listener's RateUs, this plays the click sound and neither restores sound or
		// music nor saves the preferences.
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELCOMPLETE);
	}
	void sendRateUsCall()
	{
		Debug.Log ("sendRateUsCall");
		Application.OpenURL ("market://details?id=com.brilaro.city.heroes.aliens.war");
	}
}
