/*
 * Holds the player's JieSoulStone levels as a list of id/level units, replaced wholesale by Init
 * or updated one unit at a time by AddJieSoulStoneUnit. Levels are looked up by linear search,
 * with 0 for an absent id. The red-point check tests every Tab_JieSoulStone row against the config
 * cap, the backpack count and the player's level.
 */
using System.Collections.Generic;
using Garrevex;


public class JieSoulStoneData
{
    public List<WELTATROJieSoulStoneUnit> JieSoulStoneList
    {
        get
        {
            return m_lstJieSoulStoneList;
        }
    }
    public int JieSoulSelectIndex = -1;

    private List<WELTATROJieSoulStoneUnit> m_lstJieSoulStoneList = new List<WELTATROJieSoulStoneUnit>();

    public JieSoulStoneData()
    {
        m_lstJieSoulStoneList.Clear();
    }

    public void Init(List<WELTATROJieSoulStoneUnit> list)
    {
        // Refills the same list instance in place, so a reference taken earlier from
        // JieSoulStoneList sees the new contents.
        m_lstJieSoulStoneList.Clear();
        m_lstJieSoulStoneList.AddRange(list);
    }
    public void AddJieSoulStoneUnit(int nId, int nLevel)
    {
        WELTATROJieSoulStoneUnit oUnit;
        // Overwrites the level of an existing id. Otherwise it appends a new unit, so each id
        // appears at most once through this method.
        for (int i = 0; i < m_lstJieSoulStoneList.Count; i ++)
        {
            if (m_lstJieSoulStoneList[i].Id == nId)
            {
                m_lstJieSoulStoneList[i].Level = nLevel;
                return;
            }
        }

        oUnit = new WELTATROJieSoulStoneUnit();
        oUnit.Id = nId;
        oUnit.Level = nLevel;
        m_lstJieSoulStoneList.Add(oUnit);
    }

    public int GetJieSoulStoneLevel(int nId)
    {
        for (int i = 0; i < m_lstJieSoulStoneList.Count; i ++)
        {
            if (m_lstJieSoulStoneList[i].Id == nId)
            {
                return m_lstJieSoulStoneList[i].Level;
            }
        }
        return 0;
    }

    public bool CanShowRedPoint()
    {
        List<Tab_JieSoulStone> vSourceList = DataInstance<Tab_JieSoulStone>.Instance.ListData;

        for (int i = 0; i < vSourceList.Count; i ++)
        {
            if (CanLevelUp(vSourceList[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanLevelUp(int nId)
    {
        Tab_JieSoulStone vCfg = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(nId);

        if (vCfg == null)
        {
            return false;
        }

        // Checks run in order: config row exists, current level below the row's Level cap, at
        // least one ItemID in the backpack, item row exists, and player level at least the item's
        // MinLevelRequire.
        if (GetJieSoulStoneLevel(nId) >= vCfg.Level)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCfg.ItemID) <= 0)
        {
            return false;
        }

        Tab_CommonItem itm = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCfg.ItemID);

        if (itm == null)
        {
            return false;
        }
        int nLvlReq = itm.MinLevelRequire;

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nLvlReq)
        {
            return false;
        }

        return true;
    }
}
