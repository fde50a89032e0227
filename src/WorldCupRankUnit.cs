using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// One row of the world cup points ranking: place, player name and points, and the reward of the
/// place's tier (up to the first three reward items). An empty place (points -1) shows its
/// placeholder name and no points.
/// AttributeList: objects 0..2 reward item slots; labels 0 place, 1 name, 2 points.
/// </summary>
public class WorldCupRankUnit : ComponentBase
{
    private UIItemCtrl[] m_RewardSlots;
    private UILabel m_RankLabel;
    private UILabel m_NameLabel;
    private UILabel m_PointLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_RewardSlots = new UIItemCtrl[3];
        for (int i = 0; i < m_RewardSlots.Length; i++)
        {
            m_RewardSlots[i] = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[i]);
        }
        m_RankLabel = attrList.m_lstLabel[0];
        m_NameLabel = attrList.m_lstLabel[1];
        m_PointLabel = attrList.m_lstLabel[2];
    }

    /// <summary>index is the 0-based place.</summary>
    public void SetWorldCupRankUnit(int index, WELTATROWorldCupRankUnit data, GCWorldCupRankReward reward)
    {
        ProcessInit();
        UIManager.SetLabel(m_RankLabel, (index + 1).ToString());
        UIManager.SetLabel(m_NameLabel, data.CharName);
        UIManager.SetLabel(m_PointLabel, data.WorldCupPoint >= 0 ? data.WorldCupPoint.ToString() : string.Empty);
        for (int i = 0; i < m_RewardSlots.Length; i++)
        {
            bool bShow = i < reward.RewardItemList.Count && reward.RewardItemList[i] > 0;
            m_RewardSlots[i].gameObject.SetActive(bShow);
            if (!bShow)
            {
                continue;
            }
            CItem item = new CItem();
            item.ItemId = reward.RewardItemList[i];
            m_RewardSlots[i].ChangeItem(item);
            m_RewardSlots[i].SetCountLabel(i < reward.RewardItemCount.Count ? reward.RewardItemCount[i] : 1);
        }
    }
}
