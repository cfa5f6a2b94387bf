/*
 * Applies one glasses choice to every menu cat. Start caches the cats, which are the first
 * totalCats children of the MenuMermaids object, and the back button's SelectionMenuHandler.
 * onToggleClicked then writes the choice into each cat's data, swaps the shown glasses, refreshes
 * the buy labels and saves.
 */
using UnityEngine;

public class GlassesToggleController : MonoBehaviour {

    // Use this for initialization
    GameObject[] cats;
    int preGlasses = -1;
    SelectionMenuHandler handler;
	void Start ()
    {
        GameObject mermaids = GameObject.Find("MenuMermaids");
        cats = new GameObject[Variables.totalCats];
        handler = GameObject.Find("btn_Back").GetComponent<SelectionMenuHandler>();
        for(int i = 0;i < Variables.totalCats;i++)
        {
            cats[i] = mermaids.transform.GetChild(i).gameObject;
            preGlasses = UserPrefs.catData[i].currGlasses;
        }

        handler.updateRope();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void onToggleClicked(int currGlasses)
    {
        // This is read before the loop overwrites currGlasses, so hideGlasses gets the old style;
        // for example, switching from 2 to 4 hides style 2.
        preGlasses = UserPrefs.catData[UserPrefs.playerID].currGlasses;

        // Applies to every cat, and the choice is then saved.
        for (int i = 0;i < Variables.totalCats;i++)
        {
            UserPrefs.catData[i].currGlasses = currGlasses;
            cats[i].GetComponent<CuteCatOutfitController>().hideGlasses(preGlasses);
            cats[i].GetComponent<CuteCatOutfitController>().showGlasses(i);
        }
        handler.UpdateBuyLabels();
        if(!Variables.isGlassesOn)
            Variables.isGlassesOn = true;

        UserPrefs.Save();
    }
}
