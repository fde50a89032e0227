// Stand-in for NGUI (Unity UI plug-in): plays the tweens of a target (of one tween group) and runs onFinished when all are done.
using System.Collections.Generic;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    /// <summary>The object whose tweens play; this object when not set.</summary>
    public GameObject tweenTarget;

    public int tweenGroup;
    public bool includeChildren;
    public bool resetOnPlay;

    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private int m_Active;

    /// <summary>Plays the target's tweens of the group forward or in reverse.</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.FindComponents<UITweener>();
        m_Active = 0;
        for (int i = 0; i < tweens.Length; ++i)
        {
            UITweener tw = tweens[i];
            if (tw.tweenGroup != tweenGroup)
            {
                continue;
            }
            ++m_Active;
            if (resetOnPlay)
            {
                tw.tweenFactor = forward ? 0f : 1f;
            }
            EventDelegate.Add(tw.onFinished, OnTweenFinished, true);
            tw.Play(forward);
        }
    }

    private void OnTweenFinished()
    {
        if (--m_Active == 0)
        {
            EventDelegate.Execute(onFinished);
        }
    }
}
