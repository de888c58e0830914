/*
 * Runs the level picker. Start logs the screen, slides in and refreshes the HUD, loads the coin
 * balance, restarts the menu music and unlocks level buttons. Each button's GameObject name is its
 * key into GameManager's eventsDictionary. Update repeats the unlock pass whenever
 * newEventUnlocked is raised. A level click resets score and outfit state, then opens a purchase
 * or a details popup depending on the lock. Coins are stored back on quit.
 */
using UnityEngine;

public class LevelSelectionPanel : BaseMenu
{

    public GameObject[] levelsList;
    public TweenPosition storeButtonTween;
    private const string PLAYER_COINS = "PLAYER_COINS";
    public PhotoshootOutfitProperties photoShootOutfit;
    public OutfitProperties closetOutfit;

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.googleanalytic.LogScreen("Level Selection Screen");

        HudMenu.Instance.GetComponent<TweenPosition>().enabled = true;
        HudMenu.Instance.GetComponent<TweenPosition>().PlayForward();
        // With no saved value under PLAYER_COINS, a new player starts with 100 coins.
        GameManager.Instance.availableCoins = PlayerPrefs.GetInt(PLAYER_COINS, 100);
        HudMenu.Instance.gameObject.SetActive(true);
        HudMenu.Instance.updateHUD();

        SoundManager.Instance.MuteAllSounds();
        SoundManager.Instance.PlayMainMenuBGMClip();
        SoundManager.Instance.ResumeAllSounds();

        UpdateLevelLocks();

    }

    void OnEnable()
    {
        Invoke("ShowAd", 0.8f);
    }
    void ShowAd()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.newEventUnlocked)
        {
            // Clearing the flag first makes the unlock pass run once per raise of
            // newEventUnlocked.
            GameManager.Instance.newEventUnlocked = false;
            UpdateLevelLocks();
        }
    }

    public void UpdateLevelLocks()
    {
        for (int i = 0; i < levelsList.Length; i++)
        {
            // A button whose name is missing from eventsDictionary throws KeyNotFoundException.
            // This pass only unlocks; a locked event leaves its button unchanged, so nothing is
            // ever relocked here.
            if (!GameManager.Instance.eventsDictionary[levelsList[i].name].isLocked)
            {
                levelsList[i].GetComponent<Level>().isLocked = false;
                // An unlocked button loses its UITexture image, and its first child is hidden.
                levelsList[i].GetComponent<UITexture>().mainTexture = null;
                levelsList[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    public void OnLevelClicked(Level level)
    {
        GameManager.Instance.currentLevel = level;

        // These resets run before the lock check, so clicking a locked level also clears the score
        // and every outfit.
        GameManager.Instance.player.score = 0;
        GameManager.Instance.CURRENT_LEVEL_SCORE = 0;
        closetOutfit.ResetCharacter();
        CreateOutfit.Instance.ResetAllIds();
        CharacterOutfit.Instance.ResetCharacterDress();
        ItemsPanelsHandler.Instance.ResetAllItemsPanels();
        photoShootOutfit.ResetCharacter();
        // PhotoShootPanel uses this name on enable to load its background from LevelBgs.
        PhotoShootPanel.Instance.levelName = level.transform.name;

        if (level.isLocked)
        {
            // The purchase popup receives the event entry, while the details popup below receives
            // the Level component itself.
            PopUpPanel.Instance.SetSelectedEvent(GameManager.Instance.eventsDictionary[level.transform.name]);
            PopUpPanel.Instance.SetPopUpType(PopUpPanel.Type.LevelPurchase);
            MenuManager.Instance.PushMenu(GameManager.GameState.Popup);
            EmitParticles.Instance.EmitStarParticles(level.transform.position);
        }
        else
        {
            PopUpPanel.Instance.SetLevelDetails(level);
            PopUpPanel.Instance.SetPopUpType(PopUpPanel.Type.LevelDetails);
            MenuManager.Instance.PushMenu(GameManager.GameState.Popup);
            EmitParticles.Instance.EmitStarParticles(level.transform.position);
        }
    }

    public void OnStoreButtonClicked()
    {
        PopUpPanel.Instance.SetPopUpType(PopUpPanel.Type.InGameInApp);
        MenuManager.Instance.PushMenu(GameManager.GameState.Popup);
    }

    public void OpenDashboardPanel()
    {
        MenuManager.Instance.PushMenu(GameManager.GameState.DashBoard);
    }

    void OnApplicationQuit()
    {
        // Save flushes the stored coin count to disk.
        PlayerPrefs.SetInt(PLAYER_COINS, GameManager.Instance.availableCoins);
        PlayerPrefs.Save();
    }
}
