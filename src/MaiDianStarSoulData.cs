/*
 * Tracks the player's suits of the MaiDian table for the system whose id is 602: the full list
 * supplied from outside, the subset currently open, and a list of active bonus ids. Init,
 * UpdateData and RefreshData each rebuild the open subset by filtering the full list through
 * GetOpenSuitId, which reads the suit table, player level, server open date, backpack counts and
 * the part levels already held in the full list. The red-point checks and id lookups then work
 * only on the open subset, so a suit that is not open is invisible to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using UnityEngine;

/// <summary>
/// 星魂Data
/// </summary>
public class MaiDianStarSoulData
{
    /// <summary>
	/// 已激活的加成列表
	///
	/// </summary>
    private List<int> m_activeList;
    /// <summary>
    /// Setter replaces the list reference; nothing here copies it.
    /// </summary>
    public List<int> ActiveList
    {
        set { m_activeList = value; }
        get { return m_activeList; }
    }
    /// <summary>
    /// 已开启套装列表
    ///
    /// </summary>
    private List<WELTATROMaiDianSuit> m_suitList;
    /// <summary>
    /// Holds only suits that passed GetOpenSuitId at the last Init, UpdateData or RefreshData call.
    /// </summary>
    public List<WELTATROMaiDianSuit> SuitList
    {
        set { m_suitList = value; }
        get { return m_suitList; }
    }
    /// <summary>
    /// 全部套装列表
    ///
    /// </summary>
    private List<WELTATROMaiDianSuit> m_oldSuitList;

    /// <summary>
    /// Read by GetOpenSuitId for part levels, so it must be set before the open list is computed.
    /// </summary>
    public List<WELTATROMaiDianSuit> OldSuitList
    {
        set { m_oldSuitList = value; }
        get { return m_oldSuitList; }
    }

    /// <summary>
    /// Starts with empty lists so CleanUp and the Clear calls in Init and RefreshData have a list
    /// to work on before any data arrives.
    /// </summary>
    public MaiDianStarSoulData()
    {
        m_activeList = new List<int>();
        m_suitList = new List<WELTATROMaiDianSuit>();
        m_oldSuitList = new List<WELTATROMaiDianSuit>();
    }

    //初始化接口
    public void Init(List<int> activeList, List<WELTATROMaiDianSuit> suitList)
    {
        CleanUp();
        m_activeList = activeList;
        // Assigned before GetOpenSuitId runs because that method reads OldSuitList to see whether
        // any part is already leveled.
        m_oldSuitList = suitList;
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (openSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }

    /// <summary>
    /// Recomputes which stored suits are open from current level, date, backpack and part levels,
    /// keeping the full list as it is.
    /// </summary>
    public void RefreshData()
    {
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < m_oldSuitList.Count; i++)
        {
            if (openSuitIdList.Contains(m_oldSuitList[i].Id))
            {
                m_suitList.Add(m_oldSuitList[i]);
            }
        }
    }
    public void UpdateData(List<WELTATROMaiDianSuit> suitList)
    {
        // As in Init, the full list is stored first so GetOpenSuitId sees the new part levels.
        m_oldSuitList = suitList;
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (openSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }

    /// <summary>
    /// Returns ids of table rows with System 602 that count as open; a row whose Switch is neither
    /// 1 nor 2 is never open.
    /// </summary>
    private List<int> GetOpenSuitId()
    {
        List<int> monitor = new List<int>();
        monitor.Clear();
        var maiDianSuitList = DataInstance<Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < maiDianSuitList.Count; i++)
        {
            if (maiDianSuitList[i].System == 602)
            {
                switch (maiDianSuitList[i].Switch)
                {
                    case 1:
                        // Switch 1: open once player level reaches Conditon; otherwise open only
                        // if the player already has progress in it.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= maiDianSuitList[i].Conditon)
                        {
                            monitor.Add(maiDianSuitList[i].ID);
                            // Same effect as the break below: moves to the next table row.
                            continue;
                        }
                        else
                        {
                            bool actived = false;
                            for (int j = 0; j < maiDianSuitList[i].ItemList.Count; j++)
                            {
                                // ItemList entries are offset by one, so an entry of 1001 looks up
                                // part row 1000; a missing row is skipped.
                                var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(maiDianSuitList[i].ItemList[j] - 1);
                                if (data != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.PayItemID) > 0)
                                {
                                    actived = true;
                                    break;
                                }
                            }
                            // Falls back to the stored suit with this id, which opens the suit if
                            // any of its parts has Level above 0.
                            if (!actived)
                            {
                                for (int j = 0; j < OldSuitList.Count; j++)
                                {
                                    if (OldSuitList[j].Id == maiDianSuitList[i].ID)
                                    {
                                        for (int k = 0; k < OldSuitList[j].Parts.Count; k++)
                                        {
                                            if (OldSuitList[j].Parts[k].Level > 0)
                                            {
                                                actived = true;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            if (actived)
                            {
                                monitor.Add(maiDianSuitList[i].ID);
                            }
                        }
                        break;
                    case 2:
                        // Switch 2: the server open date is rebuilt with its time of day dropped
                        // and passed with Conditon to TimeCheckHelp.IsAfterDays; if that fails,
                        // the same progress fallback as case 1 applies.
                        if (TimeCheckHelp.IsAfterDays(new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                            GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                            GameManager.gameManager.ServerCfg.ServerOpenDate.Day),
                            maiDianSuitList[i].Conditon))
                        {
                            monitor.Add(maiDianSuitList[i].ID);
                        }
                        else
                        {
                            bool actived = false;
                            for (int j = 0; j < maiDianSuitList[i].ItemList.Count; j++)
                            {
                                var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(maiDianSuitList[i].ItemList[j] - 1);
                                if (data != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.PayItemID) > 0)
                                {
                                    actived = true;
                                    break;
                                }
                            }
                            if (!actived)
                            {
                                for (int j = 0; j < OldSuitList.Count; j++)
                                {
                                    if (OldSuitList[j].Id == maiDianSuitList[i].ID)
                                    {
                                        for (int k = 0; k < OldSuitList[j].Parts.Count; k++)
                                        {
                                            if (OldSuitList[j].Parts[k].Level > 0)
                                            {
                                                actived = true;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            if (actived)
                            {
                                monitor.Add(maiDianSuitList[i].ID);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        return monitor;
    }


    //清除数据接口
    private void CleanUp()
    {
        // Does not touch m_oldSuitList; Init reassigns it right after.
        m_activeList.Clear();
        m_suitList.Clear();
    }

    /// <summary>
    /// True when any open suit has something the player can act on; an empty open list gives false.
    /// </summary>
    public bool CheckMaiDianStarSoulRedPoint()
    {
        bool check = false;
        for (int i = 0; i < m_suitList.Count; i++)
        {
            // Level 0 means the suit itself is not yet raised.
            if (m_suitList[i].Level == 0)
            {
                // Ready when every part is at least level 1 and the suit has no fewer parts than
                // positive ItemList entries in its table row; a suit with no parts and no positive
                // entries therefore counts as ready.
                bool isEnough = true;
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    if (m_suitList[i].Parts[j].Level < 1)
                    {
                        isEnough = false;
                        break;
                    }
                }
                int abilityCount = 0;
                var maiDianSuitData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_suitList[i].Id);
                if (maiDianSuitData != null)
                {
                    for (int j = 0; j < maiDianSuitData.ItemList.Count; j++)
                    {
                        if (maiDianSuitData.ItemList[j] > 0)
                        {
                            abilityCount++;
                        }
                    }
                    if (m_suitList[i].Parts.Count < abilityCount)
                    {
                        isEnough = false;
                    }
                }
                if (isEnough)
                {
                    check = true;
                    break;
                }
                // Otherwise looks for a level 0 part whose cost can be paid; Id + Level - 1 here
                // is Id - 1, matching the one-off offset used elsewhere.
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    if (m_suitList[i].Parts[j].Level == 0)
                    {
                        var part = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_suitList[i].Parts[j].Id + m_suitList[i].Parts[j].Level - 1);
                        if (part != null && part.PayItemID > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(part.PayItemID) >= part.PayItem)
                        {
                            check = true;
                            break;
                        }
                    }
                }
                if (check)
                {
                    break;
                }
            }
            else
            {
                // Raised suit: for a part with Id 500 at Level 2, row 502 is found, then the row
                // whose id is one past its ID; the point shows if the backpack holds at least that
                // next row's PayItem of its PayItemID.
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_suitList[i].Parts[j].Id + m_suitList[i].Parts[j].Level);
                    var nextData = data != null ? DataInstance<Tab_MaiDianPart>.Instance.GetDataById(data.ID + 1) : null;
                    if (data != null && nextData != null && data.PayItemID > 0 && nextData.PayItem > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextData.PayItemID) >= nextData.PayItem)

                    {
                        check = true;
                        break;
                    }
                }
                if (check)
                {
                    break;
                }
            }
        }

        return check;
    }
    /// <summary>
    /// Searches only open suits, so a suit that exists but is not open returns null.
    /// </summary>
    public WELTATROMaiDianSuit GetMaiDianSuitById(int suitId)
    {
        for (int i = 0; i < m_suitList.Count; i++)
        {
            if (m_suitList[i].Id == suitId)
            {
                return m_suitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Null both when the suit is not open and when it has no part with this id.
    /// </summary>
    public WELTATROMaiDianPart GetMaiDianPartById(int suitId, int partId)
    {
        var suit = GetMaiDianSuitById(suitId);
        if (suit == null)
        {
            return null;
        }

        for (int j = 0; j < suit.Parts.Count; j++)
        {
            if (suit.Parts[j].Id == partId)
            {
                return suit.Parts[j];
            }
        }
        return null;
    }

    /// <summary>
    /// Only unleveled parts can light up here; any part with Level above 0 returns false.
    /// </summary>
    public bool CheckMaiDianPartRedPoint(int suitId, int partId)
    {
        var part = GetMaiDianPartById(suitId, partId);
        if (part == null)
        {
            return false;
        }
        if (part.Level <= 0)
        {
            // Uses partId - 1, the same one-off offset as the level 0 branch of
            // CheckMaiDianStarSoulRedPoint.
            var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partId-1);
            if (data == null)
            {
                return false;
            }
            if (data.PayItemID > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.PayItemID) >= data.PayItem)
            {
                return true;
            }
        }
        return false;
    }
}
