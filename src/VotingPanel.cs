/*
 * Runs the voting screen's stars and rewards. Stars are reset to grey whenever the panel is
 * enabled or started, as long as GameManager's gownsDictionary exists. Each vote colours the star
 * at po.voteCount and calls po.SetupVotingPair. When that returns true, 10 coins are added, saved
 * under PLAYER_COINS and shown with a tween, particles and a sound. When it returns false at
 * PrepareOutfit.LAST_VOTE, the same reward is given once, and an ad and the voting-complete popup
 * follow on timers.
 */
using UnityEngine;

public class VotingPanel : BaseMenu {

    public UISprite[] votingStarObjects;

    public GameObject coinsButtonObjects;
    public PrepareOutfit po;
    public ParticleEmitter coins;

	private static VotingPanel instance;
	public static VotingPanel Instance {
		get { return instance; }
		set { instance = value; }
	}

	/// <summary>
	/// Makes the final reward, ad and popup happen only once per round. It is cleared in
	/// ResetStars.
	/// </summary>
	bool isVotingEnded;
    void OnEnable()
    {
		if (GameManager.Instance.gownsDictionary != null)
		{
				ResetStars();
		}
    }

    void ShowAd()
    {
        ConsoliAds.Instance.ShowInterstitial(VideoAdsManager.AdsType.Voting);
    }
	void Start () {
		GameManager.Instance.googleanalytic.LogScreen("Voting Menu");
        Debug.Log(votingStarObjects.Length + " . this is the count of votes");

		instance = this;
		if (GameManager.Instance.gownsDictionary != null)
		{
			ResetStars();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

    void ResetStars()
    {
        if (votingStarObjects != null)
        {
            for (int i = 0; i < votingStarObjects.Length; i++)
            {
                votingStarObjects[i].spriteName = "star-greyed";
            }
        }

        if (po != null)
        {
            po.voteCount = -1;
			isVotingEnded = false;
            po.SetupVotingPair();
        }
    }

    public void onVoteButtonClicked()
    {

        if (po != null)
        {
            // po.voteCount must be a valid index into votingStarObjects here, so the star array
            // has to cover every vote value up to LAST_VOTE.
            votingStarObjects[po.voteCount].spriteName = "star-colored";

            if (po.SetupVotingPair())
            {
                // show coins animation here....
                GameManager.Instance.availableCoins += 10;
                PlayerPrefs.SetInt("PLAYER_COINS", GameManager.Instance.availableCoins);

                TweenPosition tweenPosition = coins.gameObject.GetComponent<TweenPosition>();
                // Disabling and resetting the tween before PlayForward restarts the coin flight
                // from its beginning, even if an earlier flight is still in progress.
                tweenPosition.enabled = false;
                tweenPosition.ResetToBeginning();
                tweenPosition.tweenFactor = 0;
                tweenPosition.PlayForward();
                coins.emit = true;
                coins.transform.GetChild(0).GetComponent<ParticleEmitter>().emit = true;
                SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.Magical, false);
            }
			else if(po.voteCount == PrepareOutfit.LAST_VOTE && !isVotingEnded)
			{
                // The ad comes after 0.8 s and the popup after 1 s. Both are called by name
                // through Invoke, so renaming ShowAd or DisplayingVotingCompletePopUp stops them
                // from running, with no compile error.
                Invoke("ShowAd", 0.8f);
				isVotingEnded = true;
				// show coins animation here....
				GameManager.Instance.availableCoins += 10;
				
				PlayerPrefs.SetInt("PLAYER_COINS", GameManager.Instance.availableCoins);
                TweenPosition tweenPosition = coins.gameObject.GetComponent<TweenPosition>();
                tweenPosition.enabled = false;
                tweenPosition.ResetToBeginning();
                tweenPosition.tweenFactor = 0;
                tweenPosition.PlayForward();
                coins.emit = true;
                coins.transform.GetChild(0).GetComponent<ParticleEmitter>().emit = true;
                SoundManager.Instance.PlaySFXClip(SoundManager.SoundClipName.Magical, false);
				Invoke ("DisplayingVotingCompletePopUp", 1f);
			}
        }
    }
    public void finishCoinEffect()
    {
        coins.emit = false;
        coins.transform.GetChild(0).GetComponent<ParticleEmitter>().emit = false;
    }

	void DisplayingVotingCompletePopUp()
	{
		Singleton<MenuManager>.Instance.PopMenuToState( GameManager.GameState.PhotoShoot );
		
		PopUpPanel.Instance.SetPopUpType(PopUpPanel.Type.Congratulations);
		
		Singleton<MenuManager>.Instance.PushMenu( GameManager.GameState.Popup );
		HudMenu.Instance.makeAccordingToState();
	}
	
    public void OnCoinButtonClicked()
    {
        Singleton<MenuManager>.Instance.PopMenuToState(GameManager.GameState.LevelSelection);
    }

    

}
