/*
 * Keeps one AcTreasureHuntData per search-table row, keyed by row ID, and fills it from server
 * sync messages. Server units are keyed through GetHuntId, which packs the unit's TreasureLevel
 * with the stored UserLV as index × 1000 + UserLV. SyncAcHuntUserLV therefore has to run before
 * hunt data arrives, or the keys will not match table rows. A lookup miss builds cache entries
 * from the table on demand, so sync and red-dot queries need no separate setup. Shop items are
 * cached separately by table ID.
 */
using System.Collections.Generic;
using Garrevex;

public class AcTreasureHuntDataList
{
    /// <summary>
    /// The key is the search-table row ID, which is the same form GetHuntId produces.
    /// </summary>
    private readonly Dictionary<int, AcTreasureHuntData> m_AcTreasureHuntDataList;
    private readonly Dictionary<int, AncientShopItemData> m_AcHuntShopDataList;
    /// <summary>
    /// Holds the IDs from the last full sync in server order. The red-dot and last-open scans walk
    /// only these.
    /// </summary>
    private readonly List<int> m_AcTreasureHuntIdList;

    public int UserLV { get; private set; }
    public bool IsCheckSelected { get; set; }
    public bool IsCheckSelected2 { get; set; }
    public bool IsCheckSelected3 { get; set; }
    public bool IsCheckSelected4 { get; set; }
    public int CurSelectedIndex { get; set; }
    public int CurSelectedHuntItemIndex { get; set; }

    public long ShopEndTime { get; internal set; }
    public bool IsReset;
    public AcTreasureHuntDataList()
    {
        if (m_AcTreasureHuntDataList == null)
        {
            m_AcTreasureHuntDataList = new Dictionary<int, AcTreasureHuntData>();
        }

        if (m_AcHuntShopDataList == null)
        {
            m_AcHuntShopDataList = new Dictionary<int, AncientShopItemData>();
        }

        if (m_AcTreasureHuntIdList == null)
        {
            m_AcTreasureHuntIdList = new List<int>();
        }
        CleanUp();
    }

    /// <summary>
    /// Passing isRec as false stops the retry in the nested call below.
    /// </summary>
    public AcTreasureHuntData GetHuntDataById(int mHuntId, bool isRec = true)
    {
        if (m_AcTreasureHuntDataList == null)
        {
            return null;
        }

        AcTreasureHuntData iData;
        if (m_AcTreasureHuntDataList.TryGetValue(mHuntId, out iData))
        {
            return iData;
        }
        if (!isRec)
        {
            return null;
        }
        // On a miss, table rows not yet cached are built and the lookup is tried once more without
        // recursion. Data objects already synced are kept.
        InitData();
        AcTreasureHuntData mid = GetHuntDataById(mHuntId, false);
        if (mid != null)
        {
            return mid;
        }
        return null;
    }

    public List<Tab_ActivityAncientSealProessReward> GetHuntTabAwList(int treasId)
    {
        AcTreasureHuntData mHuntData = GetHuntDataById(treasId);
        if (mHuntData == null)
        {
            return null;
        }
        return mHuntData.AcTreasHuntTabAwList;
    }

    public float GetHuntPro(int treasId)
    {
        AcTreasureHuntData mHuntData = GetHuntDataById(treasId);
        if (mHuntData == null)
        {
            // -1 means there is no table row. It also appears for a hunt built from the table but
            // not yet synced, because its CleanUp sets progress to -1.
            return -1;
        }
        return mHuntData.AcTreasHuntPro;
    }

    public AncientShopItemData GetAcHuntShopItem(int ItemID)
    {
        if (m_AcHuntShopDataList == null)
        {
            return null;
        }

        AncientShopItemData itemData;
        if (m_AcHuntShopDataList.TryGetValue(ItemID, out itemData))
        {
            return itemData;
        }
        return null;
    }

    #region 红点提示

    public bool IsRedCanShowMain()
    {
        if (m_AcTreasureHuntDataList == null)
        {
            return false;
        }

        // Returns true as soon as any synced hunt can be searched or has a claimable progress
        // reward.
        for (int i = 0; i < m_AcTreasureHuntIdList.Count; i++)
        {
            if (IsRedCanShowMainItem(m_AcTreasureHuntIdList[i]))
            {
                return true;
            }
        }
        return false;
    }

    public bool IsRedCanShowMainItem(int mHuntId)
    {
        return IsRedCanShowItem(mHuntId) || IsRedProAw(mHuntId);
    }

    private bool IsRedCanShowItem(int mHuntId)
    {
        Tab_ActivityAncientSealSearch mTabData = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(mHuntId);
        if (mTabData == null)
        {
            return false;
        }
        AcTreasureHuntData iData;
        int mMoenyType = mTabData.MoneyType;
        // MoneyType 1 and 2 compare CostNum with two currency balances. Type 3 needs a cell with
        // display code 2 plus enough of the CcurPrice item. Any other type never shows a dot.
        switch (mMoenyType)
        {
            case 1:
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= mTabData.CostNum)
                {
                    return true;
                }
                break;
            case 2:
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21) >= mTabData.CostNum)
                {
                    return true;
                }
                break;
            case 3:
                iData = GetHuntDataById(mHuntId);
                if (iData == null || iData.AcTreasProInfoList == null)
                {
                    return false;
                }
                for (int i = 0; i < iData.AcTreasProInfoList.Count; i++)
                {
                    // Only the first cell with code 2 is tested, and the item count decides the
                    // result there.
                    if (iData.AcTreasProInfoList[i] == 2)
                    {
                        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mTabData.CcurPrice) >= mTabData.CostNum)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                break;
            default:
                return false;
        }
        return false;
    }

    private bool IsRedProAw(int mHuntId)
    {
        AcTreasureHuntData iData = GetHuntDataById(mHuntId);
        if (iData == null || iData.AcTreasHuntTabAwList == null)
        {
            return false;
        }

        for (int i = 0; i < iData.AcTreasHuntTabAwList.Count; i++)
        {
            // Any progress reward row that GetAwType reports as CanGet raises the dot.
            if (iData.GetAwType(i) == AcTreasHuntAwType.CanGet)
            {
                return true;
            }
        }
        return false;
    }

    #endregion


    public int GetHuntId(int huntIndex)
    {
        // Example: index 3 with UserLV 25 gives 3025, and GetHuntIndex(3025) gives back 3. This
        // round trip holds while UserLV is below 1000.
        return huntIndex * 1000 + UserLV;
    }

    public int GetHuntIndex(int huntId)
    {
        return huntId / 1000;
    }

    public int GetHuntEnterLastOpen()
    {
        if (m_AcTreasureHuntIdList == null)
        {
            return -1;
        }

        AcTreasureHuntData iData;
        // Walks from the last synced hunt backwards and returns the first one whose grid has a
        // code-2 cell, or -1 if none does.
        for (int i = m_AcTreasureHuntIdList.Count - 1; i >= 0; i--)
        {
            iData = GetHuntDataById(m_AcTreasureHuntIdList[i]);
            if (iData != null && iData.AcTreasProInfoList != null)
            {
                for (int j = 0; j < iData.AcTreasProInfoList.Count; j++)
                {
                    if (iData.AcTreasProInfoList[j] == 2)
                    {
                        return m_AcTreasureHuntIdList[i];
                    }
                }
            }
        }
        return -1;
    }


    internal void SyncAcHuntShopItem(AncientShopItemData itemData)
    {
        if (m_AcHuntShopDataList == null)
        {
            return;
        }
        // The indexer replaces an entry with the same TabId instead of throwing.
        m_AcHuntShopDataList[itemData.TabId] = itemData;
    }

    internal void SyncAcHuntTotalData(List<WELTATROAncientSealUnit> listAncientSealUnit)
    {
        if (listAncientSealUnit == null)
        {
            return;
        }
        // Both caches are cleared first. The first SetHuntDataById call then misses and rebuilds
        // every table row through InitData, and later units hit those fresh entries. Null units
        // are skipped.
        m_AcTreasureHuntIdList.Clear();
        m_AcTreasureHuntDataList.Clear();
        WELTATROAncientSealUnit item;
        int treasId;
        for (int i = 0; i < listAncientSealUnit.Count; i++)
        {
            item = listAncientSealUnit[i];
            if (item != null)
            {
                treasId = GetHuntId(item.TreasureLevel);
                SetHuntDataById(treasId, item);
                m_AcTreasureHuntIdList.Add(treasId);
            }
        }
    }

    internal void SyncAcHuntUserLV(int mUserLV)
    {
        UserLV = mUserLV;
    }

    internal void SyncAcHuntingData(WELTATROAncientSealUnit ancientSealData)
    {
        if (ancientSealData == null)
        {
            return;
        }
        int huntId = GetHuntId(ancientSealData.TreasureLevel);
        // A unit whose derived ID has no table row is dropped silently, because the lookup returns
        // null.
        SetHuntDataById(huntId, ancientSealData);
    }

    private void CleanUp()
    {
        m_AcTreasureHuntDataList.Clear();
        m_AcHuntShopDataList.Clear();
        m_AcTreasureHuntIdList.Clear();
        // -1 marks UserLV and both selection indices as not yet set.
        UserLV = -1;
        IsCheckSelected = false;
        IsCheckSelected2 = false;
        IsCheckSelected3 = false;
        IsCheckSelected4 = false;
        CurSelectedIndex = -1;
        CurSelectedHuntItemIndex = -1;
    }

    private void InitData()
    {
        List<Tab_ActivityAncientSealSearch> datas = DataInstance<Tab_ActivityAncientSealSearch>.Instance.ListData;
        Tab_ActivityAncientSealSearch item;
        AcTreasureHuntData actData;
        for (int i = 0; i < datas.Count; i++)
        {
            item = datas[i];
            // Rows already cached are skipped, so data synced into existing entries survives a
            // rebuild.
            if (item != null && !m_AcTreasureHuntDataList.ContainsKey(item.ID))
            {
                actData = new AcTreasureHuntData(item);
                if (!m_AcTreasureHuntDataList.ContainsKey(item.ID))
                {
                    m_AcTreasureHuntDataList.Add(item.ID, actData);
                }
                else
                {
                    m_AcTreasureHuntDataList[item.ID] = actData;
                }
            }
        }
    }

    private void SetHuntDataById(int mHuntId, WELTATROAncientSealUnit ancientSealData)
    {
        // The lookup creates the entry from the table if needed, so syncing works on an empty
        // cache.
        AcTreasureHuntData mHuntData = GetHuntDataById(mHuntId, true);
        if (mHuntData != null)
        {
            mHuntData.SyncHuntingData(ancientSealData);
        }
    }

}
