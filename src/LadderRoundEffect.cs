/*
 * Shows the round-number banner of a ladder match and replays its label and background
 * fade-and-scale tweens. InitEffect rebinds the sprite and tween components on every call and sets
 * the sprite for round 1, 2 or 3; ResetEffectState then restarts both pairs of tweens from their
 * start values.
 */
using System.Collections.Generic;
using UnityEngine;

public class LadderRoundEffect : ComponentBase
{
    private UISprite m_RoundIcon;
    private TweenAlpha m_labelTweenAlpha;
    private TweenScale m_labelTweenScale;
    private TweenAlpha m_bgTweenAlpha;
    private TweenScale m_bgTweenScale;
    private Transform m_label;
    private Transform m_bg;
    /// <summary>
    /// Indexed by round number, so entries 1 to 3 name the round sprites.
    /// </summary>
    private string[] m_RoundArr = new string[] { "", "round1", "round2", "round3" };

    private void InitInspector()
    {
        List<GameObject> tmpObj = GetAttrList().m_lstGameObj; 
        m_label = tmpObj[0].transform;
        m_RoundIcon = m_label.GetComponent<UISprite>();
        m_labelTweenAlpha = m_label.GetComponent<TweenAlpha>();
        m_labelTweenScale = m_label.GetComponent<TweenScale>();
        m_bg = tmpObj[1].transform;
        m_bgTweenAlpha = m_bg.GetComponent<TweenAlpha>();
        m_bgTweenScale = m_bg.GetComponent<TweenScale>();
    }


    /// <summary>
    /// 显示第几轮轮次
    /// </summary>
    /// <param name="nIndex"></param>
    public void InitEffect(int nIndex)
    {
        InitInspector();
        m_RoundIcon.spriteName = m_RoundArr[nIndex];
    }

    public void ResetEffectState()
    {
        ResetTargetState(m_labelTweenAlpha, m_labelTweenScale);
        ResetTargetState(m_bgTweenAlpha, m_bgTweenScale);
    }

    /// <summary>
    /// Skips any tween that is missing, so calling ResetEffectState before InitEffect does nothing.
    /// ResetToBeginning runs before the tween is enabled, so playback restarts from its first
    /// frame.
    /// </summary>
    private void ResetTargetState(TweenAlpha tweenAlpha, TweenScale tweenScale)
    {
        if (tweenAlpha != null)
        {
            tweenAlpha.ResetToBeginning();
            tweenAlpha.enabled = true;
        }
        if (tweenScale != null)
        {
            tweenScale.ResetToBeginning();
            tweenScale.enabled = true;
        }
    }
}
