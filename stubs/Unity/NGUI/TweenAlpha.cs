// Stand-in for NGUI (Unity UI plug-in): tweens the alpha of the widget or panel on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect m_Rect;
    private float m_Alpha = 1f;

    private UIRect rect
    {
        get
        {
            if (m_Rect == null)
            {
                m_Rect = GetComponent<UIRect>();
                if (m_Rect == null)
                {
                    m_Rect = GetComponentInChildren<UIRect>();
                }
            }
            return m_Rect;
        }
    }

    /// <summary>The alpha of the object's widget or panel (the tween's own value when it has none).</summary>
    public float value
    {
        get
        {
            UIRect r = rect;
            return r != null ? r.alpha : m_Alpha;
        }
        set
        {
            m_Alpha = value;
            UIRect r = rect;
            if (r != null)
            {
                r.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
