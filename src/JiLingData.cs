using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The player's JiLing state as the server sends it in the user data (tree effects already played,
/// QiLing levels, destiny, realm and WuHun levels, the FenShen bag, the treasure map), and the
/// checks that the JiLing panels and the red points ask of it.
/// </summary>
public class JiLingData
{
    // Money types of the QiLing level-up cost: QiLing 1, 2 and 3 pay in 58, 59 and 60.
    private const int QiLingMoneyTypeBase = 57;
    // Money type of the destiny (TianMing) level-up cost.
    private const int DestinyMoneyType = 61;
    private const int QiLingCount = 3;
    private const int QiLingDecomposeType = 1;
    private const int TianMingDecomposeType = 2;

    // Items that JiLing upgrades consume; once no upgrade still needs them, the decompose panel
    // preselects them.
    private const int HunDunXuanJinItemId = 102600012;
    private const int ZaldaRa1ItemId = 102600020;
    private const int ZaldaRa2ItemId = 102600021;
    private const int ZaldaRa3ItemId = 102600022;

    public int Attrper;
    public int CurTreasureSceneId;
    public int NextTreasureSceneId;
    public List<int> TreasureRewardList = new List<int>();
    public long LastRewTime;
    public long GetRewardTime;
    public int WuHunLevel;
    public List<int> WuHunAttrList = new List<int>();
    public int JingJieLevel;
    public int DestinyLevel;
    // Tree nodes (Tab_JiLingTreeBase ids) whose unlock effect has been played.
    public List<int> PlayList = new List<int>();

    private List<WELTATROQiLingLevelData> m_QiLingDataList = new List<WELTATROQiLingLevelData>();
    private Dictionary<int, int> m_FenShenBag = new Dictionary<int, int>();

    public void InitJiLing(WELTATROJiLingData data)
    {
        if (data == null)
        {
            return;
        }

        Attrper = data.JiLingAttrPercent;
        CurTreasureSceneId = data.CcurTreasureSceneId;
        NextTreasureSceneId = data.NextTreasureSceneId;
        TreasureRewardList = new List<int>(data.TreasureRewardList);
        LastRewTime = data.LastRewTime;
        GetRewardTime = data.GetRewardTime;
        if (data.WuHunJiLingData != null)
        {
            WuHunLevel = data.WuHunJiLingData.WuHunLevel;
            WuHunAttrList = new List<int>(data.WuHunJiLingData.AttrRateList);
        }
        else
        {
            WuHunLevel = 0;
            WuHunAttrList = new List<int>();
        }
        m_QiLingDataList = new List<WELTATROQiLingLevelData>(data.QiLingDataList);
        JingJieLevel = data.JingJieLevel;
        DestinyLevel = data.DestinyLevel;
        m_FenShenBag.Clear();
        for (int i = 0; i < data.JiLingBagList.Count; i++)
        {
            WELTATROJiLingBagUnit unit = data.JiLingBagList[i];
            if (m_FenShenBag.ContainsKey(unit.Id))
            {
                m_FenShenBag[unit.Id] += unit.Num;
            }
            else
            {
                m_FenShenBag.Add(unit.Id, unit.Num);
            }
        }
        PlayList = new List<int>(data.PlayList);
    }

    #region QiLing

    public int GetQLLevelUpLevel(int type)
    {
        WELTATROQiLingLevelData data = GetQiLingData(type);
        return data != null ? data.StrengthenLevel : 0;
    }

    public int GetQLGongMingLevel(int type)
    {
        WELTATROQiLingLevelData data = GetQiLingData(type);
        return data != null ? data.ResonanceLevel : 0;
    }

    // The QiLing panel shows level 0 with the row of level 1 and costs the next level from the row
    // after the one shown; the same rows are read here.
    private Tab_JiLingQiLingLevelUp GetQLNextLevelTab(int type)
    {
        int level = GetQLLevelUpLevel(type);
        if (level <= 0)
        {
            level = 1;
        }
        return DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById(type * 10000 + level + 1);
    }

    private Tab_JiLingQiLingGongMing GetQLGongMingTab(int type, int offset)
    {
        int level = GetQLGongMingLevel(type);
        if (level <= 0)
        {
            level = 1;
        }
        return DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(type * 10000 + level + offset);
    }

    // Enough QiLing money for the next level of this QiLing.
    public bool QLisEnough(int type)
    {
        Tab_JiLingQiLingLevelUp next = GetQLNextLevelTab(type);
        if (next == null)
        {
            return false;
        }
        long owned = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(QiLingMoneyTypeBase + type);
        return owned >= next.CostValue;
    }

    // Enough resonance items in the FenShen bag for the next resonance level.
    public bool QLGongMingisEnough(int type)
    {
        Tab_JiLingQiLingGongMing next = GetQLGongMingTab(type, 1);
        if (next == null)
        {
            return false;
        }
        return GetCountInFenShenBag(next.ItemID) >= next.ItemCount;
    }

    // The FenShen bag is short, but the backpack holds enough of the real item to make up the rest.
    public bool QLBenTiGongMingisEnough(int type)
    {
        Tab_JiLingQiLingGongMing cur = GetQLGongMingTab(type, 0);
        Tab_JiLingQiLingGongMing next = GetQLGongMingTab(type, 1);
        if (cur == null || next == null)
        {
            return false;
        }
        int need = next.ItemCount - GetCountInFenShenBag(next.ItemID);
        if (need <= 0)
        {
            return true;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cur.RealityItemID) >= need;
    }

    public bool QlLeftRedPoint(int type)
    {
        return QLisEnough(type);
    }

    public bool QlGongMingLeftRedPoint(int type)
    {
        return QLGongMingisEnough(type);
    }

    public bool QiLiCanLevelUp()
    {
        for (int i = 1; i <= QiLingCount; i++)
        {
            if (QlLeftRedPoint(i))
            {
                return true;
            }
        }
        return false;
    }

    public bool QiLiCanGongMing()
    {
        for (int i = 1; i <= QiLingCount; i++)
        {
            if (QlGongMingLeftRedPoint(i))
            {
                return true;
            }
        }
        return false;
    }

    // The level (type 1 answers) or resonance level (type 2) of a QiLing changed; a QiLing with no
    // data yet gets it.
    public void SetQLLevelUpLevel(int type, int level)
    {
        GetOrAddQiLingData(type).StrengthenLevel = level;
    }

    public void SetQLGongMingLevel(int type, int level)
    {
        GetOrAddQiLingData(type).ResonanceLevel = level;
    }

    private WELTATROQiLingLevelData GetOrAddQiLingData(int type)
    {
        WELTATROQiLingLevelData data = GetQiLingData(type);
        if (data == null)
        {
            data = new WELTATROQiLingLevelData();
            data.TabId = type;
            m_QiLingDataList.Add(data);
        }
        return data;
    }

    private WELTATROQiLingLevelData GetQiLingData(int type)
    {
        for (int i = 0; i < m_QiLingDataList.Count; i++)
        {
            if (m_QiLingDataList[i].TabId == type)
            {
                return m_QiLingDataList[i];
            }
        }
        return null;
    }

    #endregion

    #region Destiny (TianMing)

    // Enough destiny money for the next level; level 0 pays the cost of row 1.
    public bool BTianMingEnough()
    {
        Tab_JiLingDestinyLevelUp costTab = DestinyLevel == 0
            ? DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(1)
            : DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(DestinyLevel + 1);
        if (costTab == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(DestinyMoneyType) >= costTab.CostValue;
    }

    // Id of the first Tab_JiLingDestinyAddAttr row not yet unlocked by the destiny level (one more
    // than the number of unlocked rows).
    public int GetExtractBaseData()
    {
        List<Tab_JiLingDestinyAddAttr> list = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData;
        int unlocked = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (DestinyLevel >= list[i].UnlockingLevel)
            {
                unlocked++;
            }
        }
        return unlocked + 1;
    }

    // Progress of the destiny level from the last unlocked row towards the next one, 0 to 1.
    public float GetLastFillAmount()
    {
        List<Tab_JiLingDestinyAddAttr> list = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData;
        int lastLevel = 0;
        int nextLevel = -1;
        for (int i = 0; i < list.Count; i++)
        {
            int unlockLevel = list[i].UnlockingLevel;
            if (DestinyLevel >= unlockLevel)
            {
                if (unlockLevel > lastLevel)
                {
                    lastLevel = unlockLevel;
                }
            }
            else if (nextLevel < 0 || unlockLevel < nextLevel)
            {
                nextLevel = unlockLevel;
            }
        }
        if (nextLevel < 0)
        {
            return 1f;
        }
        if (nextLevel <= lastLevel)
        {
            return 0f;
        }
        return Mathf.Clamp01((DestinyLevel - lastLevel) / (float)(nextLevel - lastLevel));
    }

    // The destiny is at its top level, so the items of the destiny base levels are no longer needed.
    public bool TianMingSelectOther()
    {
        return DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(DestinyLevel + 1) == null;
    }

    // Ids of the Tab_DestinyBaseLevelUp rows that end a level chain (no row follows them).
    public List<int> GetTianMingMaxId()
    {
        List<int> result = new List<int>();
        List<Tab_DestinyBaseLevelUp> list = DataInstance<Tab_DestinyBaseLevelUp>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            int id = list[i].Id;
            if (DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id + 1) == null
                && DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id - 1) != null)
            {
                result.Add(id);
            }
        }
        return result;
    }

    #endregion

    #region Decompose

    public bool QiLingDec()
    {
        return GetQLDecomposeItemList(QiLingDecomposeType).Count > 0;
    }

    public bool TianMingDecom()
    {
        return GetQLDecomposeItemList(TianMingDecomposeType).Count > 0;
    }

    // Backpack items that decompose under the given Tab_JiLingDecompose type, in CompareTo order.
    public List<CItem> GetQLDecomposeItemList(int decomposeType)
    {
        List<CItem> result = new List<CItem>();
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            CItem item = items[i];
            if (item == null || !item.IsValid())
            {
                continue;
            }
            Tab_JiLingDecompose tab = DataInstance<Tab_JiLingDecompose>.Instance.GetDataById(item.ItemId);
            if (tab != null && tab.DecomposeType == decomposeType)
            {
                result.Add(item);
            }
        }
        result.Sort(CompareTo);
        return result;
    }

    // Higher quality first, then by item id.
    public int CompareTo(CItem a, CItem b)
    {
        int qualityA = a.GetCommonItemTab != null ? a.GetCommonItemTab.Quality : 0;
        int qualityB = b.GetCommonItemTab != null ? b.GetCommonItemTab.Quality : 0;
        if (qualityA != qualityB)
        {
            return qualityB.CompareTo(qualityA);
        }
        return a.ItemId.CompareTo(b.ItemId);
    }

    public bool IsHaveOtherHunDunXuanJin()
    {
        return !IsItemStillNeeded(HunDunXuanJinItemId);
    }

    public bool IsHaveOteherZaldaRa1()
    {
        return !IsItemStillNeeded(ZaldaRa1ItemId);
    }

    public bool IsHaveOteherZaldaRa2()
    {
        return !IsItemStillNeeded(ZaldaRa2ItemId);
    }

    public bool IsHaveOteherZaldaRa3()
    {
        return !IsItemStillNeeded(ZaldaRa3ItemId);
    }

    // Whether a realm or resonance level the player has not reached yet still costs this item.
    private bool IsItemStillNeeded(int itemId)
    {
        List<Tab_JiLingJingJie> jingJieList = DataInstance<Tab_JiLingJingJie>.Instance.ListData;
        for (int i = 0; i < jingJieList.Count; i++)
        {
            Tab_JiLingJingJie tab = jingJieList[i];
            if (tab.Id > JingJieLevel && (tab.ItemID == itemId || tab.RealityItemID == itemId))
            {
                return true;
            }
        }

        List<Tab_JiLingQiLingGongMing> gongMingList = DataInstance<Tab_JiLingQiLingGongMing>.Instance.ListData;
        for (int i = 0; i < gongMingList.Count; i++)
        {
            Tab_JiLingQiLingGongMing tab = gongMingList[i];
            int type = tab.Id / 10000;
            int level = tab.Id % 10000;
            if (level > GetQLGongMingLevel(type) && (tab.ItemID == itemId || tab.RealityItemID == itemId))
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region Realm, WuHun, attribute percent, tree, map

    public bool CheckJingJieRedPoint()
    {
        Tab_JiLingJingJie next = DataInstance<Tab_JiLingJingJie>.Instance.GetDataById(JingJieLevel + 1);
        if (next == null || next.ItemID < 0 || next.ItemCount <= 0)
        {
            return false;
        }
        return GetCountInFenShenBag(next.ItemID) >= next.ItemCount;
    }

    public bool CheckWuHunRedPoint()
    {
        Tab_JiLingWuHunLevelUp next = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(WuHunLevel + 1);
        if (next == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(next.CostType) >= next.CostValue;
    }

    // Enough items in the backpack for the next level of the JiLing attribute percent.
    public bool HasEnoughAddAttrItem()
    {
        Tab_JiLingAttrPercentLevelUp next = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(Attrper + 1);
        if (next == null || next.CostItemNum <= 0)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.CostItemId) >= next.CostItemNum;
    }

    // Whether the tree node of this function is open in Tab_JiLingTreeBase.
    public bool TreeFuncOpen(int treeId)
    {
        Tab_JiLingTreeBase tab = DataInstance<Tab_JiLingTreeBase>.Instance.GetDataById(treeId);
        return tab != null && tab.IsOpen;
    }

    // A treasure map reward is waiting to be taken.
    public bool CheckBoxRedPoint()
    {
        return TreasureRewardList.Count > 0;
    }

    #endregion

    // The FenShen bag now holds unit.Num of the item unit.Id (0 takes it out).
    public void UpdateJiLingBagUnit(WELTATROJiLingBagUnit unit)
    {
        if (unit == null)
        {
            return;
        }
        if (unit.Num > 0)
        {
            m_FenShenBag[unit.Id] = unit.Num;
        }
        else
        {
            m_FenShenBag.Remove(unit.Id);
        }
    }

    public int GetCountInFenShenBag(int itemId)
    {
        int count;
        if (m_FenShenBag.TryGetValue(itemId, out count))
        {
            return count;
        }
        return 0;
    }

    // Shows "owned/need", owned in green when enough and in red when short.
    public void SetNeedCountColor(UILabel label, long owned, int need)
    {
        if (label == null)
        {
            return;
        }
        string color = owned >= need ? "[34BA45]" : "[F93F4C]";
        UIManager.SetLabel(label, $"{color}{owned}[-][FBFFFF]/{need}[-]");
    }
}
