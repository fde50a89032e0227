/*
 * Keeps one client-side snapshot of the JuBao pen and FuDai state. InitJuBaoPenData and
 * InitFuDaiData fill it from server objects, and UI code reads it through the properties and list
 * accessors. Pen lists are taken over by reference from the incoming unit. The FuDai lists stay
 * the same list objects and are refilled in place. IsPenRedPoint and IsFuDaiRedPoint compare those
 * lists against the rows of their reward tables to decide whether anything can be claimed.
 */
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;

public class JuBaoData
{
    private int m_GlobalMoneyCount;
    private int m_SelfMoneyCount;
    private int m_Self128Count;
    private int m_SelfDrawCount;
    private int m_FuDaiPrize;

    private List<int> m_PenGetRewardID;
    private List<int> m_FuDaiItmeList;
    private List<WELTATROLotteryPrizeItem> m_WarehouseItemList;
    private List<int> m_SelfPayList;
    private List<WELTATROJuBaoFuDaiBonus> m_GlobalPayList;
    private List<int> m_FuDiaItemList;

    private List<WELTATROJuBaoFuDaiLotteryRecord> m_Records;

    private WELTATROJuBaoFuDaiData m_GloabalData;
    private WELTATROJuBaoFuDaiUnit m_UserData;
    private WELTATROJuBaoFuDaiLotteryData m_FuDaiData;
    private List<WELTATROJuBaoFuDaiLotteryRecord> m_FuDaiInfoData;
    public List<int> PayList
    {
        get { return m_SelfPayList; }
        set { m_SelfPayList = value; }
    }

    public List<WELTATROJuBaoFuDaiBonus> GlobalPayList
    {
        get { return m_GlobalPayList; }
        set { m_GlobalPayList = value; }
    }
    public int GlobalCount
    {
        get { return m_GlobalMoneyCount; }
        set { m_GlobalMoneyCount = value; }
    }
    public int Self128Count
    {
        get { return m_Self128Count; }
        set { m_Self128Count = value; }
    }
    public int SelfDrawCount
    {
        get { return m_SelfDrawCount; }
        set { m_SelfDrawCount = value; }
    }
    public int FuDiaPeize
    {
        get { return m_FuDaiPrize; }
        set { m_FuDaiPrize = value; }
    }
    public List<WELTATROJuBaoFuDaiLotteryRecord> FuDaiRecordsList
    {
        get { return m_Records; }
        set { m_Records = value; }
    }

    /// <summary>
    /// The three counters start at -1 so they read as unset until InitFuDaiData copies server
    /// values. Every list starts empty, so the accessors and red-point checks work before any Init
    /// call.
    /// </summary>
    public JuBaoData()
    {
        m_FuDaiPrize = -1;
        m_Self128Count = -1;
        m_SelfDrawCount = -1;

        m_GloabalData = new WELTATROJuBaoFuDaiData();
        m_UserData = new WELTATROJuBaoFuDaiUnit();
        m_FuDaiData = new WELTATROJuBaoFuDaiLotteryData();
        m_FuDaiInfoData = new List<WELTATROJuBaoFuDaiLotteryRecord>();

        m_PenGetRewardID = new List<int>();
        m_FuDaiItmeList = new List<int>();
        m_WarehouseItemList = new List<WELTATROLotteryPrizeItem>();
        m_SelfPayList = new List<int>();
        m_GlobalPayList = new List<WELTATROJuBaoFuDaiBonus>();
        m_FuDiaItemList = new List<int>();
        m_Records = new List<WELTATROJuBaoFuDaiLotteryRecord>();
    }

    /// <summary>
    /// A null data argument keeps the previous global values. A null unit resets the user state: a
    /// fresh unit is stored and both per-user lists are cleared in place. Because those lists were
    /// stored by reference, this also empties the list objects taken from the last unit.
    /// </summary>
    public void InitJuBaoPenData(WELTATROJuBaoFuDaiData data, WELTATROJuBaoFuDaiUnit vUnit)
    {
        if (data != null)
        {
            m_GloabalData = data;
            m_GlobalMoneyCount = data.YuanBaoPool;
            m_GlobalPayList = data.BonusList;
            
        }

        if (vUnit != null)
        {
            m_UserData = vUnit;
            m_PenGetRewardID = vUnit.RewardList;
            m_SelfPayList = vUnit.RechargeList;
        }
        else
        {
            m_UserData = new WELTATROJuBaoFuDaiUnit();
            m_PenGetRewardID.Clear();
            m_SelfPayList.Clear();
        }
    }

    /// <summary>
    /// Lists are cleared and refilled rather than replaced, so a list returned earlier by
    /// FuDaiRewardID, FuDaiItemList or WarehouseItemList shows the new contents. The record list is
    /// stored even when data is null.
    /// </summary>
    public void InitFuDaiData(WELTATROJuBaoFuDaiLotteryData data, List<WELTATROJuBaoFuDaiLotteryRecord> record)
    {
        if (data != null)
        {
            m_FuDaiData = data;

            m_Self128Count = data.Recharge;
            m_SelfDrawCount = data.DrawTimes;
            m_FuDaiItmeList.Clear();
            m_FuDaiItmeList.AddRange(data.RewardList);

            m_FuDiaItemList.Clear();
            m_FuDiaItemList.AddRange(data.PrizePool);

            m_WarehouseItemList.Clear();
            m_WarehouseItemList.AddRange(data.Bag);
        }

        m_FuDaiInfoData = record;
    }

    public List<int> PenGetRewardID()
    {
        return m_PenGetRewardID;
    }

    public List<int> FuDaiRewardID()
    {
        return m_FuDaiItmeList;
    }

    public List<int> FuDaiItemList()
    {
        return m_FuDiaItemList;
    }

    public List<WELTATROLotteryPrizeItem> WarehouseItemList()
    {
        return m_WarehouseItemList;
    }

    /// <summary>
    /// Returns true as soon as one table row's ID is in PayList but not in PenGetRewardID. For
    /// example, PayList {1, 2} with claimed {1} gives true if the table has a row with ID 2.
    /// </summary>
    public bool IsPenRedPoint()
    {
        bool canGetReward = false;
        var list = DataInstance<Tab_SYHJuBaoPenReward>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (!PenGetRewardID().Contains(list[i].ID) && PayList.Contains(list[i].ID))
            {
                canGetReward = true;
                break;
            }
        }
        return canGetReward;
    }
    /// <summary>
    /// A row counts when it is unclaimed and the number of PayList entries reaches its
    /// RechargeTimes: with 3 entries, an unclaimed row needing 3 qualifies. Separately,
    /// Self128Count above the draw count, such as 2 against 1, also gives true; the initial -1
    /// against -1 does not.
    /// </summary>
    public bool IsFuDaiRedPoint()
    {
        bool canGetReward = false;
        var list = DataInstance<Tab_SYHJuBaoFuDaiReward>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (!FuDaiRewardID().Contains(list[i].ID) && PayList.Count >= list[i].RechargeTimes)
            {
                canGetReward = true;
                break;
            }
        }
        return canGetReward || Self128Count > m_SelfDrawCount;
    }

    /// <summary>
    /// Linear search that returns the first position whose ItemId matches, or -1 when none does.
    /// </summary>
    public int GetWarehouseIndex(int itemId)
    {
        int index = -1;
        for (int i = 0; i < m_WarehouseItemList.Count; i++)
        {
            if (m_WarehouseItemList[i].ItemId == itemId)
            {
                index = i;
                break;
            }
        }

        return index;
    }
}
