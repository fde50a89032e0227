using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// The board over a map point (group point): its name, the time it has left (when it ends at
/// a server time) and the score it is worth.
/// </summary>
public class GroupPointHeadInfo : BaseHeadInfo
{
    public BillBoard m_BillBoard;
    private UILabel m_LabelName;
    private UILabel m_LabelLifeTime;
    private UILabel m_LabelScenePoint;
    private AttributeList m_AttriList;
    private long m_lLifeEndTime;
    private long m_lShownSeconds = -1;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    private void InitAttr()
    {
        if (m_AttriList != null)
        {
            return;
        }
        m_AttriList = GetAttrList();
        if (m_AttriList != null)
        {
            m_LabelName = m_AttriList.m_lstLabel[0];
            m_LabelLifeTime = m_AttriList.m_lstLabel[1];
            m_LabelScenePoint = m_AttriList.m_lstLabel[2];
        }
    }

    public void SetName(string strName)
    {
        InitAttr();
        UIManager.SetLabel(m_LabelName, strName);
    }

    /// <summary>The point ends at this server time (ms); 0 or less: it does not end.</summary>
    public void SetLifeEndTime(long lLifeEndTime)
    {
        InitAttr();
        m_lLifeEndTime = lLifeEndTime;
        m_lShownSeconds = -1;
        if (m_LabelLifeTime != null)
        {
            m_LabelLifeTime.gameObject.SetActive(lLifeEndTime > 0);
        }
        MyUpdate();
    }

    /// <summary>The score of the point; none shows for 0.</summary>
    public void UpdateScenePoint(int nScenePoint)
    {
        InitAttr();
        if (m_LabelScenePoint == null)
        {
            return;
        }
        m_LabelScenePoint.gameObject.SetActive(nScenePoint > 0);
        if (nScenePoint > 0)
        {
            UIManager.SetLabel(m_LabelScenePoint, nScenePoint.ToString());
        }
    }

    /// <summary>Counts the time left down (mm:ss), once a second.</summary>
    public void MyUpdate()
    {
        if (m_lLifeEndTime <= 0 || m_LabelLifeTime == null)
        {
            return;
        }
        long lSeconds = Math.Max(0L, (m_lLifeEndTime - ServerTimeHelper.CurServerTime) / 1000L);
        if (lSeconds == m_lShownSeconds)
        {
            return;
        }
        m_lShownSeconds = lSeconds;
        UIManager.SetLabel(m_LabelLifeTime, string.Format("{0:D2}:{1:D2}", lSeconds / 60, lSeconds % 60));
    }
}
