/*
 * Applies one hair choice to every menu cat and stores it in each cat's currShoes field. Start
 * caches the cat children of MenuMermaids and the back button's handler. onToggleClicked updates
 * the data, redraws the hair, refreshes the buy labels and saves.
 */
using UnityEngine;


public class HairToggleController : MonoBehaviour
{
    GameObject[] cats;
    int preHair;

    SelectionMenuHandler handler;
    public HairToggleController()
    {

    }
    // Use this for initialization
    void Start()
    {
        GameObject mermaids = GameObject.Find("MenuMermaids");
        cats = new GameObject[Variables.totalCats];
        handler = GameObject.Find("btn_Back").GetComponent<SelectionMenuHandler>();
        for (int i = 0; i < Variables.totalCats; i++)
        {
            cats[i] = mermaids.transform.GetChild(i).gameObject;
            preHair = UserPrefs.catData[i].currShoes;


        }

        handler.updateRope();


    }

    // Update is called once per frame
    void Update()
    {

    }
    public void onToggleClicked(int currHair)
    {
        // Captures the current player's value before the loop overwrites it; only hair is redrawn
        // here, and nothing is hidden first.
        preHair = UserPrefs.catData[UserPrefs.playerID].currShoes;

        // Sets the same hair on every cat and saves it.
        for (int i = 0; i < Variables.totalCats; i++)
        {
            UserPrefs.catData[i].currShoes = currHair;
            cats[i].GetComponent<CuteCatOutfitController>().showHair(i);
        }
        handler.UpdateBuyLabels();
        if (!Variables.isShoesOn)
            Variables.isShoesOn = true;

        UserPrefs.Save();
    }
}
