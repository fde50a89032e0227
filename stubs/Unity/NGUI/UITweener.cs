// Stand-in for NGUI (Unity UI plug-in): the base of the tweens; runs over player-loop time and then calls onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    /// <summary>The tween whose onFinished list is running.</summary>
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));

    /// <summary>Whether the tween runs on real time rather than scaled game time.</summary>
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public bool steeperCurves;

    /// <summary>Lets a group of tweens on one object be told apart.</summary>
    public int tweenGroup;

    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private bool m_Started;
    private float m_StartTime;
    private float m_Duration;
    private float m_AmountPerDelta = 1000f;
    private float m_Factor;

    /// <summary>How far the tween moves per second, signed by its direction.</summary>
    public float amountPerDelta
    {
        get
        {
            if (duration == 0f)
            {
                return 1000f;
            }
            if (m_Duration != duration)
            {
                m_Duration = duration;
                m_AmountPerDelta = Mathf.Abs(1f / duration) * (m_AmountPerDelta < 0f ? -1f : 1f);
            }
            return m_AmountPerDelta;
        }
    }

    /// <summary>Where the tween is, from 0 (start) to 1 (end).</summary>
    public float tweenFactor
    {
        get { return m_Factor; }
        set { m_Factor = Mathf.Clamp01(value); }
    }

    protected virtual void Start()
    {
        Update();
    }

    protected void Update()
    {
        float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        float time = ignoreTimeScale ? RealTime.time : Time.time;
        if (!m_Started)
        {
            delta = 0f;
            m_Started = true;
            m_StartTime = time + delay;
        }
        if (time < m_StartTime)
        {
            return;
        }
        m_Factor += duration == 0f ? 1f : amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (m_Factor > 1f)
            {
                m_Factor -= Mathf.Floor(m_Factor);
            }
        }
        else if (style == Style.PingPong)
        {
            if (m_Factor > 1f)
            {
                m_Factor = 1f - (m_Factor - Mathf.Floor(m_Factor));
                m_AmountPerDelta = -m_AmountPerDelta;
            }
            else if (m_Factor < 0f)
            {
                m_Factor = -m_Factor;
                m_Factor -= Mathf.Floor(m_Factor);
                m_AmountPerDelta = -m_AmountPerDelta;
            }
        }
        if (style == Style.Once && (duration == 0f || m_Factor > 1f || m_Factor < 0f))
        {
            m_Factor = Mathf.Clamp01(m_Factor);
            Sample(m_Factor, true);
            enabled = false;
            if (current != this)
            {
                UITweener before = current;
                current = this;
                // The list runs from a copy: callbacks may set new ones, which wait for the next finish.
                List<EventDelegate> finished = onFinished;
                onFinished = new List<EventDelegate>();
                try
                {
                    EventDelegate.Execute(finished);
                }
                finally
                {
                    for (int i = 0; i < finished.Count; ++i)
                    {
                        EventDelegate ed = finished[i];
                        if (ed != null && !ed.oneShot)
                        {
                            EventDelegate.Add(onFinished, ed, ed.oneShot);
                        }
                    }
                    current = before;
                }
            }
        }
        else
        {
            Sample(m_Factor, false);
        }
    }

    /// <summary>Replaces the onFinished list with the callback.</summary>
    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    /// <summary>Shows the tween at the factor, eased by the method and the curve.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn)
        {
            val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
            if (steeperCurves)
            {
                val *= val;
            }
        }
        else if (method == Method.EaseOut)
        {
            val = Mathf.Sin(0.5f * Mathf.PI * val);
            if (steeperCurves)
            {
                val = 1f - val;
                val = 1f - val * val;
            }
        }
        else if (method == Method.EaseInOut)
        {
            const float pi2 = Mathf.PI * 2f;
            val = val - Mathf.Sin(val * pi2) / pi2;
            if (steeperCurves)
            {
                val = val * 2f - 1f;
                float sign = val < 0f ? -1f : 1f;
                val = 1f - Mathf.Abs(val);
                val = 1f - val * val;
                val = sign * val * 0.5f + 0.5f;
            }
        }
        else if (method == Method.BounceIn)
        {
            val = BounceLogic(val);
        }
        else if (method == Method.BounceOut)
        {
            val = 1f - BounceLogic(1f - val);
        }
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    private static float BounceLogic(float val)
    {
        if (val < 0.363636f)
        {
            val = 7.5685f * val * val;
        }
        else if (val < 0.727272f)
        {
            val -= 0.545454f;
            val = 7.5625f * val * val + 0.75f;
        }
        else if (val < 0.90909f)
        {
            val -= 0.818181f;
            val = 7.5625f * val * val + 0.9375f;
        }
        else
        {
            val -= 0.9545454f;
            val = 7.5625f * val * val + 0.984375f;
        }
        return val;
    }

    public void Play()
    {
        Play(true);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>Runs the tween towards its end (forward) or its start; it goes on in Update, frame by frame.</summary>
    public void Play(bool forward)
    {
        m_AmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward)
        {
            m_AmountPerDelta = -m_AmountPerDelta;
        }
        if (!enabled)
        {
            enabled = true;
            m_Started = false;
        }
        Update();
    }

    /// <summary>Puts the tween back at its start (its end, when it plays in reverse) so that it plays again from there.</summary>
    public void ResetToBeginning()
    {
        m_Started = false;
        m_Factor = amountPerDelta < 0f ? 1f : 0f;
        Sample(m_Factor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Starts a tween of type T on the object (added when missing) from where it is now.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.m_Started = false;
        comp.duration = duration;
        comp.m_Factor = 0f;
        comp.m_AmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        comp.enabled = true;
        return comp;
    }
}
