/*
 * Plays clips chosen by category, with the enum value used as the index into clips, and sets both
 * volumes from the saved SOUND and MUSIC flags.
 */
using UnityEngine;

public enum CATEGORYSOUND
{
    MusicMenu = 0,
    Select,
    GameOver,
    PurchaseSound
}

public class SoundControl : SingletonParent<SoundControl>
{
    public AudioSource musicSource;
    public AudioSource fxSource;
    public AudioClip[] clips;

    void Start()
    {
        SetVolume();
    }

    public void PlaySoundFX(CATEGORYSOUND category)
    {
        fxSource.PlayOneShot(clips[(int)category]);
    }

    public void PlayMusicMX(CATEGORYSOUND category, int loop)
    {
        musicSource.clip = clips[(int)category];
        musicSource.loop = loop == 1;
        musicSource.Play();
    }

    public void SetVolume()
    {
        // A stored 0 mutes the source and the default of 1 plays it at full volume.
        fxSource.volume = DataGame.s_Instance.SOUND;
        musicSource.volume = DataGame.s_Instance.MUSIC;
    }
}
