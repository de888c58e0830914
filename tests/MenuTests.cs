/*
 * Drives the game from start-up through splash, level selection and character selection. It covers
 * the menu stack's push and pop rules, buying levels and characters with saved coins, and the
 * daily bonus run of days. It also covers how lock state is stored as strings in PlayerPrefs and
 * read back. Each test starts from empty prefs, and some seed coins or bonus dates before loading
 * the scene.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

/// <summary>Jobs 1-4 and 16: start, splash, levels, characters, the menus around them.</summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void StartLoadsCataloguesCountsTheFirstDayAndShowsTheSplash()
    {
        Load();

        Assert.Equal(State.SplashPanel, Top);
        // After start-up, SplashPanel is the only menu whose object is active.
        foreach (BaseMenu menu in MenuManager.Instance.menus)
            Assert.Equal(menu.name == "SplashPanel", menu.gameObject.activeSelf);
        // The expected counts follow the order of the dictionaries listed after them, from gowns
        // through characters.
        Assert.Equal(new[] { 10, 9, 8, 9, 6, 3, 11, 5, 9, 12, 8, 4 }, new[] { GM.gownsDictionary.Count, GM.shirtsDictionary.Count,
            GM.swimsuitsDictionary.Count, GM.pantsDictionary.Count, GM.skirtsDictionary.Count, GM.hairsDictionary.Count, GM.shoesDictionary.Count,
            GM.bagsDictionary.Count, GM.hatsDictionary.Count, GM.accessoriesDictionary.Count, GM.eventsDictionary.Count, GM.charactersDictionary.Count });
        // A first start counts as day one of the bonus run, so only the first tick mark shows.
        Assert.Equal(1, PlayerPrefs.GetInt("DAILY_BONUS_PLAY_DAYS_COUNT"));
        Assert.True(GM.dailyBonus_Item[0].tickMark.activeSelf);
        Assert.False(GM.dailyBonus_Item[1].tickMark.activeSelf);
        // The peach skirt is unlocked on the first start, and that state is written as the string
        // "True" under its save key.
        Assert.False(GM.skirtsDictionary["03_DU_skirt_short_peachpearl"].isLocked);
        Assert.Equal("True", PlayerPrefs.GetString("Casual_skirt_01_03"));
        Assert.Contains("GoogleAnalyticsV4: StartSession", Log);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SplashLeadsToLevelsWithNewPlayerCoinsMusicAndLockedLevels()
    {
        Load();
        ToLevels();

        Assert.Equal(State.LevelSelection, Top);
        Assert.False(Active("SplashPanel"));
        // With no PLAYER_COINS saved, the player starts with 100 coins, and the HUD label shows
        // the same value.
        Assert.Equal(100, GM.availableCoins);
        Assert.Equal("100", HudMenu.Instance.coinsLabel.text);
        AudioSource music = SoundManager.Instance.mainMenuBGMAudioSource;
        Assert.True(music.isPlaying);
        Assert.Equal("MainMenuMusic", music.clip.name);
        for (int i = 1; i <= 8; i++)
            Assert.True(LockShown("Level" + i));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ALockedLevelIsBoughtThenItsDetailsLeadToCharacterSelection()
    {
        Load();
        ToLevels();

        // The first click on locked Level1 offers a purchase, and Yes buys it while staying on
        // level selection. The second click on the now unlocked level shows its details and plays
        // its clip, and Yes leads on to characters.
        Level("Level1");
        Assert.True(Shows("LevelPurchase"));
        Yes();
        Assert.Equal(State.LevelSelection, Top);
        Assert.Equal("True", PlayerPrefs.GetString("Casual_Level1"));
        Assert.False(LockShown("Level1"));

        Level("Level1");
        Assert.True(Shows("LevelDetails"));
        Assert.Equal("Level1", SoundManager.Instance.sfxAudioSource.clip.name);
        Yes();
        Assert.Equal(State.CharacterSelection, Top);
        Assert.False(Active("PopUpPanel"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ALockedCharacterIsBoughtThenPickedWithSkinPictureAndNext()
    {
        // Exactly 2000 coins are seeded and 0 are left after the purchase, so Character3 costs
        // 2000. The new balance is saved at once.
        Load(2000);
        ToCharacters();

        Character("Character3");
        Assert.True(Shows("CharacterPurchase"));
        Assert.Equal("skin_03_01", Skin);
        Yes();
        Assert.Equal(0, GM.availableCoins);
        Assert.Equal(0, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal("True", PlayerPrefs.GetString("Princess_Character3"));
        Assert.False(LockShown("Character3"));

        // Clicking the bought character selects it rather than offering it again. The HUD picture
        // and the Next button follow, and the skin carries over into the closet.
        Character("Character3");
        Assert.Equal(State.CharacterSelection, Top);
        Assert.Equal("Character3", HudMenu.Instance.profilePicture.mainTexture.name);
        Assert.True(Active("NextButton"));
        Next();
        Assert.Equal(State.Closet, Top);
        Assert.Equal("skin_03_01", Skin);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PlayMenuBackButtonDashboardSceneSwitchAndInbox()
    {
        Load();
        Scene.Find<PlayMenu>("PlayMenu").playbtnCallBack();
        Run();
        Assert.Equal(State.DashBoard, Top);
        // The dashboard was pushed over the splash, so going back from it returns to SplashPanel.
        Scene.Find<WorldEventMenu>("WorldEventMenu").BackBtnPressed();
        Run();
        Assert.Equal(State.SplashPanel, Top);

        ToLevels();
        Scene.Find<LevelSelectionPanel>("LevelSelectionPanel").OpenDashboardPanel();
        Run();
        Assert.Equal(State.DashBoard, Top);
        Assert.False(Active("LevelSelectionPanel"));
        Scene.Find<InboxPanel>("InboxPanel").RepositionGrid();
        Run();
        Assert.Equal(400f, Scene.Find("Message3").transform.localPosition.x);

        // Switching scene loads the named scene and sets the state directly, without going through
        // the menu stack.
        GM.navigationManager.SwitchSceneAndState("Closet", State.Closet);
        Assert.Equal("Closet", Application.loadedLevelName);
        Assert.Equal(State.Closet, GM.currentState);
        Assert.Empty(Host.Errors);
    }

    // The menu stack.

    [Fact]
    public void PushingTheMenuAlreadyOnTopChangesNothing()
    {
        Load();
        ToLevels();
        // Pushing the state already on top is ignored, so a single pop falls back to the splash
        // under it.
        MenuManager.Instance.PushMenu(State.LevelSelection);
        MenuManager.Instance.PopMenu();
        Run();

        Assert.Equal(State.SplashPanel, Top);
        Assert.True(Active("SplashPanel"));
        Assert.False(Active("LevelSelectionPanel"));
    }

    [Fact]
    public void TheLastMenuIsNeverPopped()
    {
        Load();
        // Popping with only one menu on the stack leaves it shown and raises no error.
        MenuManager.Instance.PopMenu();
        Run();

        Assert.Equal(State.SplashPanel, Top);
        Assert.True(Active("SplashPanel"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PopMenuToStatePopsDownToThatMenuOrToTheLast()
    {
        Load();
        ToLevels();
        Scene.Find<LevelSelectionPanel>("LevelSelectionPanel").OpenDashboardPanel();
        // The popup goes above the dashboard, and the dashboard's WorldEventMenu stays active
        // beneath it.
        MenuManager.Instance.PushMenu(State.Popup);
        Run();
        Assert.True(Active("WorldEventMenu"));

        // This pops the popup and the dashboard and stops at LevelSelection. GameManager's current
        // state is updated to match.
        MenuManager.Instance.PopMenuToState(State.LevelSelection);
        Run();
        Assert.Equal(State.LevelSelection, Top);
        Assert.Equal(State.LevelSelection, GM.currentState);
        Assert.True(Active("LevelSelectionPanel"));
        Assert.False(Active("WorldEventMenu"));
        Assert.False(Active("PopUpPanel"));

        // Voting is not on the stack, so popping runs down to the bottom menu, the splash.
        MenuManager.Instance.PopMenuToState(State.Voting);
        Run();
        Assert.Equal(State.SplashPanel, Top);
        Assert.True(Active("SplashPanel"));
    }

    // Buying levels and characters.

    [Fact]
    public void ALevelTooDearOpensTheCoinStoreAndStaysLocked()
    {
        Load();
        ToLevels();
        // Level2 costs more than the default 100 coins. Yes therefore opens the coin store
        // instead, takes no coins and writes no unlock key.
        Level("Level2");
        Yes();

        Assert.True(Shows("InGameInApp"));
        Assert.False(Active("LevelPurchase"));
        Assert.Equal(100, GM.availableCoins);
        Assert.True(LockShown("Level2"));
        Assert.False(PlayerPrefs.HasKey("Formal_Level2"));
    }

    [Fact]
    public void ABoughtLevelAndTheCoinsLeftAreKeptForTheNextRun()
    {
        // 600 coins leave 100 after buying Level2, so Level2 costs 500.
        Load(600);
        ToLevels();
        Level("Level2");
        Yes();
        Assert.Equal(100, GM.availableCoins);

        // Restart skips OnApplicationQuit, so the kept balance and unlock must have been saved
        // when the purchase was made.
        Restart();
        ToLevels();
        Assert.Equal(100, GM.availableCoins);
        Assert.False(LockShown("Level2"));
        Assert.True(LockShown("Level3"));
    }

    [Fact]
    public void QuittingAtTheSplashKeepsANewPlayersCoinsAndAtLevelsSavesThem()
    {
        Load();
        // Quitting at the splash writes no PLAYER_COINS, so the restart starts again from the
        // default 100. Quitting after reaching levels does write the balance.
        Host.Quit();
        Restart();
        ToLevels();
        Assert.Equal(100, GM.availableCoins);
        Assert.False(PlayerPrefs.HasKey("PLAYER_COINS"));

        Host.Quit();
        Assert.Equal(100, PlayerPrefs.GetInt("PLAYER_COINS"));
    }

    [Fact]
    public void ACharacterTooDearOpensTheCoinStoreAndStaysLocked()
    {
        Load();
        ToCharacters();
        // Character2 costs more than 100, so Yes opens the coin store, and both the overlay and
        // the catalogue entry stay locked.
        Character("Character2");
        Yes();

        Assert.True(Shows("InGameInApp"));
        Assert.Equal(100, GM.availableCoins);
        Assert.True(LockShown("Character2"));
        Assert.True(GM.charactersDictionary["Character2"].isLocked);
    }

    // Saved state: the daily bonus and the lock keys.

    [Theory]
    [InlineData(1, 1, 2, true)]
    [InlineData(1, 6, 6, true)]
    [InlineData(3, 4, 1, true)]
    [InlineData(0, 3, 3, false)]
    public void TheDailyBonusCountsDaysInARow(int daysAgo, int days, int expected, bool bonusReady)
    {
        // Cases: played yesterday on day 1 gives 2 with the bonus ready. Yesterday on day 6 stays
        // at 6, the tick-mark count. Three days ago breaks the run back to 1, yet the bonus is
        // still ready. Earlier today keeps 3 with no bonus.
        PlayedBefore(daysAgo, days);
        Load();
        // A one-second wait lets the start-up bonus check finish before reading the prefs.
        Run(1f);

        Assert.Equal(expected, PlayerPrefs.GetInt("DAILY_BONUS_PLAY_DAYS_COUNT"));
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), PlayerPrefs.GetString("DAILY_BONUS_LAST_PLAY_DATE"));
        for (int i = 0; i < 6; i++)
            Assert.Equal(i < expected, GM.dailyBonus_Item[i].tickMark.activeSelf);
        // The blue crown is unlocked only once the run reaches two days.
        Assert.Equal(expected < 2, GM.accessoriesDictionary["03_DU_acc_crown_bluestone"].isLocked);
        Assert.Equal(bonusReady, GM.DAILY_BONUS_ITEM_UNLOCK_FLAG);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("true")]
    [InlineData("False")]
    public void AnItemStaysLockedUnlessTrueIsSaved(string saved)
    {
        // With null the key is never set, so the missing key itself is tested.
        if (saved != null)
            PlayerPrefs.SetString("Formal_Level2", saved);

        // ValidateItem returns true for a missing key, for lowercase "true" and for "False". Only
        // the exact string "True" is taken as unlocked.
        Assert.True(DataProvider.ValidateItem("Formal", "Level2"));
    }

    [Fact]
    public void SaveDataIsWhatTheCatalogueReadsBack()
    {
        // SaveData writes the lock state, and a fresh catalogue read picks it up, in both
        // directions.
        StandardItem level = DataProvider.getEventsData()["Level2"];
        level.isLocked = false;
        level.SaveData();
        Assert.False(DataProvider.getEventsData()["Level2"].isLocked);

        level.isLocked = true;
        level.SaveData();
        Assert.True(DataProvider.getEventsData()["Level2"].isLocked);
    }
}
