using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Debug panel: shows text such as load progress and can delete every PlayerPrefs key, including
/// COIN and SCORE_BEST.
/// </summary>
public class PanelUniTest : MonoBehaviour
{
    public GameObject[] lstChild;

    public Text txtDebug;





    public void SetTextDebug(string s)
    {
        txtDebug.text = s;
    }

    public void BtnDelAllData()
    {
        PlayerPrefs.DeleteAll();
    }



}
