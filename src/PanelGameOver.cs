/*
 * Game-over screen. It shows the score and best score and makes its buttons interactable 0.75 s
 * after GamePlayManager.GameOver calls EnableBtns. It sends restart, home and play-on requests on
 * to the matching services. Play-on only asks the AdManager on the "Services" object for a
 * rewarded video; the rest of the flow happens elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelGameOver : MonoBehaviour
{
    [SerializeField]
    private Button[] enableAndDisablingBtns;
    AdManager _admanager;

    public Text txtBest;
    public  Text txtScore;
    // Use this for initialization
    void Start()
    {
        // Requires a GameObject named "Services" with an AdManager; without it GameObject.Find
        // returns null and this line throws.
        _admanager = GameObject.Find("Services").GetComponent<AdManager>();
    }

    public void EnableBtns()
    {
        Invoke("EnablingBtnsAfterGameOver", 0.75f);
    }

    void EnablingBtnsAfterGameOver()
    {
        for (int i = 0; i < enableAndDisablingBtns.Length; i++)
        {
            enableAndDisablingBtns[i].interactable = true;
           
        }

    }

    public void SetTextBest(string str)
    {
        txtBest.text = str;
    }

    public void SetTextScore(string str)
    {
        txtScore.text = str;
    }



    public void BtnRestart()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        // Shows an interstitial and then immediately calls RestartGame, which sets the restart
        // flag and reloads the home scene.
        AdManager.s_Instance.ShowInterstitial();
        GamePlayManager.s_Instance.RestartGame();
    }

    public void BtnGoHome()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        
        // Unlike BtnRestart, this leaves UtilsGame.isRestartGame unset and shows no ad.
        SceneManager.LoadScene((int)UtilsGame.TYPESCENE.HomeScene);
    }

    public void BtnPlayOn()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.Select);
        _admanager.ShowRewardBasedVideo();
    }

    void DisableBtns()
    {
        for (int i = 0; i < enableAndDisablingBtns.Length; i++)
        {
        
            enableAndDisablingBtns[i].interactable = false;
        }
    }

    public void BtnNoAds()
    {

    }

    public void BtnVideo()
    {

    }

    public void BtnShare()
    {

    }


}
