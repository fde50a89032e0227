/*
 * A single special-notice child that fades in, slides to a height set by its slot index, and
 * counts update ticks. After more than three ticks it resets itself and returns to its
 * SpecialMessageTips owner. ReInit restarts the fade and the count without moving the notice.
 */
using UnityEngine;

using System;
using Games.GlobeDefine;

public class SpecialTipItem : ComponentBase
    {
    UILabel m_SpecialLabel;
    UISprite m_BgIcon;
    TweenPosition m_TweenPosition;
    TweenAlpha m_TweemAlpha;
    public ESpecialMessageTipType TipType { get; set; }
    public int Index { get; set; }

    bool m_bIsInit = false;

    public override void Awake()
        {
        m_BgIcon = transform.Find("BgIcon").GetComponent<UISprite>();
        m_SpecialLabel = m_BgIcon.transform.Find("Label").GetComponent<UILabel>();
        m_TweenPosition = gameObject.GetComponent<TweenPosition>();
        m_TweemAlpha = gameObject.GetComponent<TweenAlpha>();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

    private float m_TotalTime = 0;
    public override void Update()
        {
        if (m_bIsInit)
            {
            ++m_TotalTime;
            // Init sets the count to 0, so the notice is recycled on the fourth tick, when the
            // count reaches 4.
            if (m_TotalTime > 3)
                {
                RecycleItem();
                }
            }
        }

    public SpecialMessageTips m_Logic;
    /// <summary>
    /// 初始化特殊公告Tips
    /// </summary>
    public void Init(int nIndex, ESpecialMessageTipType eType, params object[] vParams)
        {
        Index = nIndex;
        TipType = eType;
        m_TotalTime = 0;
        m_BgIcon.alpha = 0;
        m_TweemAlpha.ResetToBeginning();
        m_TweemAlpha.PlayForward();

        if (!m_bIsInit)
            {
            // 播放的开始位置
            m_TweenPosition.from = Vector3.zero;
            // 播放的结束位置
            int nPos = (3 - nIndex) * 39;
            m_TweenPosition.to = new Vector3(0, nPos, 0);

            // The slide plays only when the item is not already showing. RecycleItem clears the
            // flag, so a notice taken fresh from the pool always slides.
            m_TweenPosition.ResetToBeginning();
            m_TweenPosition.PlayForward();
            }

        if (eType == ESpecialMessageTipType.Type_Mission)
            {
            m_SpecialLabel.text = vParams[0].ToString();
            }

        m_bIsInit = true;
        }

    public void ReInit(ESpecialMessageTipType eType, params object[] vParams)
        {
        m_TotalTime = 0;
        m_BgIcon.alpha = 0;
        m_TweemAlpha.ResetToBeginning();
        m_TweemAlpha.PlayForward();
        if (eType == ESpecialMessageTipType.Type_Mission)
            {
            m_SpecialLabel.text = vParams[0].ToString();
            }
        }

    public void RecycleItem()
        {
        // Clearing the flag stops the tick count, and the reset position matches the tween's start
        // at zero.
        m_bIsInit = false;
        m_BgIcon.alpha = 0;
        TipType = ESpecialMessageTipType.Type_Invalid;
        transform.localPosition = Vector3.zero;
        m_Logic.RecycleItem(this);
        }
    }
