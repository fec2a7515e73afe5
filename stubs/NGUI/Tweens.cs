// Stand-in for the NGUI widget library's tweens: a tween moves its value over the frames of its
// duration and, at the end, sends callWhenFinished to its eventReceiver.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    float factor;
    bool forward = true;

    public float tweenFactor { get { return factor; } }

    void Update()
    {
        // Progress here is linear and runs once. NGUI's tweener also applies its easing method and
        // its Loop and PingPong styles, which this stub lacks.
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        factor = Mathf.Clamp01(factor + (forward ? step : -step));
        Sample(factor);
        if ((forward && factor >= 1f) || (!forward && factor <= 0f))
        {
            enabled = false;
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected abstract void Sample(float t);

    public void Reset()
    {
        factor = forward ? 0f : 1f;
        Sample(factor);
    }

    public void Play(bool playForward)
    {
        forward = playForward;
        enabled = true;
    }

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null) tween = go.AddComponent<T>();
        tween.duration = duration;
        tween.forward = true;
        tween.factor = 0f;
        tween.eventReceiver = null;
        tween.callWhenFinished = null;
        tween.enabled = true;
        return tween;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float t) { transform.localPosition = from + (to - from) * t; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = Begin<TweenPosition>(go, duration);
        tween.from = go.transform.localPosition;
        tween.to = pos;
        return tween;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float t)
    {
        foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true)) w.alpha = from + (to - from) * t;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = Begin<TweenAlpha>(go, duration);
        UIWidget w = go.GetComponent<UIWidget>();
        tween.from = w != null ? w.alpha : 1f;
        tween.to = alpha;
        return tween;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void Sample(float t)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.color = new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
    }
}
