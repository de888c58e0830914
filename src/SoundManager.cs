/*
 * Central audio player with three AudioSources: one for looping menu music, one shared by most
 * sound effects, and one for star pops. Instance finds the scene's SoundManager on first use and
 * then caches it. Sound starts muted because Awake calls MuteAllSounds. isSoundEnabled then gates
 * every Play* method until ResumeAllSounds runs. Each effect request assigns its clip to the
 * shared source but calls Play only if that source is not already playing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource mainMenuBGMAudioSource;
    public AudioSource sfxAudioSource;
	public AudioSource starsPopAudioSource;

    /// <summary>
    /// sfxClips is indexed by the integer value of SoundClipName, so its order must match the enum:
    /// Tap at 0, Congratulations at 1, and so on up to Popup at 16.
    /// </summary>
    public AudioClip[] sfxClips;
    public AudioClip[] bgmClips;
    public AudioClip[] itemChangeClips;
    public AudioClip[] photoshootClips;

    private static SoundManager instance;
    private ShuffleBag<AudioClip> randomSoundsBag;
    private ShuffleBag<AudioClip> randomPhotoshootSoundsBag;

    public bool isSoundEnabled = true;

	public enum SoundClipName
	{
		Tap,
		Congratulations,
		VoteDetails,
		Level1,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6,
		Level7,
		Level8,
		Photoshoot,
        CameraShutter,
        StarPop,
        Magical,
        StarSplash,
        Popup
	}


    public static SoundManager Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;
            return instance;
        }
    }


    void Awake()
    {
		sfxAudioSource.maxDistance = 5;
		sfxAudioSource.minDistance = 5;
		starsPopAudioSource.volume = 0.8f;
        // Muting here sets isSoundEnabled to false and sets the sfxAudioSource volume to 0, so
        // nothing plays until ResumeAllSounds. The field's default of true is what lets
        // MuteAllSounds take effect.
        MuteAllSounds();
        // A bag is built only for a non-empty clip array. The random play methods check the same
        // lengths before calling Next, so they do not reach a missing bag.
        if (itemChangeClips.Length > 0)
        {
            randomSoundsBag = new ShuffleBag<AudioClip>(itemChangeClips);
        }

        if (photoshootClips.Length > 0)
        {
            randomPhotoshootSoundsBag = new ShuffleBag<AudioClip>(photoshootClips);
        }
    }

    private void gameManager_OnGameStateChanged(GameManager.GameState changedState)
    {

    }



    public void PlayMainMenuBGMClip()
    {
        // Always plays bgmClips[0]. Play is skipped while sound is muted or the clip is already
        // playing, so repeated calls do not restart the music; ResumeAllSounds starts it.
        mainMenuBGMAudioSource.clip = bgmClips[0];
		mainMenuBGMAudioSource.volume = 0.5f;

        mainMenuBGMAudioSource.loop = true;
        if (isSoundEnabled && !mainMenuBGMAudioSource.isPlaying)
        {
            mainMenuBGMAudioSource.Play();
        }
    }

    private void PlayPlayBGMClip()
    {

    }


    public void StopAudioSource(AudioSource source)
    {
        source.Stop();
    }

    public void PlayLevelDetailClip(string levelName, bool loop)
    {


        // A name outside Level1 to Level8 leaves the previous clip in place, and that clip is
        // replayed if the source is idle.
        switch (levelName)
        {
            case "Level1":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level1];
                break;
            case "Level2":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level2];
                break;
            case "Level3":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level3];
                break;
            case "Level4":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level4];
                break;
            case "Level5":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level5];
                break;
            case "Level6":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level6];
                break;
            case "Level7":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level7];
                break;
            case "Level8":
                sfxAudioSource.clip = sfxClips[(int)SoundClipName.Level8];
                break;

        }

        sfxAudioSource.loop = loop;
        
        if (isSoundEnabled && !sfxAudioSource.isPlaying)
        {
            sfxAudioSource.Play();
        }
    }

    public void PlaySFXClip(SoundClipName clipIndex, bool loop = false)
    {
        sfxAudioSource.clip = sfxClips[(int)clipIndex];
        sfxAudioSource.loop = loop;

        if (isSoundEnabled && !sfxAudioSource.isPlaying)
        {
            sfxAudioSource.Play();
        }
    }

    public void PlayRandomSFXClip()
    {
        if (itemChangeClips.Length > 0)
        {
            sfxAudioSource.clip = randomSoundsBag.Next();
            sfxAudioSource.loop = false;

            if (isSoundEnabled && !sfxAudioSource.isPlaying)
            {
                sfxAudioSource.Play();
            }
        }
    }
    public void PlayRandomPhotoshootClip()
    {
        if (photoshootClips.Length > 0)
        {
            sfxAudioSource.clip = randomPhotoshootSoundsBag.Next();
            sfxAudioSource.loop = false;

            if (isSoundEnabled && !sfxAudioSource.isPlaying)
            {
                sfxAudioSource.Play();
            }
        }
    }

	public void PlayStarPopClip(SoundClipName clipIndex, bool loop)
	{
		starsPopAudioSource.clip = sfxClips[(int)clipIndex];
		starsPopAudioSource.loop = loop;
		
		if (isSoundEnabled && !starsPopAudioSource.isPlaying)
		{
			starsPopAudioSource.Play();
		}
	}

	public void SFXVolumeControl()
	{
		// Reads the value of UIProgressBar.current, the control whose change event is running, and
		// applies it to both effect sources.
		sfxAudioSource.volume = UIProgressBar.current.value;
		starsPopAudioSource.volume = UIProgressBar.current.value ;
	}

	public void MainVolumeControl()
	{
		mainMenuBGMAudioSource.volume = UIProgressBar.current.value;
	}

    public void StopAllSounds()
    {
        mainMenuBGMAudioSource.Stop();
        sfxAudioSource.Stop();
    }

    public void MuteAllSounds()
    {
        // The isSoundEnabled check makes repeated mutes do nothing. Music is paused rather than
        // stopped, so ResumeAllSounds continues it from the same point. Effects are silenced
        // through volume only, and starsPopAudioSource is left unchanged.
        if (isSoundEnabled)
        {
            isSoundEnabled = false;
            mainMenuBGMAudioSource.Pause();
			sfxAudioSource.volume = 0;
        }
    }

    public void ResumeAllSounds()
    {
        if (!isSoundEnabled)
        {
            isSoundEnabled = true;

            if (!mainMenuBGMAudioSource.isPlaying)
            {
                mainMenuBGMAudioSource.Play();
            }
            // Resuming restores fixed volumes of 0.7 and 0.8, not any value set earlier through
            // the volume controls.
            sfxAudioSource.volume = 0.7f;
			starsPopAudioSource.volume = 0.8f;
        }
    }
}
