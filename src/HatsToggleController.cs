/*
 * Applies a hat choice to all menu cats: Start gathers the cats from the children of MenuMermaids,
 * and each toggle click stores the hat in every cat's data, swaps the shown hat, refreshes the buy
 * labels and saves.
 */
using UnityEngine;

public class HatsToggleController : MonoBehaviour {
	GameObject[] cats;
	SelectionMenuHandler handler;
	int preHat=-1;

	// Use this for initialization
	void Start () {
		GameObject catContainer = GameObject.Find("MenuMermaids");
		cats = new GameObject[Variables.totalCats];
		handler = GameObject.Find("btn_Back") .GetComponent<SelectionMenuHandler>() ;
		for(int i=0; i< Variables.totalCats; i++)
		{
			cats[i] = catContainer.transform.GetChild(i).gameObject;
			preHat = UserPrefs.catData[i].currHat;
		}
		handler.updateRope();
	}
	
	// Update is called once per frame
	void Update () {
	

	}

	public void onToggleClicked (int currHat)
	{
		// Read before the loop overwrites currHat, so the hat that gets hidden is the one the
		// player's cat wore.
		preHat = UserPrefs.catData [UserPrefs.playerID].currHat;
		for (int i=0; i< Variables.totalCats; i++) {
		
			UserPrefs.catData [i].currHat = currHat;
			cats [i].GetComponent<CuteCatOutfitController> ().hideHat (preHat);
			cats [i].GetComponent<CuteCatOutfitController> ().showHat (i);
		}
		handler.UpdateBuyLabels ();
		if (!Variables.isHatOn) {
			Variables.isHatOn = true;
		}
		UserPrefs.Save ();
	}

}
