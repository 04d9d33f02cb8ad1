/*
 * Pause overlay: resume sets the time scale back to 1 and hides the overlay, and quit calls
 * Application.Quit.
 */
using UnityEngine;

public class PanelGamePause : MonoBehaviour
{
    public void BtnResumeGame()
    {
        GamePlayManager.s_Instance.ResumeGame();
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        gameObject.SetActive(false);
    }

    public void BtnQuit()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        Application.Quit();
    }
}
