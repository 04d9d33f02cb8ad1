/*
 * Shop slot for the ball with id idBall. Start shows a question-mark sprite while the ball is
 * locked and the ball sprite once it is unlocked, and shows the select marker if this ball is the
 * current choice. BtnUnlock either buys a locked ball for 50 coins or selects an unlocked one.
 * Both paths first clear every slot's marker through PanelShop and then mark this one, so only one
 * marker shows at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemShop : MonoBehaviour
{
    [SerializeField]
    int idBall;

    public Text txtPrice;
    public Image imgBall;
    public GameObject imgBallSelect;

    bool isUnlock;

    void Start()
    {
        if (DataGame.s_Instance.IDBallSelect == idBall)
        {
            imgBallSelect.gameObject.SetActive(true);
        }
        else
        {
            imgBallSelect.gameObject.SetActive(false);
        }

        // DataGame.GetBall returns 0 for a ball that is still locked.
        if (DataGame.s_Instance.GetBall(idBall) == 0)
        {
            isUnlock = false;
            imgBall.sprite = GamePlayManager.s_Instance.spriteQuestionMark;
        }
        else
        {
            isUnlock = true;
            imgBall.sprite = GamePlayManager.s_Instance.lstSpriteBall[idBall];
        }
    }
    public void BtnUnlock()
    {
        SoundControl.s_Instance.PlaySoundFX(CATEGORYSOUND.PurchaseSound);

        if (!isUnlock)
        {
            // With fewer than 50 coins only the purchase sound plays and nothing changes.
            if (GamePlayManager.s_Instance.COIN >= 50)
            {
                // The COIN setter saves the new balance to PlayerPrefs and redraws the coin label.
                GamePlayManager.s_Instance.COIN -= 50;
                // Buying also selects the ball, so a purchase is followed straight away by the
                // same steps as the selection branch.
                DataGame.s_Instance.SetBall(idBall, 1);
                UIGamePlay.s_Instance.panelShop.DeactiveSelectAllItemShop();
                DataGame.s_Instance.IDBallSelect = idBall;
                imgBall.sprite = GamePlayManager.s_Instance.lstSpriteBall[idBall];

                imgBallSelect.gameObject.SetActive(true);
                isUnlock = true;
            }
        }
        else
        {
            UIGamePlay.s_Instance.panelShop.DeactiveSelectAllItemShop();
            DataGame.s_Instance.IDBallSelect = idBall;
            imgBallSelect.gameObject.SetActive(true);
        }

        
    }

    public void DeactiveObjSelect()
    {
        imgBallSelect.gameObject.SetActive(false);
    }

}
