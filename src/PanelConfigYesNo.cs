using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirmation dialog. ShowPanelAction stores the callback, sets the message and animates the
/// child in through UtilsGame. Yes runs the callback only after the hide animation finishes and
/// then deactivates the dialog; No only hides it.
/// </summary>
public class PanelConfigYesNo : MonoBehaviour
{
    public Transform panelYesNoChild;

    public Text txtMsg;



    Action myAction;

    public void ShowPanelAction(string msg , Action action)
    {
        // Each call replaces the stored callback, so only the latest request is answered.
        myAction = action;
        txtMsg.text = msg;
        panelYesNoChild.transform.parent.gameObject.SetActive(true);
        UtilsGame.ShowPanel(panelYesNoChild, null);
    }

    public void ButtonNo()
    {
        UtilsGame.HidePanel(panelYesNoChild,ActionHide);
    }

    public void ButtonYes()
    {
        UtilsGame.HidePanel(panelYesNoChild, EventYes);
    }


    void ActionHide()
    {
        gameObject.SetActive(false);
    }

    void EventYes()
    {
        if(myAction != null)
        {
            myAction();
            ActionHide();
        }
    }
}
