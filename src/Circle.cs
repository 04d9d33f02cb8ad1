/*
 * Resets a ring of paint pieces for the current level: the first numberPaintInCircle entries of
 * lstPaint are shown and spread evenly around the circle, and the rest are hidden; each entry is
 * cleared, turned grey and has its effect hidden, and its coin shows only in bonus mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class Circle : MonoBehaviour
{
    public List<Paint> lstPaint = new List<Paint>();

    public void CreateCircleFirst()
    {
        int count = GameController.s_Instance.currentLevel.numberPaintInCircle;
        for (int i = 0; i < lstPaint.Count; i++)
        {
            Paint paint = lstPaint[i];
            paint.gameObject.SetActive(i < count);
            // With count 4, pieces 0 to 3 get 0, 90, 180 and 270 degrees.
            paint.transform.eulerAngles = new Vector3(0, 0, 360f * i / count);
            paint.ClearTypePaint();
            paint.SetColor(ColorController.s_Instance.GetMainColorDTO());
            paint.objEffect.SetActive(false);
            paint.coinObj.SetActive(UtilsGame.isBonusMode);
        }
    }
}
