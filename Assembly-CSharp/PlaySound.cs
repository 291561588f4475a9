/*
 * Plays the game's sound effects and controls its background music, each gated by a flag in
 * MyAudioSettings where 1 means on. Awake stores this object's AudioSource in a static field so
 * static methods can play or pause music, then publishes the component as instance. Effects play
 * their clip at this object's position.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

    public static AudioSource audioEffect;
    public AudioClip buttonClickSound;
    public AudioClip AirplaneSound;
    public AudioClip ExplosionSound;
    public AudioClip[] deathSound;
    public AudioClip[] crowSound;
    /// <summary>
    /// Starts at 1 so the first PlayDeathSound flips it to 0 and plays deathSound[0]; later calls
    /// alternate, so deathSound needs at least two clips.
    /// </summary>
    private static int deathSoundIndex = 1;

    public static PlaySound instance;

	// Use this for initialization
	void Awake () {
        audioEffect = gameObject.audio;

        BgMusicCheck();

        instance = this;
	}

    /// <summary>
    /// Reapplies the music flag each time the object is re-enabled.
    /// </summary>
    void OnEnable()
    {
        BgMusicCheck();
    }

    public static void PlayEffect(AudioSource audioSrc, AudioClip clip, float volume = 1)
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            audioSrc.PlayOneShot(clip, volume);
        }
    }
    public void PlayAirplaneSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            // Inside this check soundEffects is 1, so the clip always plays at full volume.
            AudioSource.PlayClipAtPoint(AirplaneSound, transform.position, MyAudioSettings.soundEffects);
        }
    }

    public void PlayExplosionSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(ExplosionSound, transform.position, MyAudioSettings.soundEffects);
        }
    }

    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(clip, position, volume);
        }
    }


    /// <summary>
    /// Any background value other than 1 pauses the shared source.
    /// </summary>
    public static void BgMusicCheck()
    {
        if (MyAudioSettings.background == 1)
        {
            audioEffect.Play();
        }
        else
        {
            audioEffect.Pause();
        }
    }

    public static void PauseBgMusic()
    {
        audioEffect.Pause();
    }

    public void PlayButtonSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClickSound, transform.position, MyAudioSettings.soundEffects);
        }
    }

    public void PlayDeathSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            deathSoundIndex = 1 - deathSoundIndex; // 0=>1,1=>0
            AudioSource.PlayClipAtPoint(deathSound[deathSoundIndex], transform.position, MyAudioSettings.soundEffects);
        }
    }

    public void PlayCrowSound_1()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            // PlayCrowSound_1 plays index 0 and PlayCrowSound_2 plays index 1, so crowSound needs
            // at least two clips.
            AudioSource.PlayClipAtPoint(crowSound[0], transform.position, MyAudioSettings.soundEffects);
        }
    }

    public void PlayCrowSound_2()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(crowSound[1], transform.position, MyAudioSettings.soundEffects);
        }
    }
}
