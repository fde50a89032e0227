using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// The player's soul power (魂力) nodes: the unlocked nodes with their level and step as the server
/// gives them (m_WELTATROSoulPowerData), and per node of Tab_SoulPowerBase the red-point state that
/// the soul power screen shows on it (m_RedPointTypeDic, rebuilt by UpdataRedPointDic when the
/// soul-power currencies change). Node ids are floor * 10 + point; the level-up and step-up rows of
/// a node are keyed as node id * 1000 + level (or step).
/// </summary>
public class SoulPowerData
{
    private const int ConfigKeyBase = 1000;

    public WELTATROSoulPowerData m_WELTATROSoulPowerData = new WELTATROSoulPowerData();
    public Dictionary<int, SoulPowerRedPointType> m_RedPointTypeDic = new Dictionary<int, SoulPowerRedPointType>();
    // The soul item the compound sheet opens on.
    public int CurrentItemId;

    public SoulPowerDataUnit GetDataUnitById(int id)
    {
        if (m_WELTATROSoulPowerData == null || m_WELTATROSoulPowerData.PowerDataUnit == null)
        {
            return null;
        }
        List<SoulPowerDataUnit> units = m_WELTATROSoulPowerData.PowerDataUnit;
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i] != null && units[i].Id == id)
            {
                return units[i];
            }
        }
        return null;
    }

    public Tab_SoulPowerLevelUp GetSoulPowerLevelUpConfig(int baseId, int level)
    {
        return DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(baseId * ConfigKeyBase + level);
    }

    /// <summary>The attribute at index of a node at level: the row's value plus its growth per level above 1.</summary>
    public int GetSoulPowerLevelUpAttrValue(Tab_SoulPowerLevelUp tabLevelUp, int level, int index)
    {
        if (tabLevelUp == null || index < 0 || index >= tabLevelUp.AttrValueList.Count)
        {
            return 0;
        }
        int value = tabLevelUp.AttrValueList[index];
        if (index < tabLevelUp.AttrValueIncList.Count && level > 1)
        {
            value += tabLevelUp.AttrValueIncList[index] * (level - 1);
        }
        return value;
    }

    public SoulPowerRedPointType GetRedPointTypeById(int id)
    {
        SoulPowerRedPointType type;
        if (m_RedPointTypeDic.TryGetValue(id, out type))
        {
            return type;
        }
        return SoulPowerRedPointType.Normal;
    }

    /// <summary>The node the screen opens on: the first (lowest id) that has something to do, else the first node.</summary>
    public int GetFirstPoint()
    {
        List<int> ids = new List<int>(m_RedPointTypeDic.Keys);
        ids.Sort();
        for (int i = 0; i < ids.Count; i++)
        {
            if (IsRedType(m_RedPointTypeDic[ids[i]]))
            {
                return ids[i];
            }
        }
        List<Tab_SoulPowerBase> rows = DataInstance<Tab_SoulPowerBase>.Instance.ListData;
        int first = -1;
        for (int i = 0; i < rows.Count; i++)
        {
            if (first < 0 || rows[i].Id < first)
            {
                first = rows[i].Id;
            }
        }
        return first;
    }

    /// <summary>Works out the red-point state of every node from what the player holds.</summary>
    public void UpdataRedPointDic()
    {
        m_RedPointTypeDic.Clear();
        List<Tab_SoulPowerBase> rows = DataInstance<Tab_SoulPowerBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            m_RedPointTypeDic[rows[i].Id] = GetNodeType(rows[i]);
        }
    }

    public bool CheckSoulPowerRedPoint()
    {
        if (m_RedPointTypeDic.Count <= 0)
        {
            UpdataRedPointDic();
        }
        foreach (SoulPowerRedPointType type in m_RedPointTypeDic.Values)
        {
            if (IsRedType(type))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The bag holds a soul item that can be broken down.</summary>
    public bool CheckDecomposeRedPoint()
    {
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] != null && items[i].ItemCount > 0 && DataInstance<Tab_SoulPowerDecompose>.Instance.GetDataById(items[i].ItemId) != null)
            {
                return true;
            }
        }
        return false;
    }

    private static bool IsRedType(SoulPowerRedPointType type)
    {
        return type == SoulPowerRedPointType.JieUp || type == SoulPowerRedPointType.LevelUp
            || type == SoulPowerRedPointType.UnLock || type == SoulPowerRedPointType.All;
    }

    private SoulPowerRedPointType GetNodeType(Tab_SoulPowerBase tabBase)
    {
        SoulPowerDataUnit unit = GetDataUnitById(tabBase.Id);
        if (unit == null)
        {
            // Locked: it opens with its unlock item, counted as the window's activate counts it (a node that asks none, item -1, opens at once).
            if (GetBagItemCount(tabBase.UnlockItemId) >= tabBase.UnlockParam)
            {
                return SoulPowerRedPointType.UnLock;
            }
            return SoulPowerRedPointType.Lock;
        }

        bool canLevelUp = false;
        bool canJieUp = false;
        Tab_SoulPowerLevelUp cur = GetSoulPowerLevelUpConfig(tabBase.Id, unit.Level);
        Tab_SoulPowerLevelUp next = GetSoulPowerLevelUpConfig(tabBase.Id, unit.Level + 1);
        if (cur != null && next != null)
        {
            // The current level's step limit (the window's limit label) needs a step-up first.
            if (cur.JieLevel <= unit.Step)
            {
                canLevelUp = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(cur.MoneyType) >= cur.MoneyCost;
            }
            else
            {
                canJieUp = CanJieUp(tabBase.Id, unit.Step);
            }
        }
        else if (cur != null)
        {
            canJieUp = CanJieUp(tabBase.Id, unit.Step);
        }

        if (canLevelUp && canJieUp)
        {
            return SoulPowerRedPointType.All;
        }
        if (canJieUp)
        {
            return SoulPowerRedPointType.JieUp;
        }
        if (canLevelUp)
        {
            return SoulPowerRedPointType.LevelUp;
        }
        return SoulPowerRedPointType.Normal;
    }

    private static bool CanJieUp(int baseId, int step)
    {
        // The current step's row holds the step-up's item, as the window shows it; no next step's row is the top step.
        Tab_SoulPowerJieUp curJie = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(baseId * ConfigKeyBase + step);
        if (curJie == null || curJie.ItemId <= 0 || DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(baseId * ConfigKeyBase + step + 1) == null)
        {
            return false;
        }
        return GetBagItemCount(curJie.ItemId) >= curJie.ItemCost;
    }

    private static int GetBagItemCount(int itemId)
    {
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
    }
}
