// Stand-in for NGUI's tweens (UITweener, TweenScale, TweenPosition, TweenColor) and EventDelegate:
// while enabled a tween runs from `from` to `to` over `duration` seconds of game time after `delay`,
// then disables itself and calls what is in onFinished.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public void Execute() { if (callback != null) callback(); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float factor;
    float waitLeft;
    bool playing;

    /// <summary>Rewinds to the start value; the next enabled frame starts over, delay included.</summary>
    public void ResetToBeginning()
    {
        playing = false;
        factor = 0f;
        Sample(0f);
    }

    public void Update()
    {
        float dt = Time.deltaTime;
        if (!playing)
        {
            playing = true;
            waitLeft = delay;
        }
        if (waitLeft > 0f)
        {
            waitLeft -= dt;
            if (waitLeft > 0f) return;
            dt = -waitLeft;
            waitLeft = 0f;
        }

        // A tween already at its end (enabled again without a reset) finishes again at once.
        factor = duration > 0f ? System.Math.Min(1f, factor + dt / duration) : 1f;
        Sample(factor);
        if (factor < 1f) return;

        enabled = false;
        foreach (EventDelegate del in onFinished.ToArray()) del.Execute();
    }

    protected abstract void Sample(float t);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float t) { transform.localScale = Vector3.Lerp(from, to, t); }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float t) { transform.localPosition = Vector3.Lerp(from, to, t); }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    /// <summary>Tints the widget on the same object, if there is one.</summary>
    protected override void Sample(float t)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.color = Color.Lerp(from, to, t);
    }
}
