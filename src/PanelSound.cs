using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sound and music toggles stored in DataGame as 0 (off) or 1 (on). imgBtnSoundMusic[0] is the
/// sound button and [1] the music button; spOnOff[0] is shown when a setting is on and spOnOff[1]
/// when it is off. Each press flips its flag, swaps the sprite, plays the click and calls
/// SoundControl.SetVolume.
/// </summary>
public class PanelSound : MonoBehaviour
{
    public Image[] imgBtnSoundMusic;
    public Sprite[] spOnOff;

    void Start()
    {
        // Makes the sprites match the saved settings when the panel first appears.
        CheckStart();
    }

    void CheckStart()
    {
        if(DataGame.s_Instance.SOUND == 0)
        {
            imgBtnSoundMusic[0].sprite = spOnOff[1];
        }
        else
        {
            imgBtnSoundMusic[0].sprite = spOnOff[0];
        }

        if(DataGame.s_Instance.MUSIC == 0)
        {
            imgBtnSoundMusic[1].sprite = spOnOff[1];
        }
        else
        {
            imgBtnSoundMusic[1].sprite = spOnOff[0];
        }
    }

    public void BtnSound()
    {
        if(DataGame.s_Instance.SOUND == 0)
        {
            DataGame.s_Instance.SOUND = 1;
            imgBtnSoundMusic[0].sprite = spOnOff[0];
        }
        else
        {
            DataGame.s_Instance.SOUND = 0;
            imgBtnSoundMusic[0].sprite = spOnOff[1];
        }

        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        // Called after the flag is written, so SoundControl sees the new setting.
        SoundControl.s_Instance.SetVolume();
    }

    public void BtnMusic()
    {
        if (DataGame.s_Instance.MUSIC == 0)
        {
            DataGame.s_Instance.MUSIC = 1;
            imgBtnSoundMusic[1].sprite = spOnOff[0];
        }
        else
        {
            DataGame.s_Instance.MUSIC = 0;
          
            imgBtnSoundMusic[1].sprite = spOnOff[1];
        }

        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        SoundControl.s_Instance.SetVolume();
    }
}
