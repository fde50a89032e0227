// Stand-in for NGUI (Unity UI plug-in): tweens the value of the slider or progress bar on its object.
using UnityEngine;

public class TweenSlider : UITweener
{
    public float from;
    public float to = 1f;

    private float m_Value;

    /// <summary>The value of the object's progress bar (the tween's own value when it has none).</summary>
    public float value
    {
        get
        {
            UIProgressBar bar = GetComponent<UIProgressBar>();
            return bar != null ? bar.value : m_Value;
        }
        set
        {
            m_Value = value;
            UIProgressBar bar = GetComponent<UIProgressBar>();
            if (bar != null)
            {
                bar.value = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }
}
