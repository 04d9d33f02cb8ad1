using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-game HUD: the score label, a pause button that opens the pause panel and stops time, and a
/// bonus label shown for one second.
/// </summary>
public class PanelMain : MonoBehaviour
{
    public Text txtScore;
    public Text txtBonus;

    public void SetTextScore(string str)
    {
        txtScore.text = str;
    }

    public void BtnPause()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        UIGamePlay.s_Instance.panelGamePause.gameObject.SetActive(true);
        GamePlayManager.s_Instance.PauseGame();
    }

    public void ActiveTextBonus()
    {
        txtBonus.gameObject.SetActive(true);
        // Invoke runs on scaled time, so if the game is paused the bonus label stays up until it
        // resumes.
        Invoke("DeActiveTextBonus", 1f);
    }

    public void DeActiveTextBonus()
    {
        txtBonus.gameObject.SetActive(false);
    }
}
