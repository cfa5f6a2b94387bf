using UnityEngine;

/// <summary>
/// On the hero-select canvas: shows the unlock button that fits the picked hero.
/// </summary>
public class BuyPopUpController : MonoBehaviour {

	public GameObject videoButton, coinsButton;

	/// <summary>
	/// Hero 1 unlocks by video and the others by coins, as PlayerBuyController's buy panel says; an
	/// unlocked hero gets neither button.
	/// </summary>
	public void SetButtons(int playerNum)
	{
		bool isLocked = !UserPrefs.playerUnlockArray[playerNum];
		videoButton.SetActive(isLocked && playerNum == 1);
		coinsButton.SetActive(isLocked && playerNum != 1);
	}
}
