using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loading overlay. LoadScene resets the bar, shows the overlay, sets the time scale to 1 and
/// starts an async load of the given scene index. Each frame the coroutine turns the load progress
/// into a percentage label and a bar fill. When the load finishes, FadeOut starts a second
/// coroutine that hides the overlay.
/// </summary>
public class PanelLoadingGame : MonoBehaviour
{
    #region All Variable

    public Image imgBackground;

    public Image fillImg;

    public Text loadingText;

    public float timeLoading = 1f;

    IEnumerator FadeInAnimate(int idLevel)
    {
        imgBackground.transform.parent.gameObject.SetActive(true);

        fillImg.fillAmount = 0;

        AsyncOperation asyncP = SceneManager.LoadSceneAsync(idLevel);
        while (!asyncP.isDone)
        {
            if(Debug.isDebugBuild)
            {
                // Debug builds also show the raw progress value on the test panel.
                UIAllGame.s_Instance.panelUniTest.SetTextDebug(asyncP.progress.ToString());
            }
            
            // Unity's load progress only reaches 0.9 before activation, so dividing by 0.9 maps it
            // to 0 to 100. For example, a progress of 0.45 shows 50%.
            int percentText = (int)(Mathf.Clamp01(asyncP.progress / 0.9f) * 100);
            loadingText.text = percentText + "%";
            fillImg.fillAmount = Mathf.Clamp01(asyncP.progress / 0.9f);

            yield return null;
        }

        FadeOut();
    }

    IEnumerator FadeOutAnimate()
    {
        yield return new WaitForSecondsRealtime(0);
        gameObject.SetActive(false);

        


    }


    #endregion All Variable

    #region All Methods

    public void LoadScene(int idLevel)
    {

        loadingText.text = 0 + "%";
        fillImg.fillAmount = 0;  

        gameObject.SetActive(true);
        // Restores normal time in case the game was paused when loading began.
        Time.timeScale = 1;
        StartCoroutine(FadeInAnimate(idLevel));
    }

    void FadeOut()
    {
        StartCoroutine(FadeOutAnimate());
    }

    #endregion

}
