/*
 * Drives the character-selection UI from UserPrefs: each button shows its first child while that
 * character is locked. Only the chosen character's button is shown in selected form. A buy panel
 * is shown, worded by character, whenever the chosen one is still locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerBuyController : MonoBehaviour {

    /// <summary>
    /// Must be index-aligned with selectedButtons and UserPrefs.playerUnlockArray, and at least as
    /// long as the unlock array.
    /// </summary>
    public GameObject[] playerButtons;
    public GameObject[] selectedButtons;
    public GameObject buyPanel;
    public Text playerPrice;
    public Text totalCoins;
    public Text playerUnlockText;
    public Image coinsSprite;

    string coinsUnlockText;
    string inAppUnlockText = "Do you want to\npurchase\nall textures\nfor 0.99$?";


    // Use this for initialization
    private void Start()
    {
        // Both the panel and the highlight read UserPrefs.playerID, which must already be a valid
        // index.
        setButtonsStatus();
        setBuyPanel();
        setTotalCoins();
        setSelectedButton();
    }


    public void setButtonsStatus()
    {

        // The loop is bounded by the unlock array, so extra buttons beyond it keep their editor
        // state.
        for (int i = 0; i < UserPrefs.playerUnlockArray.Length; i++)
        {
            if (UserPrefs.playerUnlockArray[i])
            {
                // The first child of each button is shown while the character is locked and hidden
                // once unlocked.
                playerButtons[i].transform.GetChild(0).gameObject.SetActive(false);
                selectedButtons[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                playerButtons[i].transform.GetChild(0).gameObject.SetActive(true);
                selectedButtons[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }

    public void setSelectedButton()
    {
        for (int i = 0; i < selectedButtons.Length; i++)
        {
            // Exactly one slot shows its selected version. An out-of-range playerID leaves every
            // slot in the unselected form.
            if(i== UserPrefs.playerID)
            {
                selectedButtons[i].gameObject.SetActive(true);
                playerButtons[i].gameObject.SetActive(false);
            }
            else
            {
                selectedButtons[i].gameObject.SetActive(false);
                playerButtons[i].gameObject.SetActive(true);
            }
        }
    }

    public void setBuyPanel()
    {
        // An unlocked character hides the panel whatever its index.
        if (UserPrefs.playerUnlockArray[UserPrefs.playerID])
        {
            buyPanel.SetActive(false);
        }
        else if(UserPrefs.playerID == 1)
        {
            // Character 1 is unlocked by a video, so no price is shown and the coin icon is off.
            coinsUnlockText = "Unlock player by watching video?";
            buyPanel.SetActive(true);
            playerUnlockText.text = coinsUnlockText;
            coinsSprite.enabled = false;
        }

        else if(UserPrefs.playerID == 2)
        {
            // With PLAYER_PRICES[2] equal to 500, the text reads "Unlock player", a line break,
            // then "for 500 coins?", with the coin icon shown.
            coinsUnlockText = "Unlock player\nfor " + (Constants.PLAYER_PRICES[UserPrefs.playerID]) + " coins?";
            buyPanel.SetActive(true);
            playerUnlockText.text = coinsUnlockText;
            coinsSprite.enabled = true;
        }
        else
        {
            // Any other locked index uses the same price text, but with the coin icon hidden.
            coinsUnlockText = "Unlock player\nfor " + (Constants.PLAYER_PRICES[UserPrefs.playerID]) + " coins?";
            buyPanel.SetActive(true);
            playerUnlockText.text = coinsUnlockText;
            coinsSprite.enabled = false;
        }
    }

    public void setTotalCoins()
    {
        totalCoins.text = UserPrefs.totalCoins.ToString();
    }
}
