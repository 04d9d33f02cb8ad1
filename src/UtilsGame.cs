/*
 * Keeps game state (level, mode and colors) in statics so that it lasts across scene loads, and
 * animates panels. ShowPanel snaps a panel to zero and grows it to full size in 0.25 s, while
 * HidePanel shrinks it from its current size; both then run the given action if one is given.
 */
using System;
using DG.Tweening;
using UnityEngine;

public static class UtilsGame
{
    public enum TYPESCENE
    {
        SplashScene = 0,
        HomeScene
    }

    public static int IdColorFirst;
    public static int countCircleCreate;
    public static int level;
    public static bool isBonusMode;
    public static bool isRestartGame;
    public static bool isStartGame;
    public static ColorCircleDTO colorCircleBall;
    public static ColorCircleDTO colorCircleBallOld;
    public static Level levelOld;

    public static void ShowPanel(Transform panel, Action action)
    {
        panel.localScale = Vector3.zero;
        panel.DOScale(1f, 0.25f).OnComplete(() => action?.Invoke());
    }

    public static void HidePanel(Transform panel, Action action)
    {
        panel.DOScale(0f, 0.25f).OnComplete(() => action?.Invoke());
    }
}
