using UnityEngine;
using DG.Tweening;

/// <summary>
/// DOTween sequence on target. For 1 s it moves up to Y 2 while rotating to 135 degrees, then
/// scales Y to 0.2 over the next second. A relative X move of 4 runs from time 0 for the whole
/// length, and the sequence plays 4 loops, going back and forth.
/// </summary>
public class Sequences : MonoBehaviour {

    public Transform target;
    void Start()
    {
        Sequence sq = DOTween.Sequence();
        sq.Append(target.DOMoveY(2f, 1f));
        sq.Join(target.DORotate(new Vector3(0f, 135, 0), 1f, RotateMode.Fast));
        sq.Append(target.DOScaleY(0.2f, 1f));

        // At this point the sequence lasts 2 s, so the X move spans both steps.
        sq.Insert(0, target.DOMoveX(4f, sq.Duration()).SetRelative());

        sq.SetLoops(4, LoopType.Yoyo);
    }
}
