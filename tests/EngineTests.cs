/*
 * Checks engine-facing behaviour through the SceneTest helpers and the Host's simulated mouse,
 * keys and frames. It covers sound sources and sliders, dragging the character, the pointer
 * particle, the map camera pan, background scrolling, particle sorting, level records, ShuffleBag,
 * pausing and the level progress bar. Most tests Load the scene and advance time with Run or
 * Host.Frame before reading component state. The ShuffleBag test builds its bag alone, without
 * loading a scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

/// <summary>Jobs 14-16: sound, pointer and camera, scene-wide effects, records and time.</summary>
public class EngineTests : SceneTest
{
    [Fact]
    public void MusicEffectsRandomClipsMuteAndVolumeSliders()
    {
        Load();
        ToCloset();
        SoundManager sound = SoundManager.Instance;
        Assert.True(sound.mainMenuBGMAudioSource.isPlaying);

        HashSet<string> clips = new HashSet<string>();
        string[][] taps = { new[] { "Hats", "01_DU_acc_hat_hotpink" }, new[] { "Bags", "01_DU_acc_bag_yellow" }, new[] { "Shoes", "06_DU_heels_purple" } };
        foreach (string[] tap in taps)
        {
            Category(tap[0]);
            // Each category change plays Popup on the sfx source, and each item tap swaps in a
            // change clip. The set must end up holding all three names, so the three taps may not
            // repeat a clip.
            Assert.Equal("Popup", sound.sfxAudioSource.clip.name);
            Tap(tap[1]);
            clips.Add(sound.sfxAudioSource.clip.name);
        }
        Assert.Equal(new[] { "ItemChange1", "ItemChange2", "ItemChange3" }, clips.OrderBy(c => c));

        Run(1f);
        // While muted, neither play call may start its source and the sfx volume must read 0.
        // Resuming brings back the music and an sfx volume of 0.7.
        sound.MuteAllSounds();
        sound.PlaySFXClip(SoundManager.SoundClipName.Tap);
        sound.PlayMainMenuBGMClip();
        Assert.False(sound.mainMenuBGMAudioSource.isPlaying);
        Assert.False(sound.sfxAudioSource.isPlaying);
        Assert.Equal(0f, sound.sfxAudioSource.volume);
        sound.ResumeAllSounds();
        Assert.True(sound.mainMenuBGMAudioSource.isPlaying);
        Assert.Equal(0.7f, sound.sfxAudioSource.volume);

        Scene.Find<UIProgressBar>("MusicSlider").value = 0.3f;
        // The sfx slider sets both the sfx source and the star-pop source.
        Scene.Find<UIProgressBar>("SfxSlider").value = 0.4f;
        Assert.Equal(0.3f, sound.mainMenuBGMAudioSource.volume);
        Assert.Equal(0.4f, sound.sfxAudioSource.volume);
        Assert.Equal(0.4f, sound.starsPopAudioSource.volume);
    }

    [Fact]
    public void DraggingAcrossTheCharacterTurnsItAndShowsTheSwipeHint()
    {
        Load();
        ToCloset();
        Transform character = Scene.Find("Character").transform;
        Assert.Equal(8, Scene.Find("ClosetModel").layer);

        // Pressing at 640,360, the centre of the 1280x720 stub screen, then dragging 60 pixels
        // right and releasing, with one frame per step. The character must end up facing mostly
        // towards -x.
        Host.Mouse(640f, 360f, null);
        Host.Frame(0.05f);
        Host.Mouse(640f, 360f, true);
        Host.Frame(0.05f);
        Host.Mouse(700f, 360f, null);
        Host.Frame(0.05f);
        Host.Mouse(700f, 360f, false);
        Host.Frame(0.05f);

        Assert.True((character.rotation * Vector3.forward).x < -0.8f);
        Assert.True(Scene.Find<TweenAlpha>("SwipeHintLeft").enabled);
        Assert.Empty(Host.Errors);
    }

    // Pointer, map camera and scene-wide effects.

    [Fact]
    public void ThePointerParticleFollowsAHeldPointerOnlyOnLevelSelection()
    {
        Load();
        ParticleEmitter particle = Scene.Find<ParticleEmitter>("PointerParticle");
        // Holding the pointer before level selection must not emit. On level selection the
        // particle emits while the pointer is held and stops on release.
        Host.Mouse(960f, 540f, true);
        Host.Frame(0.05f);
        Assert.False(particle.emit);

        ToLevels();
        Host.Frame(0.05f);
        Assert.True(particle.emit);
        Assert.True(Scene.Find("PointerParticle").transform.position.x > 0f);
        Host.Mouse(960f, 540f, false);
        Host.Frame(0.05f);
        Assert.False(particle.emit);
    }

    [Fact]
    public void TheMapCameraPansToATapAndRResetsIt()
    {
        Load();
        Scene.Find<PlayMenu>("PlayMenu").playbtnCallBack();
        Run();
        Transform map = Scene.Find("MapCamera").transform;
        Vector3 home = map.position;

        // 1120,600 lies right of and above the screen centre, since screen y grows upwards. So a
        // second of holding must pan by more than 0.5 in x and 0.3 in y. R must then bring the
        // camera back to under a fifth of that pan, with z unchanged.
        Host.Mouse(1120f, 600f, true);
        Run(1f);
        Vector3 panned = map.position - home;
        Assert.True(panned.x > 0.5f && panned.y > 0.3f);
        Host.Key(KeyCode.R);
        Host.Frame(0.05f);
        Run(1f);

        Assert.True((map.position - home).x < panned.x / 5f);
        Assert.Equal(home.z, map.position.z);

        Host.Mouse(1120f, 600f, false);
        // With the Map collider shrunk, holding the same point must leave the camera near home.
        Scene.Find<BoxCollider>("Map").size = new Vector3(0.1f, 0.1f, 0.1f);
        Host.Mouse(1120f, 600f, true);
        Run(1f);
        Assert.True((map.position - home).magnitude < panned.x / 5f);
    }

    [Fact]
    public void TheBackgroundScrollsDownAndRecyclesThePartThatLeft()
    {
        Load();
        Transform first = Scene.Find("BackgroundPart1").transform;
        Transform second = Scene.Find("BackgroundPart2").transform;
        Transform third = Scene.Find("BackgroundPart3").transform;
        float start = second.position.y;

        // Six seconds moving the middle part down by 12 means 2 units per second. The first part
        // must have been moved above the third, with its z still 5.
        Run(6f);

        Assert.Equal(start - 12f, second.position.y, 2);
        Assert.True(first.position.y > third.position.y);
        Assert.Equal(5f, first.position.z);

        Transform up = Scroller(ScrollingScript2D.ScrollDirection.Up, true);
        Transform still = Scroller(ScrollingScript2D.ScrollDirection.Down, false);
        // At speed 2 for six seconds, the looping Up scroller must have moved part 0 below part 2.
        // The non-looping Down scroller just carries part 0 from 0 to -12.
        Run(6f);
        Assert.True(up.GetChild(0).position.y < up.GetChild(2).position.y);
        Assert.Equal(-12f, still.GetChild(0).position.y, 1);
    }

    /// <summary>A scroller whose three parts lie 10 apart, ahead of the camera in its direction.</summary>
    static Transform Scroller(ScrollingScript2D.ScrollDirection direction, bool looping)
    {
        GameObject root = new GameObject("Scroller" + direction);
        // The root stays inactive while its parts and fields are set, and is activated only once
        // the ScrollingScript2D is configured.
        root.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            GameObject part = new GameObject("Part" + i);
            part.transform.parent = root.transform;
            part.transform.position = new Vector3(0f, direction == ScrollingScript2D.ScrollDirection.Up ? -10f * i : 10f * i, 0f);
        }
        ScrollingScript2D scroller = root.AddComponent<ScrollingScript2D>();
        scroller.scrollDirection = direction;
        scroller.isLooping = looping;
        scroller.offset = new Vector2(0f, 10f);
        scroller.speed = new Vector2(0f, 2f);
        scroller.direction = new Vector2(0f, 1f);
        root.SetActive(true);
        return root.transform;
    }

    [Fact]
    public void StarParticlesGetTheirRenderQueueAndSortingLayer()
    {
        Load();
        Run();

        Material star = Scene.Find<ParticleSystemRenderer>("StarParticles").sharedMaterial;
        Assert.Equal(3100, star.renderQueue);
        Assert.Equal("Star", star.name);
        ParticleSystemRenderer inGame = Scene.Find<ParticleSystemRenderer>("InGameStarParticles");
        Assert.Equal("foreground", inGame.sortingLayerName);
        Assert.Equal(4000, inGame.sortingOrder);
    }

    // Records and time.

    [Fact]
    public void ALevelRecordIsReplacedOnlyByAStrictlyHigherScore()
    {
        Load();
        NuttyPlayer player = GM.player;

        // An equal score returns false and keeps the record, 150 replaces 120, and 90 is refused.
        // An unplayed level returns the default passed in.
        Assert.True(player.PostLevelScore("Level1", 120));
        Assert.False(player.PostLevelScore("Level1", 120));
        Assert.True(player.PostLevelScore("Level1", 150));
        Assert.False(player.PostLevelScore("Level1", 90));

        Assert.Equal(150, player.GetLevelScore("Level1", 0));
        Assert.Equal(0, player.GetLevelScore("Level2", 0));
        Assert.Equal(480, player.score);
    }

    [Fact]
    public void AShuffleBagGivesEveryItemOnceARound()
    {
        // Three rounds of five draws must each give 1 to 5 exactly once, so every item comes out
        // once before any repeats.
        ShuffleBag<int> bag = new ShuffleBag<int>(new[] { 1, 2, 3, 4, 5 });

        for (int round = 0; round < 3; round++)
        {
            List<int> drawn = new List<int>();
            for (int i = 0; i < 5; i++)
                drawn.Add(bag.Next());
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, drawn.OrderBy(n => n));
        }
    }

    [Fact]
    public void PauseHoldsTheTryOnPopupUntilUnpaused()
    {
        Load();
        ToCloset();
        // While paused, a whole second of Run must not open the popup, so Closet stays on top.
        // After unpausing, 0.3 seconds is enough, as in the unpaused purchase test.
        GM.PauseGame();
        Tap("02_DU_dress_long_sunnyday");
        Run(1f);
        Assert.Equal(State.Closet, Top);

        GM.UnPauseGame();
        Run(0.3f);
        Assert.True(Shows("PurchaseConfirmation"));
    }

    [Fact]
    public void TheLevelProgressBarFillsToTheLevelScore()
    {
        Load();
        // With the score set to 0.4, the bar must reach 0.4 (to three decimal places) within 1.1
        // seconds.
        GM.CURRENT_LEVEL_SCORE = 0.4f;

        GM.UpdateLevelProgressBar();
        Run(1.1f);

        Assert.Equal(0.4f, GM.levelProgressBar.value, 3);
    }
}
