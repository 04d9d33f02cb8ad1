using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message popup with one button. ShowMyPanel sets the text, activates the parent and animates the
/// child in. ButtonClose animates the child out and then deactivates this object; EndAnim
/// deactivates it directly.
/// </summary>
public class PanelPopupOk : MonoBehaviour
{


    public Transform panelPopupOkChild;

    public Text txtPopup;




    public void ShowMyPanel(string text)
    {
        txtPopup.text = text;
        panelPopupOkChild.transform.parent.gameObject.SetActive(true);
        UtilsGame.ShowPanel(panelPopupOkChild, null);
    }

    public void EndAnim()
    {
        gameObject.SetActive(false);
    }

    public void ButtonClose()
    {
        UtilsGame.HidePanel(panelPopupOkChild, ActionHide);
    }


    void ActionHide()
    {
        gameObject.SetActive(false);
    }




}
