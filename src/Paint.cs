/*
 * Paint segment that reacts to ball hits. Each collision squashes the transform three levels up
 * and collects the coin if one is shown. A first hit colors the segment and, after 0.1 s, tells
 * GameController to continue. A hit on an already colored segment ends the run, or opens bonus
 * mode once 8 or more circles have been made. ClearTypePaint makes the segment hittable again.
 */
using DG.Tweening;
using UnityEngine;

public class Paint : MonoBehaviour
{
    [SerializeField]
    public ColorCircle colorCircle;
    public GameObject coinObj;

    public GameObject objEffect;
    public enum TypePaint
    {
        NoColor = 0,
        HaveColor
    }

    public TypePaint status;

    public void SetColor(ColorCircleDTO dto)
    {
        colorCircle.SetColor(dto);
    }

    public void ClearTypePaint()
    {
        status = TypePaint.NoColor;
    }

    public void SetStatus()
    {
        status = TypePaint.HaveColor;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        TestPunch();
        if (coinObj.activeSelf)
        {
            coinObj.SetActive(false);
            // The increment goes through the COIN setter, so the coin is saved and the label
            // updates.
            GamePlayManager.s_Instance.COIN++;
        }

        // The status changes at once, not after the delay, so a second contact within the 0.1 s
        // already counts as a repeat hit.
        if (status == TypePaint.NoColor)
        {
            SetStatus();
            objEffect.SetActive(true);
            Invoke("InvokeChangeColor", 0.1f);
        }
        else
        {
            Invoke("InvokeGameOver", 0.1f);
        }
    }


    void InvokeGameOver()
    {
        colorCircle.SetColor(ColorController.s_Instance.GetMainColorDTO());
        
        // For example, a count of 8 leads to the bonus game and a reset of the counter, while a
        // count of 7 leads to GamePlayManager.GameOver.
        if(UtilsGame.countCircleCreate >= 8)
        {
            UtilsGame.countCircleCreate = 0;
            GameController.s_Instance.GotoBonusGame();
        }
        else
        {
            GamePlayManager.s_Instance.GameOver();
        }
    }

    void InvokeChangeColor()
    {
        objEffect.gameObject.SetActive(false);
        colorCircle.SetColor(UtilsGame.colorCircleBall);
        GameController.s_Instance.ActionBall();
    }

    public void TestPunch()
    {
        // The object squashes to 0.975 in Y over 0.05 s and then returns to 1 over 0.05 s, 0.1 s
        // in total, the same length as the Invoke delays above.
        Tweener tw1 = transform.parent.parent.parent.transform.DOScaleY(0.975f, 0.05f);
        tw1.OnComplete(() =>
        {
            transform.parent.parent.parent.transform.DOScaleY(1f, 0.05f);
        });
    }
    
}
