using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rate prompt. "Rate now" opens the store page, sets DataGame.IsRateGame to 1 and hides the
/// prompt. "Remind later" only hides it, so the flag stays as it was.
/// </summary>
public class PanelRateGame : MonoBehaviour
{

    public Transform panelRateGameChild;

    public void ShowMyPanel()
    {
        panelRateGameChild.transform.parent.gameObject.SetActive(true);
        UtilsGame.ShowPanel(panelRateGameChild, null);
    }

    public void BtnRateNow()
    {
        Application.OpenURL("market://details?id=com.example.colorgame");
        DataGame.s_Instance.IsRateGame = 1;
        UtilsGame.HidePanel(panelRateGameChild, ActionHide);
    }

    public void BtnRemindLate()
    {
        UtilsGame.HidePanel(panelRateGameChild, ActionHide);
    }

    void ActionHide()
    {
        gameObject.SetActive(false);
    }
}
