// Stand-in for DOTween: a small tween engine, run each frame by a behaviour on a hidden object that survives scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening;

public enum LoopType { Yoyo }

public enum RotateMode { Fast }

public abstract class Tween
{
    internal static List<Tween> running = new List<Tween>();
    static TweenDriver driver;
    internal bool begun, relative;
    int loops = 1;
    bool yoyo;
    float elapsed;
    Action done;

    protected Tween()
    {
        if (driver == null)
        {
            running.Clear();
            driver = new GameObject("[DOTween]").AddComponent<TweenDriver>();
            UnityEngine.Object.DontDestroyOnLoad(driver);
        }
        running.Add(this);
    }

    public abstract float Duration();

    internal abstract void Goto(float time);

    public Tween OnComplete(Action action) { done = action; return this; }

    public Tween SetRelative() { relative = true; return this; }

    /// <summary>
    /// A count of -1 ends the tween on its first step here, unlike DOTween, where -1 loops forever.
    /// </summary>
    public Tween SetLoops(int count, LoopType type)
    {
        loops = count;
        yoyo = type == LoopType.Yoyo;
        return this;
    }

    internal bool Step(float dt)
    {
        elapsed += dt;
        float d = Duration();
        if (elapsed >= d * loops)
        {
            Goto(yoyo && loops % 2 == 0 ? 0 : d);
            done?.Invoke();
            return true;
        }
        int loop = (int)(elapsed / d);
        float t = elapsed - loop * d;
        Goto(yoyo && loop % 2 == 1 ? d - t : t);
        return false;
    }
}

class TweenDriver : MonoBehaviour
{
    void Update() => Tween.running.ToList().ForEach(t => { if (t.Step(Time.deltaTime)) Tween.running.Remove(t); });
}

public class Tweener : Tween
{
    Func<Vector3> get;
    Action<Vector3> set;
    Vector3 end;
    float duration;
    Vector3 from, to;

    internal Tweener(Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
    {
        this.get = get;
        this.set = set;
        this.end = end;
        this.duration = duration;
    }

    public override float Duration() => duration;

    internal override void Goto(float time)
    {
        if (!begun)
        {
            begun = true;
            from = get();
            to = relative ? from + end : end;
        }
        // Values move linearly here, unlike DOTween, whose default ease is OutQuad.
        float k = duration > 0 ? time / duration : 1;
        set(from * (1 - k) + to * k);
    }
}

public class Sequence : Tween
{
    List<(float at, Tween tween)> items = new List<(float, Tween)>();
    float last;

    public Sequence Append(Tween tween) => Insert(Duration(), tween);

    public Sequence Join(Tween tween) => Insert(last, tween);

    public Sequence Insert(float at, Tween tween)
    {
        running.Remove(tween);
        items.Add((at, tween));
        last = at;
        return this;
    }

    public override float Duration() => items.Select(i => i.at + i.tween.Duration()).DefaultIfEmpty(0).Max();

    internal override void Goto(float time)
    {
        foreach (var i in items)
            if (time >= i.at || i.tween.begun)
                i.tween.Goto(Math.Clamp(time - i.at, 0, i.tween.Duration()));
    }
}

public static class DOTween
{
    public static Sequence Sequence() => new Sequence();
}

public static class ShortcutExtensions
{
    public static Tweener DOScale(this Transform t, float scale, float duration) =>
        new Tweener(() => t.localScale, v => t.localScale = v, new Vector3(scale, scale, scale), duration);

    public static Tweener DOScaleY(this Transform t, float scale, float duration) =>
        new Tweener(() => t.localScale, v => t.localScale.y = v.y, new Vector3(0, scale, 0), duration);

    public static Tweener DOMoveX(this Transform t, float x, float duration) =>
        new Tweener(() => t.position, v => t.position.x = v.x, new Vector3(x, 0, 0), duration);

    public static Tweener DOMoveY(this Transform t, float y, float duration) =>
        new Tweener(() => t.position, v => t.position.y = v.y, new Vector3(0, y, 0), duration);

    /// <summary>
    /// The mode is ignored and each angle is interpolated on its own, unlike DOTween's Fast mode,
    /// which takes the shortest rotation.
    /// </summary>
    public static Tweener DORotate(this Transform t, Vector3 angles, float duration, RotateMode mode) =>
        new Tweener(() => t.eulerAngles, v => t.eulerAngles = v, angles, duration);
}
