/*
 * Rolls a combat-power number on a label from one value to another over ANIMATION_TIME seconds.
 * Awake finds the label, on this node or else the first AttributeList label, and starts a
 * per-frame timer. ShowCombatPowerAnimation shows the object, stores both ends and the start time,
 * and writes the start value; Update writes the interpolated value each frame until the rate
 * reaches one.
 */
using UnityEngine;

/// <summary>
/// 战力数字：从一个值滚动到另一个值（获得新外形、新功能开放时展示提升后的战力）
/// </summary>
public class CombatPowerShow : ComponentBase
{
    /// <summary>
    /// 滚动时长（秒）
    /// </summary>
    private const float ANIMATION_TIME = 1f;

    private UILabel m_CombatLabel;
    private long m_nFrom;
    private long m_nTo;
    private float m_fStartTime;
    private bool m_bPlaying;

    /// <summary>
    /// 数字标签在本节点上，或为 AttributeList 的第一个标签
    /// </summary>
    public override void Awake()
    {
        m_CombatLabel = gameObject.GetComponent<UILabel>();
        if (m_CombatLabel == null)
        {
            AttributeList attrList = GetAttrList();
            if (attrList != null && attrList.m_lstLabel.Count > 0)
            {
                m_CombatLabel = attrList.m_lstLabel[0];
            }
        }
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// 从 nFrom 滚动到 nTo
    /// </summary>
    public void ShowCombatPowerAnimation(long nFrom, long nTo)
    {
        gameObject.SetActive(true);
        m_nFrom = nFrom;
        m_nTo = nTo;
        m_fStartTime = Time.time;
        m_bPlaying = true;
        SetValue(nFrom);
    }

    public override void Update()
    {
        if (!m_bPlaying)
        {
            return;
        }
        // Example: rolling from 1000 to 2000, 0.5 seconds in gives rate 0.5 and shows 1500; past
        // one second the clamp holds the rate at 1, so the last value written is exactly nTo.
        float fRate = Mathf.Clamp01((Time.time - m_fStartTime) / ANIMATION_TIME);
        SetValue(m_nFrom + (long)((m_nTo - m_nFrom) * (double)fRate));
        if (fRate >= 1f)
        {
            m_bPlaying = false;
        }
    }

    private void SetValue(long nValue)
    {
        // With no label found, Update still runs to the end but nothing is shown.
        if (m_CombatLabel != null)
        {
            m_CombatLabel.text = nValue.ToString();
        }
    }
}
