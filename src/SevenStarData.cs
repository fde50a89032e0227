using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 七星数据: the stars the player has activated, each with its level. The user base data fills
/// it at login. It answers the star panel and the red point: whether a star can be activated or
/// levelled (its cost row of SevenStartBaseLevelUp, id * 10000 + level, exists and the bag holds
/// the cost) and whether it is at its top level (no next row).
/// </summary>
public class SevenStarData
{
    /// <summary>Stars that must be active before YaoGuang can be activated.</summary>
    private const int YaoGuangNeedActiveCount = 6;

    private readonly List<WELTATROSevenStartLevelUpData> m_SevenDataList = new List<WELTATROSevenStartLevelUpData>();

    public List<WELTATROSevenStartLevelUpData> SevenDataList
    {
        get { return m_SevenDataList; }
    }

    public void SyncSevenStarData(WELTATROSevenStartData vData)
    {
        m_SevenDataList.Clear();
        if (vData == null)
            return;
        for (int i = 0; i < vData.SevenStartLevelData.Count; i++)
        {
            if (vData.SevenStartLevelData[i] != null)
                m_SevenDataList.Add(vData.SevenStartLevelData[i]);
        }
    }

    /// <summary>
    /// A star activated or levelled: its entry (by Id) is replaced, or added when the star was not
    /// active yet.
    /// </summary>
    public void UpdateSevenStarData(WELTATROSevenStartLevelUpData vData)
    {
        if (vData == null)
            return;
        for (int i = 0; i < m_SevenDataList.Count; i++)
        {
            if (m_SevenDataList[i].Id == vData.Id)
            {
                m_SevenDataList[i] = vData;
                return;
            }
        }
        m_SevenDataList.Add(vData);
    }

    /// <summary>
    /// The star's server data; null while the star is not active.
    /// </summary>
    public WELTATROSevenStartLevelUpData GetSevenDatabyId(int nId)
    {
        for (int i = 0; i < m_SevenDataList.Count; i++)
        {
            if (m_SevenDataList[i].Id == nId)
                return m_SevenDataList[i];
        }
        return null;
    }

    public bool IsSevenStarLvMaxById(int nId, int nLevel)
    {
        return DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(nId * 10000 + nLevel + 1) == null;
    }

    /// <summary>
    /// The lowest star id that can be activated or levelled now; -1 when none can.
    /// </summary>
    public int IsRedCanActiveOrLvUp()
    {
        List<int> ids = new List<int>(DataInstance<Tab_SevenStartBase>.Instance.GetData().Keys);
        ids.Sort();
        for (int i = 0; i < ids.Count; i++)
        {
            if (IsRedCanActiveOrLvUp(ids[i]))
                return ids[i];
        }
        return -1;
    }

    /// <summary>
    /// Whether star nId can be activated (level 1 cost row) or levelled (current level's cost row,
    /// not at top level) with the items in the bag.
    /// </summary>
    public bool IsRedCanActiveOrLvUp(int nId)
    {
        WELTATROSevenStartLevelUpData data = GetSevenDatabyId(nId);
        if (data == null)
        {
            if (nId == (int)ESevenStar.YaoGuang && m_SevenDataList.Count < YaoGuangNeedActiveCount)
                return false;
        }
        else if (IsSevenStarLvMaxById(nId, data.Level))
        {
            return false;
        }
        Tab_SevenStartBaseLevelUp cost = DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(nId * 10000 + (data == null ? 1 : data.Level));
        if (cost == null)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cost.CostItemId) >= cost.CostItemCount;
    }
}
