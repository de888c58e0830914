using UnityEngine;

/// <summary>
/// The HUD over the menus: the chosen character's picture, the coins, and the Next button that
/// leads from character selection to the closet and from the closet to the photo shoot.
/// </summary>
public class HudMenu : MonoBehaviour
{
    private const string PLAYER_COINS = "PLAYER_COINS";

    private static HudMenu instance;
    public static HudMenu Instance
    {
        get { return instance; }
    }

    public UITexture profilePicture;
    public UILabel coinsLabel;
    public GameObject nextButton;
    /// <summary>
    /// The photo shoot's model, dressed in the closet outfit when Next leaves the closet.
    /// </summary>
    public PhotoshootOutfitProperties photoShootOutfit;

    void Awake()
    {
        instance = this;
    }

    public void updateHUD()
    {
        coinsLabel.text = GameManager.Instance.availableCoins.ToString();
    }

    /// <summary>
    /// Takes the price from the player's coins and saves them; false, taking nothing, when the
    /// coins are short.
    /// </summary>
    public bool deductCoins(int price)
    {
        if (GameManager.Instance.availableCoins < price)
        {
            return false;
        }

        GameManager.Instance.availableCoins -= price;
        PlayerPrefs.SetInt(PLAYER_COINS, GameManager.Instance.availableCoins);
        PlayerPrefs.Save();
        updateHUD();
        return true;
    }

    public void makeAccordingToState()
    {
        GameManager.GameState state = GameManager.Instance.currentState;
        nextButton.SetActive(state == GameManager.GameState.CharacterSelection || state == GameManager.GameState.Closet);
        updateHUD();
    }

    public void NextButtonCallback()
    {
        if (GameManager.Instance.currentState == GameManager.GameState.CharacterSelection)
        {
            MenuManager.Instance.PushMenu(GameManager.GameState.Closet);
        }
        else if (GameManager.Instance.currentState == GameManager.GameState.Closet)
        {
            photoShootOutfit.WearTheOutfit(CreateOutfit.Instance._outfit);
            MenuManager.Instance.PushMenu(GameManager.GameState.PhotoShoot);
            PhotoShootPanel.Instance.ActivateDummyPictures();
        }
        makeAccordingToState();
    }
}
