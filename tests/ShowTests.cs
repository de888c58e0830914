/*
 * Covers the path from the closet into the photo shoot and voting. The shoot shows the closet
 * outfit on its own model, flashes the camera three times, and then offers voting. Voting pays
 * coins per vote up to five and returns to level selection. Further tests check how hats,
 * swimsuits and bags carry over to, or come off, the photo shoot model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

/// <summary>Jobs 9 and 10: the photo shoot and the voting after it.</summary>
public class ShowTests : SceneTest
{
    static void ToVoting()
    {
        // Next moves from the closet to the photo shoot. Five seconds let the flashes finish, and
        // Yes accepts the voting offer.
        Next();
        Run(5f);
        Yes();
    }

    static VotingPanel Voting
    {
        get { return Scene.Find<VotingPanel>("VotingPanel"); }
    }

    [Fact]
    public void ThePhotoShootFlashesThreeTimesThenOffersVoting()
    {
        Load();
        ToCloset();
        Tap("01_DU_dress_long_coolindigo");
        Next();

        Assert.Equal(State.PhotoShoot, Top);
        Assert.False(Active("NextButton"));
        Assert.Equal("Level1", Scene.Find<UITexture>("PhotoBackground").mainTexture.name);
        Assert.Contains(" PhotoGown1=gown_01_01", Worn("PhotoModel"));
        TweenAlpha flash = Scene.Find<TweenAlpha>("CameraFlash");
        int flashes = 0;
        float last = 0f;
        // One hundred frames of 0.05 seconds cover five seconds. A flash is counted when the tween
        // turns on, or when its factor drops, which means it restarted.
        for (int frame = 0; frame < 100; frame++)
        {
            bool wasOn = flash.enabled;
            Host.Frame(0.05f);
            if (flash.enabled && (!wasOn || flash.tweenFactor < last))
                flashes++;
            last = flash.tweenFactor;
        }
        Assert.Equal(3, flashes);
        Assert.True(Shows("VotingDetails"));

        PhotoShootPanel photo = Scene.Find<PhotoShootPanel>("PhotoShootPanel");
        Scene.Find("CrossPromo").SetActive(true);
        // With the game paused, the cross-promo No button restores timeScale to 1 and hides the
        // panel.
        GM.PauseGame();
        photo.CrossPromoNoCallBack();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("CrossPromo"));
        photo.CrossPromoYesCallBack();
        photo.saveButtonCalled();
        photo.shareButtonCalled();
        Assert.Contains("OpenURL: market://details?id=com.example.fashiongame", Log);
        Assert.Contains("Save Button Called", Log);
        Assert.Contains("share Button Called", Log);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FiveVotesLightTheStarsPayTenCoinsEachAndLeadBackToLevels()
    {
        Load();
        ToCloset();
        Tap("01_DU_dress_long_coolindigo");
        ToVoting();

        Assert.Equal(State.Voting, Top);
        Assert.Contains(" PlayerGown1=gown_01_01", Worn("PlayerModel"));
        foreach (UISprite star in Voting.votingStarObjects)
            Assert.Equal("star-greyed", star.spriteName);
        // Each of the five votes adds 10 coins, so 100 becomes 150, and the total is saved to
        // prefs at once.
        for (int vote = 0; vote < 5; vote++)
            Voting.onVoteButtonClicked();
        foreach (UISprite star in Voting.votingStarObjects)
            Assert.Equal("star-colored", star.spriteName);
        Assert.Equal(150, GM.availableCoins);
        Assert.Equal(150, PlayerPrefs.GetInt("PLAYER_COINS"));

        // After a one-second wait the congratulations popup shows, and Yes returns to level
        // selection.
        Run(1f);
        Assert.True(Shows("Congratulations"));
        Yes();
        Assert.Equal(State.LevelSelection, Top);
        Assert.Equal("150", HudMenu.Instance.coinsLabel.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void VotesAfterTheFifthPayNothingAndNoAlsoLeadsBackToLevels()
    {
        Load();
        ToCloset();
        ToVoting();
        // Seven votes still give 150, so only the first five pay.
        for (int vote = 0; vote < 7; vote++)
            Voting.onVoteButtonClicked();
        Run(1f);

        Assert.Equal(150, GM.availableCoins);
        Assert.True(Shows("Congratulations"));
        No();
        Assert.Equal(State.LevelSelection, Top);
    }

    [Fact]
    public void AHatPutOnOverACrownIsWhatThePhotoShootShows()
    {
        // Playing yesterday on day 1 makes today day 2, which unlocks the crown so it can be put
        // on.
        PlayedBefore(1, 1);
        Load();
        ToCloset();
        Category("Accessories");
        Tap("03_DU_acc_crown_bluestone");
        Category("Hats");
        // Putting the hat on removes the crown from the closet model, and the photo model copies
        // that.
        Tap("01_DU_acc_hat_hotpink");
        Assert.Contains(" Hat1=hat_01_01", Worn());
        Assert.DoesNotContain(" Crown", Worn());

        Next();

        Assert.Contains(" PhotoHat1=hat_01_01", Worn("PhotoModel"));
        Assert.DoesNotContain(" PhotoCrown", Worn("PhotoModel"));
    }

    [Fact]
    public void ABoughtSwimsuitIsShotWithoutBottomsAndComesOffForAShirtAGownOrANewLevel()
    {
        Load(1000);
        ToCloset();
        // 1000 coins pay for the swimsuit, and Yes confirms the purchase before the shoot.
        TryOn("SwimSuits", "swimsuit_01_01");
        Yes();
        Next();
        Assert.Contains(" PhotoSwimSuit=swimsuit_01_01", Worn("PhotoModel"));
        Assert.DoesNotContain(" PhotoPants", Worn("PhotoModel"));

        PhotoshootOutfitProperties photo = Scene.Find<PhotoshootOutfitProperties>("PhotoModel");
        // A shirt, a gown and starting a new level each take the swimsuit off the photo model.
        photo.ChangeDress("shirt_01_01");
        Assert.DoesNotContain(" PhotoSwimSuit", Worn("PhotoModel"));
        photo.ChangeDress("swimsuit_01_01");
        photo.ChangeDress("gown_01_01");
        Assert.DoesNotContain(" PhotoSwimSuit", Worn("PhotoModel"));
        photo.ChangeDress("swimsuit_01_01");
        MenuManager.Instance.PopMenuToState(State.LevelSelection);
        Level("Level1");
        Assert.DoesNotContain(" PhotoSwimSuit", Worn("PhotoModel"));
    }

    [Fact]
    public void ANewLevelTakesEveryBagOffThePhotoShootModel()
    {
        Load(1000);
        ToCloset();
        TryOn("Bags", "05_DU_acc_bag_mat");
        Yes();
        Next();
        // The bag tile's item shows on the photo model as PhotoBag3, and starting a level again
        // removes every bag.
        Assert.Contains(" PhotoBag3=", Worn("PhotoModel"));

        MenuManager.Instance.PopMenuToState(State.LevelSelection);
        Level("Level1");

        Assert.DoesNotContain(" PhotoBag", Worn("PhotoModel"));
    }
}
