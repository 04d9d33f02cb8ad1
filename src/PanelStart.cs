using UnityEngine;

/// <summary>
/// Start button: sets UtilsGame.isStartGame, hides the start panel and button group, shows the HUD
/// and then lets GamePlayManager.StartGame build the first level.
/// </summary>
public class PanelStart : MonoBehaviour
{
    public void StartGame()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);

        UtilsGame.isStartGame = true;
        UIGamePlay.s_Instance.panelStart.gameObject.SetActive(false);
        UIGamePlay.s_Instance.groupBtn.SetActive(false);
        UIGamePlay.s_Instance.panelMain.gameObject.SetActive(true);
        GamePlayManager.s_Instance.StartGame();
    }
}
