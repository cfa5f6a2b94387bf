/*
 * Runs the character-selection menu. It shows one character model from the children of
 * "MenuPlayers" and keeps UserPrefs.playerID pointing at an unlocked character on entry. Each
 * button click passes the chosen index on to the buy panel, buy popup, selection highlight and
 * Play button.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerChoiceHandler : MonoBehaviour {


	GameObject playerContainer;
    GameObject[] players;
    public PlayerBuyController buyController;
    PlayerTextureHandler textureHandler;
    BuyPopUpController buyPopupController;
    PlayerChoiceHandler playerChoicehandler;

    [SerializeField]  private GameObject btnPlay;
    Text playerDescription;
    [SerializeField]
    private GameObject[] playerName;


    public Image playerOneDefault;
    public Image playerOneSelect;
    public Image playerTwoDefault;
    public Image playerTwoSelect;
    public Image playerThreeDefault;
    public Image playerThreeSelect;
    public Image playerThreeSelectCoins;
    public Image playerTwoSelectVide;
 
    /// <summary>
    /// Needs a Canvas on the same object and a camera tagged as main when the scene loads.
    /// </summary>
    private void Awake() 
	{
		Canvas canvas;
		canvas = this.GetComponent<Canvas>();
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = Camera.main;
    }

	// Use this for initialization
	void Start () 
	{
        // Loads saved prefs before any of them are read below.
        UserPrefs.Load();
        playerContainer = GameObject.Find("MenuPlayers");
		// The order of the children defines the player index, so it must match the order of the
		// unlock array.
		players = new GameObject[playerContainer.transform.childCount];

		for (int i = 0; i < playerContainer.transform.childCount; i++) 
		{
			players [i] = playerContainer.transform.GetChild (i).gameObject;
			players [i].SetActive (false);
		}

        // A saved choice that is still locked is replaced by the highest unlocked index. For
        // [true, false, true] with ID 1, the scan from index 2 picks 2. If nothing is unlocked,
        // the ID stays as it was.
        if (!UserPrefs.playerUnlockArray[UserPrefs.playerID])
        {
            for (int i = UserPrefs.playerUnlockArray.Length - 1; i >= 0; i--)
            {
                if (UserPrefs.playerUnlockArray[i] == true)
                {
                    UserPrefs.playerID = i;
                    break;
                }
                

            }
        }

        buyController = GetComponent<PlayerBuyController>();
        buyPopupController = GetComponent<BuyPopUpController>();
        playerChoicehandler = GetComponent<PlayerChoiceHandler>();
        textureHandler = FindObjectOfType <PlayerTextureHandler>();
        setPlayerOnScreen();
        buyPopupController.SetButtons(UserPrefs.playerID);
    }


	/// <summary>
	/// Called from the UI with the button's index. Clearing all models before showing the new one
	/// keeps exactly one model visible.
	/// </summary>
	public void onBtnClick(int playerNum)
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);

		for (int i = 0; i < players.Length; i++) 
		{
			players [i].SetActive (false);
		}

        // Stored before the refresh calls, since each of them reads UserPrefs.playerID.
        UserPrefs.playerID = playerNum;

        setPlayerOnScreen();
        setPlayBtn();
        buyController.setBuyPanel();
        buyPopupController.SetButtons(playerNum);
        buyController.setSelectedButton();
    }


    /// <summary>
    /// Play can be pressed only when the shown character is unlocked.
    /// </summary>
    public void setPlayBtn()
    {
            if (UserPrefs.playerUnlockArray[UserPrefs.playerID])
            {
            btnPlay.GetComponent<Button>().interactable = true;
            }
            else
            {
            btnPlay.GetComponent<Button>().interactable = false;
            }
    }


    /// <summary>
    /// Shows the model at playerID without hiding the others, so callers clear them first.
    /// </summary>
    public void setPlayerOnScreen()
    {
        players[UserPrefs.playerID].SetActive(true);
    }
}
