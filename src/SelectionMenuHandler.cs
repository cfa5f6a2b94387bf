using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On btn_Back of the cat menu: keeps the rows of outfit toggles and their buy labels in step with
/// the current cat's saved choice.
/// </summary>
public class SelectionMenuHandler : MonoBehaviour {

	public Toggle[] hatToggles, glassesToggles, hairToggles;
	public GameObject hatBuyLabel, glassesBuyLabel, hairBuyLabel;

	/// <summary>
	/// Turns on the toggle of each row's chosen item and the others off; -1 (nothing chosen) turns
	/// the whole row off. Hair is saved in currShoes.
	/// </summary>
	public void updateRope()
	{
		Cat cat = UserPrefs.catData[UserPrefs.playerID];
		setRow(hatToggles, cat.currHat);
		setRow(glassesToggles, cat.currGlasses);
		setRow(hairToggles, cat.currShoes);
	}

	/// <summary>
	/// A row's buy label shows while its chosen item is still locked.
	/// </summary>
	public void UpdateBuyLabels()
	{
		Cat cat = UserPrefs.catData[UserPrefs.playerID];
		setBuyLabel(hatBuyLabel, cat.currHat, cat.unlockedHats);
		setBuyLabel(glassesBuyLabel, cat.currGlasses, cat.unlockedGlasses);
		setBuyLabel(hairBuyLabel, cat.currShoes, cat.unlockedShoes);
	}

	void setRow(Toggle[] toggles, int chosen)
	{
		for (int i = 0; i < toggles.Length; i++)
			toggles[i].isOn = i == chosen;
	}

	void setBuyLabel(GameObject label, int chosen, bool[] unlocked)
	{
		label.SetActive(chosen > -1 && !unlocked[chosen]);
	}
}
