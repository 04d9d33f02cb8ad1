/*
 * Runs one round of play and the screens around it. StartGame resets the static counters in
 * UtilsGame and has GameController build level 0. GameOver saves and reports a new best score,
 * swaps the main panel for the game-over panel, and may schedule an interstitial ad. PlayOn
 * restores the color and level that UtilsGame kept from before the game over and builds a fresh
 * level without resetting the score. SCORE is held only in memory, while COIN and SCORE_BEST live
 * in PlayerPrefs.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class GamePlayManager : SingletonOneScene<GamePlayManager>
{
    [SerializeField]
    private GameObject uiElementBlocker;

    /// <summary>
    /// Indexed by ball id: ItemShop reads lstSpriteBall[idBall] for unlocked balls, so the list
    /// order must match the ball ids.
    /// </summary>
    public List<Sprite> lstSpriteBall = new List<Sprite>();
    private int score;
    /// <summary>
    /// Every assignment also redraws the score label in the main panel, so code should set the
    /// property rather than the field.
    /// </summary>
    public int SCORE
    {
        get
        {
            return score;
        }

        set
        {
            score = value;
            UIGamePlay.s_Instance.panelMain.SetTextScore(score.ToString());
        }
    }
    /// <summary>
    /// Stored under the PlayerPrefs key "COIN", so it persists between sessions and reads 0 when
    /// nothing has been saved. Each set also redraws the coin label.
    /// </summary>
    public int COIN
    {
        get
        {
            return PlayerPrefs.GetInt("COIN");
        }

        set
        {
            PlayerPrefs.SetInt("COIN", value);
            UIGamePlay.s_Instance.SetTextCoin(COIN.ToString());
        }
    }
    /// <summary>
    /// Persisted in PlayerPrefs but does not touch the UI; GameOver writes the best-score label
    /// itself.
    /// </summary>
    public int SCORE_BEST
    {
        get
        {
            return PlayerPrefs.GetInt("SCORE_BEST");

        }

        set
        {
            PlayerPrefs.SetInt("SCORE_BEST", value);
        }
    }
    public GameObject objInGame;
    public Sprite spriteQuestionMark;


    GoogleGameServiceManager _serviceManager;

    void Start()
    {
        // Needs a GameObject named "Services" that carries GoogleGameServiceManager; GameOver uses
        // it to submit scores.
        _serviceManager = GameObject.Find("Services").GetComponent<GoogleGameServiceManager>();

        if(DataGame.s_Instance.NOADS == 0)
        {
            AdManager.s_Instance.ShowBanner();
        }

        SoundControl.s_Instance.PlayMusicMX(CATEGORYSOUND.MusicMenu, 1);

        // The self-assignment runs the setter, so the coin label shows the stored balance as soon
        // as the scene starts.
        COIN = COIN;
    }

    

    public void StartGame()
    {
        Debug.Log(" start game!!!!!!!!!!!!!!!!!!!!!!!!");
        UtilsGame.IdColorFirst = ColorController.s_Instance.GetRandomColorCircleDTO().id;
        UtilsGame.countCircleCreate = 0;
        UtilsGame.level = 0;
        GameController.s_Instance.currentLevel = GameConfig.s_Instance.GetLevel(0);
        GameController.s_Instance.CreateNewBallInNewLevel();
        // Relies on GameController having at least one circle in lstCircle after
        // CreateNewBallInNewLevel.
        GameController.s_Instance.lstCircle[0].CreateCircleFirst();
        // Reset through the property so the label shows 0.
        SCORE = 0;
    }


    // game play

    public void PauseGame()
    {
        // Stops physics and scaled-time updates, and delays any pending Invoke calls, until
        // ResumeGame sets the scale back to 1.
        Time.timeScale = 0;
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;
    }

    public void GameOver()
    {
        Debug.Log(" % % % % % % % % % % % % % % % % % % % % % % %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%% ");

        // Range(0, 10) returns 0 to 9 and only 0 to 4 pass, so about half of the game overs show
        // an interstitial when ads are enabled.
        if (DataGame.s_Instance.NOADS == 0 && UnityEngine.Random.Range(0, 10) < 5)
        {
            // The blocker absorbs taps during the 0.75 s wait; PlayInterstitialAfterGameOver turns
            // it off again.
            uiElementBlocker.SetActive(true);
            Invoke("PlayInterstitialAfterGameOver", 0.75f);
        }

        

        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.GameOver);
        UIGamePlay.s_Instance.panelMain.DeActiveTextBonus();
        // Paint.InvokeGameOver compares this counter with 8 to choose between bonus mode and game
        // over, so it must start again from 0.
        UtilsGame.countCircleCreate = 0;
        // Only a strictly higher score is saved and submitted. For example, with a best of 12, a
        // score of 15 stores and submits 15, while a score of 12 changes nothing.
        if (SCORE_BEST < SCORE)
        {
            SCORE_BEST = SCORE;
            _serviceManager.AddScore(SCORE_BEST);
        }
        UIGamePlay.s_Instance.panelGameOver.SetTextScore(SCORE.ToString());
        UIGamePlay.s_Instance.panelGameOver.SetTextBest(SCORE_BEST.ToString());

        objInGame.gameObject.SetActive(false);
        UIGamePlay.s_Instance.panelMain.gameObject.SetActive(false);
        UIGamePlay.s_Instance.panelGameOver.gameObject.SetActive(true);
        // The game-over buttons become interactable 0.75 s later, through the panel's own Invoke.
        UIGamePlay.s_Instance.panelGameOver.EnableBtns();

        UtilsGame.isBonusMode = false;
    }

    private void PlayInterstitialAfterGameOver()
    {
        AdManager.s_Instance.ShowInterstitial();
        uiElementBlocker.SetActive(false);
    }

    public void RestartGame()
    {
        // UtilsGame holds this flag statically, so it survives the scene reload on the next line.
        UtilsGame.isRestartGame = true;
        SceneManager.LoadScene((int)UtilsGame.TYPESCENE.HomeScene);
    }

    public void PlayOn()
    {
        // Both the controller and UtilsGame get the color saved before the game over, so the
        // continued run matches the failed one.
        GameController.s_Instance.colorCircleDTO = UtilsGame.colorCircleBallOld;
        UtilsGame.colorCircleBall = UtilsGame.colorCircleBallOld;
        GameController.s_Instance.currentLevel = UtilsGame.levelOld;
        objInGame.gameObject.SetActive(true);
        GameController.s_Instance.circleBonus.gameObject.SetActive(false);
        GameController.s_Instance.lstCircle[0].transform.parent.gameObject.SetActive(true);
        UIGamePlay.s_Instance.panelMain.gameObject.SetActive(true);
        UIGamePlay.s_Instance.panelGameOver.gameObject.SetActive(false);
        // SCORE is left as it was, so the player continues with the points already earned.
        GameController.s_Instance.CreateNewLevel();
    }

}
