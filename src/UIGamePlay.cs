/*
 * Holds the gameplay panels and the coin text. On Start, if a restart was requested, it clears the
 * flag and starts the game at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGamePlay : SingletonOneScene<UIGamePlay>
{
    public PanelStart panelStart;
    public GameObject groupBtn;
    public PanelMain panelMain;
    public PanelGameOver panelGameOver;
    public PanelGamePause panelGamePause;
    public PanelShop panelShop;
    public Text txtCoin;

    void Start()
    {
        if (UtilsGame.isRestartGame)
        {
            // The flag is cleared before the start so that one restart request starts play only
            // once.
            UtilsGame.isRestartGame = false;
            panelStart.StartGame();
        }
    }

    public void SetTextCoin(string str)
    {
        txtCoin.text = str;
    }
}
