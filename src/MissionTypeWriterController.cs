/*
 * Shows the current level's mission text one character at a time, then removes itself. Start logs
 * a progression-start event and picks the description indexed by the zero-based
 * UserPrefs.currentLevel. It then runs the TypeWriter coroutine. Both that coroutine and
 * onBtnClick destroy the object, so a click skips the rest of the animation and the hold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MissionTypeWriterController : MonoBehaviour {
	[SerializeField]
	Text   levelPrintText;
	/// <summary>
	/// Read directly at index UserPrefs.currentLevel, so entry 0 belongs to level 1, and a level
	/// index at or past the array length throws in Start. Each "\n\n" pushes the kill count two
	/// lines down in the label.
	/// </summary>
	string[] LEVEL_DESCRIPTION=new string[]{
		"Kill an Alien and save the civilians.",
		
		
		" Aliens have attacked the city, Kill 2 of them.",
		" Kill 3 Aliens. Be safe from their laser attacks.",
		" Save humans by killing \n\n 2 Aliens.",
		" Be a hero and kill 3 Aliens attacking humans.",
		" Kill the Boss to save the city.",
		" Save the captured humans by killing \n\n 5 Aliens.",
		" Clear the area by killing \n\n 5 Aliens.",
		" Save humans by killing \n\n 5 Aliens.",
		" Clear the area by killing \n\n 6 Aliens.",
		" Clear the area by killing \n\n 6 Aliens.",
		" Kill the Boss to save humans.",
		" Clear the area by killing \n\n 8 Aliens.",
		" Save humans by killing \n\n 7 Aliens.",
		" Clear the area by killing \n\n 8 Aliens.",
		" Save humans by killing \n\n 7 Aliens.",
		" Clear the area by killing \n\n 9 Aliens.",
		" Kill the Boss to clear the area.",
		" Clear the area by killing \n\n 10 Aliens.",
		" Save humans by killing\n\n 8 Aliens.",
		" Clear the area by killing \n\n 12 Aliens.",
		" Save humans by killing \n\n 10 Aliens.",
		" Clear the area by killing \n\n 16 Aliens.",
		" Kill the Boss and save humanity.",
		" Clear the area by killing \n\n 16 Aliens.",
		" Save humans by killing\n\n 10 Aliens.",
		" Clear the area by killing \n\n 17 Aliens.",
		" Save humans by killing \n\n 11 Aliens.",
		" Clear the area by killing \n\n 18 Aliens.",
		" Kill the Boss to save humans.",
		" Clear the area by killing \n\n 19 Aliens.",
		" Save humans by killing \n\n 12 Aliens.",
		" Clear the area by killing \n\n 20 Aliens.",
		" Save humans by killing \n\n 13 Aliens.",
		" Clear the area by killing \n\n 21 Aliens.",
		" Kill 2 Bosses to clear the area.",
		" Save humans by killing \n\n 14 Aliens.",
		" Clear the area by killing \n\n 22 Aliens.",
		" Save humans by killing \n\n 15 Aliens.",
		" Clear the area by killing \n\n 23 Aliens.",
		" Save humans by killing \n\n 15 Aliens.",
		" Kill 3 Bosses to clear the area.",
		" Save Humans by killing \n\n 17 Aliens",
		" Clear the area by killing \n\n 24 Aliens.",
		" Save humans by killing \n\n 18 Aliens.",
		" Clear the area by killing \n\n 25 Aliens.",
		" Save humans by killing \n\n 19 Aliens.",
		" Save the planet by killing \n\n 4 Bosses.",
	};
	// Use this for initialization
	void Start () {
		// Adding 1 turns the zero-based index into the level number sent to analytics, so index 0
		// is logged as "1".
		SingeltonBase<GAManager>.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start,"MonsterAttack","MonsterAttack",(UserPrefs.currentLevel+1).ToString(),0);
		string  levelText=LEVEL_DESCRIPTION[UserPrefs.currentLevel];
		StartCoroutine (TypeWriter(levelText));
	}
	
	IEnumerator TypeWriter(string stringlevelText)
	{
		int index=0;
		string temp_Text=string.Empty;
		while(index<stringlevelText.Length)
		{
			// Appends one character per step and rewrites the whole label. A 40-character
			// description takes about 2 s (40 × 0.05 s) before the 2 s hold.
			temp_Text=temp_Text+stringlevelText[index++];
			levelPrintText.text=temp_Text;
			yield return new WaitForSeconds(0.05f);
		}	
		yield return new WaitForSeconds(2.0f);
		// Destroying the object also stops this coroutine, so nothing runs after it.
		Destroy(gameObject);
	}
	public void onBtnClick()
	{
		Destroy (gameObject);
	}
}
