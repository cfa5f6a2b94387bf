/*
 * Creates the default cat list on Awake when UserPrefs has none: totalCats entries numbered from
 * 0, with cat 0 set as unlocked.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitializeMermaidData : MonoBehaviour {
	void Awake()
	{
		if(UserPrefs.catData==null)
		{
			InitailizeCats ();
		}
		
	}
	void InitailizeCats ()
	{
		UserPrefs.catData = new  List<Cat> ();
		for (int i=0; i<Variables.totalCats; i++) {
			Cat cat = new Cat ();
			cat.catNo = i;
			if (i == 0) {
				cat.catUnlocked =true;
			}
			UserPrefs.catData.Add (cat);
			
		}
	}
	

}
