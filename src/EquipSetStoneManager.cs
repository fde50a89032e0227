/*
 * Holds the selection state of the equipment stone panel and turns it into insert and level-up
 * requests. It also applies server stone updates to the player data and works out stone group
 * bonuses. The selected equipment and hole index must be set before LevelUp, OnInsertHole or
 * GetEquipSetStone, which map that equipment to its component through the equip pack. A group
 * bonus adds up the level of one stone slot across every component that maps to the same group,
 * then picks tiers from the group attribute table. Static checks decide whether a piece can hold a
 * stone in hole 0 or 1 and whether it counts toward a group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using Games.Item;
using System.Linq;

public class EquipSetStoneManager
{
    /// <summary>
    /// -1 means no hole is selected; GetEquipSetStone accepts only 0 or 1.
    /// </summary>
    private int m_CacheSelectHoleIndex = -1;
    /// <summary>
    /// Maps a skill base id to its added level, and UpdateSkillAttr rebuilds it whole.
    /// </summary>
    private Dictionary<int, int> m_SkillAddDict = new Dictionary<int, int>();
    private long m_CacheSelectEquipGuidBySwitchPanel = -1;
    private Games.Item.CItem m_CacheSelectEquip = null;
    private Games.Item.CItem m_CacheSelectStone = null;
    private bool m_CacheEnOrUnEquip;

    public long CacheSelectEquipGuidBySwitchPanel
    {
        get { return this.m_CacheSelectEquipGuidBySwitchPanel; }
        set { this.m_CacheSelectEquipGuidBySwitchPanel = value; }
    }

    public Dictionary<int, int> SkillAddDict { get { return m_SkillAddDict; } }

    /// <summary>
    /// The next UpdateEquipSetStone shows this message once and then empties it.
    /// </summary>
    public string CacheTipMessage { get; set; }

    public bool CacheEnOrUnEquip
    {
        get { return m_CacheEnOrUnEquip; }
        set { m_CacheEnOrUnEquip = value; }
    }
    public int CacheSelectHoleIndex
    {
        get
        {
            return m_CacheSelectHoleIndex;
        }
        set
        {
            m_CacheSelectHoleIndex = value;
        }
    }

    public Games.Item.CItem CacheSelectEquip
    {
        get
        {
            return m_CacheSelectEquip;
        }
        set
        {
            m_CacheSelectEquip = value;
        }
    }

    public Games.Item.CItem CacheSelectStone
    {
        get
        {
            return m_CacheSelectStone;
        }
        set
        {
            // Assigning null is ignored, so the previous stone stays selected; ClearData does not
            // reset it either.
            if (value == null)
            {
                return;
            }
            m_CacheSelectStone = value;
        }
    }

    /// <summary>
    /// Indexed by component 0 to 11 and giving its group, with components 10 and 11 giving 0; for
    /// example, components 0 and 3 both give 1, so they share a group.
    /// </summary>
    private int[] typeIndexes2 = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };

    public void LevelUp()
    {
        CG_EquipSuitStone_Ask ask = new CG_EquipSuitStone_Ask();
        // Type 1 asks for a level-up of the selected hole, while OnInsertHole sends type 0 with
        // the same index and component.
        ask.Type = 1;
        ask.Index = m_CacheSelectHoleIndex;
        // Reads ItemGuid from the cached equipment, so a selected equipment is required.
        ask.Component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_CacheSelectEquip.ItemGuid);
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Resets the equipment, hole and flag, but not the selected stone or the cached tip message.
    /// </summary>
    public void ClearData()
    {
        CacheEnOrUnEquip = false;
        CacheSelectEquip = null;
        CacheSelectHoleIndex = -1;
    }

    public void OnInsertHole()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21024, 1f);
        CG_EquipSuitStone_Ask ask = new CG_EquipSuitStone_Ask();
        ask.Type = 0;
        ask.Index = m_CacheSelectHoleIndex;
        ask.Component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_CacheSelectEquip.ItemGuid);
        NetworkSystem.Instance.SendMessage(ask);
    }

    public void UpdateEquipSetStone(int nComponent, int nIndex, WELTATROSuitStone vStone)
    {
        // Message 2070021 shows only when the updated stone's level is above 1.
        if (vStone.Level > 1)
        {
            MessageTipManager.ShowTips(2070021);
        }

        if (!string.IsNullOrEmpty(CacheTipMessage))
        {
            MessageTipManager.ShowTips(CacheTipMessage);
            CacheTipMessage = string.Empty;
        }

        // The hole index is set to the updated slot, and the pool is updated, before
        // GetEquipSetStone reads them, so the effect event carries the new stone; it can carry
        // null if no equipment is selected.
        m_CacheSelectHoleIndex = nIndex;
        GameManager.gameManager.PlayerDataPool.UpdateEquipSuitData(nComponent, nIndex, vStone);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateholeByInsertStone, 1);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipByInsertStone);
        EquipSetStone recentEquipSetStone = GetEquipSetStone();
        CEventManager.Instance.FireEvent<EquipSetStone, bool>(EEventType.Event_UpdateStoneEffect, recentEquipSetStone, false);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        var state = EquipSetStoneRedPointCheck();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CheckEquipSetStoneRedPoint, state);
    }
    public void UpdateSkillAttr(List<SkillAddtion> vSkillList)
    {
        m_SkillAddDict.Clear();
        for (int i = 0; i < vSkillList.Count; i++)
        {
            SkillAddtion vAddition = vSkillList[i];
            // A repeated skill base id keeps the level of its last occurrence.
            if (m_SkillAddDict.ContainsKey(vAddition.SkillBaseId))
            {
                m_SkillAddDict[vAddition.SkillBaseId] = vAddition.SkillAddLevel;
            }
            else
            {
                m_SkillAddDict.Add(vAddition.SkillBaseId, vAddition.SkillAddLevel);
            }
        }
    }

    public bool EquipSetStoneRedPointCheck()
    {
        return GameManager.gameManager.UpAndRedPointManager.CheckSuiStoneRedPoint();
    }

    /// <summary>
    /// A null or empty list gives false; otherwise the result is true when any stone has the given
    /// id.
    /// </summary>
    private bool CheckSameStone(List<Games.Item.EquipSetStone> vList, int nStoneId)
    {
        List<Games.Item.EquipSetStone> tempList = vList;
        if (tempList == null || tempList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Id == nStoneId)
            {
                return true;
            }
        }
        return false;
    }

    public string GetQualityColor(int nLevel)
    {
        // Levels 1 to 16 map to colour indices 1 to 5, for example level 6 to index 3; level 0,
        // negative levels and levels above 16 fall to index 0.
        switch (nLevel)
        {
            case 1:
            case 2:
                return ColorManager.EquipSetStoneColor[1];
            case 3:
            case 4:
                return ColorManager.EquipSetStoneColor[2];
            case 5:
            case 6:
            case 7:
                return ColorManager.EquipSetStoneColor[3];
            case 8:
            case 9:
            case 10:
                return ColorManager.EquipSetStoneColor[4];
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                return ColorManager.EquipSetStoneColor[5];
            default:
                return ColorManager.EquipSetStoneColor[0];
        }
    }

    public Tab_EquipSetStone GetEquipSlotSetAttrData(int equipType, int stoneType, int level, bool isFromForLoop = false, List<Tab_EquipSetStone> equipSetStone = null)
    {
        // A caller's list is used only when isFromForLoop is true, which lets loops fetch the
        // table once and pass it in.
        if (!isFromForLoop || (isFromForLoop && equipSetStone == null))
        {
            equipSetStone = DataInstance<Tab_EquipSetStone>.Instance.ListData;
        }
        for (int i = 0; i < equipSetStone.Count; i++)
        {
            if (equipSetStone[i].EquipType == equipType)
            {
                // A negative stone type matches any stone type.
                if (equipSetStone[i].StoneType == stoneType || stoneType < 0)
                {
                    if (equipSetStone[i].Level == level)
                    {
                        // The first matching row in table order wins.
                        return equipSetStone[i];
                    }
                }
            }
        }
        return null;
    }

    public Games.Item.EquipSetStone GetEquipSetStone()
    {
        if (m_CacheSelectEquip == null || m_CacheSelectEquip.ItemGuid <= 0)
        {
            LogModule.ErrorLog("m_CacheSelectEquip is Null Or ItemGuid <= 0");
            return null;
        }
        if (m_CacheSelectHoleIndex < 0 || m_CacheSelectHoleIndex > 1)
        {
            LogModule.ErrorLog("m_CacheSelectHoleIndex is " + m_CacheSelectHoleIndex);
            return null;
        }
        System.Int32 Component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_CacheSelectEquip.ItemGuid);
        // Indexes the component's stone list by hole, so the list must hold an entry for that
        // hole.
        return GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(Component)[m_CacheSelectHoleIndex];
    }

    public Dictionary<int, List<Games.Item.EquipSetStone>> GetStoneDict()
    {
        // Groups every placed stone across all components by stone id; slots with an id of 0 or
        // less are skipped, and an id placed on several components collects all of them.
        Dictionary<int, List<Games.Item.EquipSetStone>> dict = new Dictionary<int, List<Games.Item.EquipSetStone>>();
        Dictionary<int, List<Games.Item.EquipSetStone>>.ValueCollection valueCol = GameManager.gameManager.PlayerDataPool.EquipSuitStoneData.Values;
        foreach (List<Games.Item.EquipSetStone> vEquipStoneList in valueCol)
        {
            for (int i = 0; i < vEquipStoneList.Count; i++)
            {
                if (vEquipStoneList[i].Id > 0)
                {
                    List<Games.Item.EquipSetStone> tempList;
                    if (!dict.ContainsKey(vEquipStoneList[i].Id))
                    {
                        tempList = new List<Games.Item.EquipSetStone>();
                        dict.Add(vEquipStoneList[i].Id, tempList);
                    }
                    else
                    {
                        tempList = dict[vEquipStoneList[i].Id];
                    }
                    tempList.Add(vEquipStoneList[i]);
                }
            }
        }
        return dict;
    }
    /// <summary>
    /// result: SuitedTab, 激活的GroupLevel, 下一个激活阶的Group
    /// </summary>
    public (Tab_EquipSetStoneGroupAttr, int, Tab_EquipSetStoneGroupAttr) GetSuitedTab(int equipType, int stoneType)
    {
        Tab_EquipSetStoneGroupAttr suitedTab = null;
        int allLevel = 0;
        Tab_EquipSetStoneGroupAttr nextLevelTab = null;

        Dictionary<int, List<Games.Item.EquipSetStone>> equipStoneDict = GameManager.gameManager.PlayerDataPool.EquipSuitStoneData;

        foreach (var componentId in equipStoneDict.Keys)
        {
            // Component keys index the group table, so they must be 0 to 11, and each component's
            // stone list must reach stoneType.
            if (typeIndexes2[equipType] == typeIndexes2[componentId] && CheckCanActiveGroupAttr(componentId, stoneType))
            {
                // For example, slot levels 5 and 3 on two components of the same group give a
                // total of 8.
                allLevel += equipStoneDict[componentId][stoneType].Level;
            }
        }

        List<Tab_EquipSetStoneGroupAttr> groupAttrList = DataInstance<Tab_EquipSetStoneGroupAttr>.Instance.ListData;
        // Relies on rows of one group and stone type being in ascending Level order: with tiers at
        // 5, 10 and 15 and a total of 8, tier 5 is suited, tier 10 is next, and the loop stops.
        for (int i = 0; i < groupAttrList.Count; i++)
        {
            if (typeIndexes2[equipType] == groupAttrList[i].EquipType && stoneType == groupAttrList[i].StoneType)
            {
                if (groupAttrList[i].Level <= allLevel)
                {
                    suitedTab = groupAttrList[i];
                }
                else
                {
                    nextLevelTab = groupAttrList[i];
                    break;
                }
            }
        }

        return (suitedTab, allLevel, nextLevelTab);
    }

    public (Tab_EquipSetStoneGroupAttr, int, Tab_EquipSetStoneGroupAttr) OtherPlayerGetSuitedTab(List<Games.Item.EquipSetStone> vlist)
    {
        //饰品 = 1，圣衣 = 2，神纹 = 3
        //宝石  = 0， 符石 = 1
        int equiptype = -1;
        int stonetype = -1;
        Tab_EquipSetStoneGroupAttr suitedTab = null;
        int allLevel = 0;
        Tab_EquipSetStoneGroupAttr nextLevelTab = null;
        // An empty list, or an unrecognised first stone id, returns no tiers and a total of 0.
        if (vlist.Count <= 0)
        {
            return (suitedTab, 0, nextLevelTab);
        }

        // The first stone's id alone decides the group and stone type for the whole list.
        if (vlist[0].Id == 103200002)
        {
            equiptype = 1;
            stonetype = 0;
        }
        else if (vlist[0].Id == 103200003)
        {
            equiptype = 2;
            stonetype = 0;
        }
        else if (vlist[0].Id == 103200004)
        {
            equiptype = 3;
            stonetype = 0;
        }
        else if (vlist[0].Id == 103200011)
        {
            equiptype = 1;
            stonetype = 1;
        }
        else if (vlist[0].Id == 103200012)
        {
            equiptype = 2;
            stonetype = 1;
        }
        else if (vlist[0].Id == 103200013)
        {
            equiptype = 3;
            stonetype = 1;
        }
        else
        {
            return (suitedTab, 0, nextLevelTab);
        }

        for (int i = 0; i < vlist.Count; i++)
        {
            // Null entries are skipped, and unlike GetSuitedTab, no eligibility check filters the
            // levels.
            if (vlist[i] != null)
            {
                allLevel += vlist[i].Level;
            }
        }

        List<Tab_EquipSetStoneGroupAttr> groupAttrList = DataInstance<Tab_EquipSetStoneGroupAttr>.Instance.ListData;
        for (int i = 0; i < groupAttrList.Count; i++)
        {
            if (equiptype == groupAttrList[i].EquipType && stonetype == groupAttrList[i].StoneType)
            {
                if (groupAttrList[i].Level <= allLevel)
                {
                    suitedTab = groupAttrList[i];
                }
                else
                {
                    nextLevelTab = groupAttrList[i];
                    break;
                }
            }
        }

        return (suitedTab, allLevel, nextLevelTab);
    }

    public List<Tab_EquipSetStoneGroupAttr> GetEquipSetStoneGroupAttrList(int equipType, int stoneType)
    {
        var list = new List<Tab_EquipSetStoneGroupAttr>();
        int[] typeIndexes = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };//饰品 = 1，圣衣 = 2，神纹 = 3
        List<Tab_EquipSetStoneGroupAttr> groupAttrList = DataInstance<Tab_EquipSetStoneGroupAttr>.Instance.ListData;
        for (int i = 0; i < groupAttrList.Count; i++)
        {
            // Here equipType is a component, converted to its group, and matching rows keep table
            // order.
            if (groupAttrList[i].EquipType == typeIndexes[equipType] && groupAttrList[i].StoneType == stoneType)
            {
                list.Add(groupAttrList[i]);
            }
        }
        return list;
    }

    public int GetFirstComponentByStoneId(int nStoneId)
    {
        List<Tab_EquipSetStone> mEquipSetList = DataInstance<Tab_EquipSetStone>.Instance.ListData;
        // Returns the EquipType of the first table row whose level-up items include the id, or -1
        // when none does.
        for (int i = 0; i < mEquipSetList.Count; i++)
        {
            for (int k = 0; k < mEquipSetList[i].LevelUpItemIdList.Count; k++)
            {
                if (mEquipSetList[i].LevelUpItemIdList[k] == nStoneId)
                {
                    return mEquipSetList[i].EquipType;
                }
            }
        }
        return -1;
    }

    public static string GetNameOfGroup(int stoneType, int equipType)
    {
        // Joins three client dictionary strings: one keyed by an offset of the stone type, one
        // keyed by an offset of the equip type, and one fixed key; for example, stone type 1 reads
        // key 2070003.
        return StrDictionary.GetClientDictionaryString(2070002 + stoneType) + StrDictionary.GetClientDictionaryString(2070004 + equipType) + StrDictionary.GetClientDictionaryString(2070004);
    }


    public string GetCountStringOfGroup(int stoneType, int equipType)
    {
        int count = 0;
        int max = 0;
        int[] typeIndexes = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };//饰品 = 1，圣衣 = 2，神纹 = 3
        for (int i = 0; i < typeIndexes.Length; i++)
        {
            // Here equipType is a group value, not a component, and max counts every component in
            // the group whether equipped or not: group 1 covers components 0 and 3, so max is 2
            // and the result looks like (1/2).
            if (typeIndexes[i] == equipType)
            {
                List<Games.Item.EquipSetStone> list = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(i);
                // A component whose stone list is too short still adds to max but never to count.
                if (list != null && list.Count > stoneType)
                {
                    if (list[stoneType].Level > 0 && CheckCanActiveGroupAttr(i, stoneType))
                    {
                        ++count;
                    }
                }
                max++;
            }
        }

        StringBuilder str = MyStrBuilder.Get();
        str.Append("(");
        str.Append(count);
        str.Append("/");
        str.Append(max);
        str.Append(")");
        string vRet = str.ToString();
        // The builder is recycled only after ToString has copied its text.
        MyStrBuilder.Recycle(str);
        return vRet;
    }

    public string OtherPlayerGetCountStringOfGroup(int stoneType, int equipType, ShowItem nItemShow)
    {
        int count = 0;
        int max = 0;
        // count becomes the size of the entry at stoneType when the list has one and otherwise
        // stays 0; max uses the same group count as GetCountStringOfGroup.
        for (int i = 0; i < nItemShow.EquipSuitDataList.Count; i++)
        {
            if (i == stoneType)
            {
                count = nItemShow.EquipSuitDataList[i].Count;
            }
        }
        int[] typeIndexes = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };//饰品 = 1，圣衣 = 2，神纹 = 3
        for (int i = 0; i < typeIndexes.Length; i++)
        {
            if (typeIndexes[i] == equipType)
            {
                max++;
            }
        }
        StringBuilder str = MyStrBuilder.Get();
        str.Append("(");
        str.Append(count);
        str.Append("/");
        str.Append(max);
        str.Append(")");
        string vRet = str.ToString();
        MyStrBuilder.Recycle(str);
        return vRet;
    }

    public bool CheckCanSetStone(int stoneIndex = -1)
    {
        // 非装备部位不能镶嵌宝石
        if (stoneIndex == -1)
        {
            // -1 falls back to the hole cached by the panel.
            stoneIndex = CacheSelectHoleIndex;
        }
        return CheckCanSetStone(CacheSelectEquip, stoneIndex);
    }

    public static bool CheckCanSetStone(Games.Item.CItem equip, int stoneIndex)
    {
        // 非装备部位不能镶嵌宝石
        if (equip == null || !equip.IsEquipMent() || stoneIndex < 0 || stoneIndex > 1)
        {
            return false;
        }
        // The code below reads both m_vEquipInfo and GetEquipAttrTab, so either being missing
        // is refused.
        if (equip.m_vEquipInfo == null || equip.GetEquipAttrTab == null)
        {
            return false;
        }
        /*
        *  饰品 = 1，圣衣 = 2，神纹 = 3
        *  宝石  = 0， 符石 = 1
        */
        int[] typeIndexes = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };//饰品 = 1，圣衣 = 2，神纹 = 3
        // Any component in group 3 accepts stones in both holes without further checks.
        if(typeIndexes[equip.m_vEquipInfo.Component] == 3)
        {
            return true;
        }

        // 神装默认符石槽位可镶嵌
        if (equip.GetEquipAttrTab.IsShenZhuang)
        {
            return true;
        }

        int vQualityNum = -1;
        if (equip.m_vItemInfo != null)
        {
            // Quality from the item info takes precedence, and GetQuality is used only when that
            // info is missing.
            vQualityNum = equip.m_vItemInfo.Quality;
        }
        else
        {
            vQualityNum = equip.GetQuality();
        }
        int vStarCount = equip.StartCount;

        //武器
        if (equip.GetEquipAttrTab.Id % 100000 / 10000 == 8)
        {
            return true;
        }
        // 普通装备，1号宝石
        if (stoneIndex == 0)
        {
            //白色装备不能镶嵌    
            /*2022年7月22日 更改为该装备至少能启封2次，否则无法被镶嵌 详见/任务#80029*/
            return vQualityNum >= (int)(EQuility.Quility_Orange) && vStarCount >= 2;
        }
        // 普通装备，2号宝石
        int vJieLvl = -1;
        // Hole 0 needs orange quality or better and an instance star count of at least 2; hole 1
        // needs the same plus a JieLvl of at least 7.
        vJieLvl = equip.m_vEquipInfo.JieLvl;

        /*2022年9月28日 更改为该装备至少是精炼6重及以上 详见/任务#119760*/
        //白色装备不能镶嵌
        /*2022年7月22日 更改为该装备至少能启封2次，否则无法被镶嵌 详见/任务#80029*/
        return vQualityNum >= (int)(EQuility.Quility_Orange) && vStarCount >= 2 && vJieLvl >= 7;
    }

    //如果是精灵装备 & 宝石不符合条件则不能
    public bool CheckCanActiveGroupAttr(int component, int stoneType = -1) {
        // Resolves the item equipped at the component, and an empty component fails the check
        // below.
        return CheckCanActiveGroupAttr(GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(component), stoneType);
    }
    public static bool CheckCanActiveGroupAttr(Games.Item.CItem equip, int stoneType = -1)
    {
        if (equip == null || !equip.IsEquipMent())
        {
            return false;
        }
        // Stone type 0 counts for any equipped equipment, while the default of -1 goes through the
        // full rules below.
        if (stoneType == 0)
        {
            return true;
        }
        //武器 = 0，项链 = 1，衣服 = 2，
        //神装(武器和衣服)直接激活
        int[] typeIndexes = new int[] { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };//饰品 = 1，圣衣 = 2，神纹 = 3
        int component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(equip.ItemGuid);
        // Group 3 components always count, as in CheckCanSetStone.
        if (typeIndexes[component] == 3)
        {
            return true;
        }
        // Components 0 and 3 count outright when their table RMBAttribute is positive; otherwise
        // the item needs orange quality or better and a table star count of at least 3.
        if (component == 0 || component == 3)
        {
            if (equip.GetEquipAttrTab.RMBAttribute > 0)
            {
                return true;
            }
        }
        //神兵装备符合孔位条件且宝石槽激活
        return equip.GetQuality() >= (int)EQuility.Quility_Orange && equip.GetEquipAttrTab.StarCount >= 3;
    }

    
    public bool OhterPlayerCheckCanActiveGroupAttr(Games.Item.CItem equip)
    {
        return OtherPlayerCheckCanActiveGroupAttr(equip);
    }
    public static bool OtherPlayerCheckCanActiveGroupAttr(Games.Item.CItem equip)
    {
        if (equip == null)
        {
            return false;
        }
        // Components 2 and 8, both in group 3, count outright; other items need orange quality or
        // better and an instance star count of at least 2.
        if (equip.GetEquipAttrTab.Component == 2 || equip.GetEquipAttrTab.Component == 8)
        {
            return true;
        }
        //神兵装备符合孔位条件且宝石槽激活
        return equip.GetQuality() >= (int)EQuility.Quility_Orange && equip.StartCount >= 2;
    }

    private List<int> GetEquipedComonents()
    {
        var list = new List<int>();

        var equipitems = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < equipitems.Count; i++)
        {
            //武器： 0，项链：1，衣服：2，衣服（时装）：3
            list.Add(equipitems[i].GetEquipAttrTab.Component);
        }
        // Sorts ascending by component, and subtracting small component numbers cannot overflow.
        list.Sort((int left, int right) => { return left - right; });

        return list;
    }

    public static bool CheckEquipSlotStone(Games.Item.CItem item)
    {
        var equipSetStoneData = GameManager.gameManager.PlayerDataPool.EquipSuitStoneData;
        var component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(item.ItemGuid);
        // An item whose component has no stone data gives false.
        if (equipSetStoneData.TryGetValue(component, out var equipStones))
        {
            var equipSetStoneTabs = DataInstance<Tab_EquipSetStone>.Instance.ListData;

            for (int i = 0; i < equipStones.Count; i++)
            {
                var stone = equipStones[i];
                // Looks up the row for the next level of stone slot i, reusing one fetched table
                // for every slot.
                var setStoneTab = GameManager.gameManager.EquipSetStoneManager.GetEquipSlotSetAttrData(component, i, stone.Level + 1, true, equipSetStoneTabs);
                // Level 15 is treated as the cap even if a higher row exists.
                if (setStoneTab != null && stone.Level < 15)
                {
                    // Each level-up row must list at least two cost items and two counts.
                    int needId1 = setStoneTab.LevelUpItemIdList[0];
                    int needId2 = setStoneTab.LevelUpItemIdList[1];
                    int need1 = setStoneTab.LevelUpItemCountList[0];
                    int need2 = setStoneTab.LevelUpItemCountList[1];
                    int have1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(needId1);
                    int have2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(needId2);
                    // Returns true at the first slot that can hold a stone and whose two costs are
                    // both covered.
                    if (CheckCanSetStone(item, i) && have1 >= need1 && have2 >= need2)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
