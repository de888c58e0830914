/*
 * Runs the photo-shoot screen. On enable it loads the level background named by levelName.
 * ActivateDummyPictures starts a timer that flashes the camera and plays a shutter sound three
 * times, then clones the outfit and opens the voting-details popup. The cross-promo callbacks
 * restore normal time and close the promo panel, and the yes path also opens a store page.
 */
using UnityEngine;

public class PhotoShootPanel : BaseMenu
{
    public string levelName = string.Empty;
    public UITexture bgTexture;
    public TweenAlpha dummyCameraFlash;
    public GameObject crossPromoPanel;

    private int count;
    private static PhotoShootPanel instance;
    public static PhotoShootPanel Instance
    {
        get { return instance; }
        set { instance = value; }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        GameManager.Instance.googleanalytic.LogScreen("Photo Shoot Menu");
    }

    public void CrossPromoYesCallBack()
    {
        // Time scale goes back to 1 so timed and tweened behaviour runs at normal speed again.
        Time.timeScale = 1;
        crossPromoPanel.SetActive(false);
        Application.OpenURL("market://details?id=com.example.fashiongame");
    }

    public void CrossPromoNoCallBack()
    {
        Time.timeScale = 1;
        crossPromoPanel.SetActive(false);
    }

    void OnEnable()
    {
        // When levelName is empty, the texture is left as it was.
        if (levelName != string.Empty)
        {
            bgTexture.mainTexture = Resources.Load<Texture>("LevelBgs/" + levelName);
        }

        // Resetting count on enable lets the picture sequence start over on each visit.
        count = 0;
        Invoke("ShowAd", 0.8f);
    }
    void ShowAd()
    {
    }

    public void saveButtonCalled()
    {
        Debug.Log("Save Button Called");
    }

    public void shareButtonCalled()
    {
        Debug.Log("share Button Called");
    }

    public void ActivateDummyPictures()
    {
        // The first call comes after 2 seconds and then one every second. Counts 1 to 3 flash at
        // 2, 3 and 4 seconds, and the fourth call at 5 seconds ends the sequence.
        InvokeRepeating("TakeDummyPictures", 2, 1);
    }

    public void TakeDummyPictures()
    {
        count++;
        if (count < 4)
        {
            // Disabling the tween and resetting it restarts the flash from the beginning even if
            // the previous one has not finished.
            dummyCameraFlash.enabled = false;
            dummyCameraFlash.ResetToBeginning();
            dummyCameraFlash.PlayForward();
            SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.CameraShutter, false);
        }
        else
        {
            // The repeat is stopped and count is zeroed before the popup opens, so a later
            // ActivateDummyPictures starts a fresh run of three.
            CancelInvoke("TakeDummyPictures");
            count = 0;
            CreateOutfit.Instance.MakeClone();
            PopUpPanel.Instance.SetPopUpType(PopUpPanel.Type.VotingDetails);
            MenuManager.Instance.PushMenu(GameManager.GameState.Popup);
            SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.VoteDetails, false);
        }
    }
}
