/*
 * Holds the client's copy of the owned artifacts, the bag of equipment items and the bag of
 * diamonds, and answers the UI's questions about them. FillGuShenData replaces all three lists
 * from one snapshot. It then records, per owned artifact, which PassiveCountList tier its equipped
 * star count reaches. The Add, Delete and On...Refresh methods patch the lists in place as single
 * replies arrive. Lookups read table rows through DataInstance by id, so the red-point checks,
 * attribute totals and Compare sort orders all follow the lists as soon as they are patched.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class GuShenData
{
    /// <summary>
    /// Artifacts the player owns. Being in this list is what IsUnLockGuShenById treats as unlocked,
    /// and per-artifact lookups scan it linearly through GetOldGodUnitById.
    /// </summary>
    private List<WELTATROOldGodUnit> m_GuShenUnitList;
    /// <summary>
    /// Equipment items not on any artifact. Equipping moves an entry from here into an artifact's
    /// EquipList, and unequipping moves it back.
    /// </summary>
    private List<WELTATROOldGodItemUnit> m_BagItemList;
    /// <summary>
    /// Diamonds not inlaid. Inlaying moves one into a slot entry, and replacing or removing an
    /// inlaid diamond puts it back here.
    /// </summary>
    private List<WELTATROOldGodDiamondUnit> m_DiamondBagList;
    /// <summary>
    /// Guids of equipment received through AddGuShenItem, kept free of duplicates until
    /// ClearNewItemList. FillGuShenData leaves this list as it is.
    /// </summary>
    private List<long> m_NewItemList;
    /// <summary>
    /// Selected artifact id. It is -1 until FillGuShenData or SetZhuZhanGuShenId sets it, and
    /// GetAttrDicByAll adds the table attributes of this artifact alone.
    /// </summary>
    private int m_ZhuZhanGuShenId;
    /// <summary>
    /// 用于自动装备的队列
    /// </summary>
    public Queue<long> AutoEquipList
    {
        get { return m_AutoEquipList; }
    }

    /// <summary>
    /// 自动装备队列
    /// </summary>
    private Queue<long> m_AutoEquipList = new Queue<long>();

    /// <summary>
    /// Every row of the artifact table, fetched once in the constructor. The red-point scans walk
    /// its keys, so artifacts not yet owned are checked too, which CheckUnLockRedPoint needs.
    /// </summary>
    private Dictionary<int, Tab_OldGodUnitBase> m_OldGodUnitDic;//神器表缓存

    /// <summary>
    /// GuShenParam and LevelUpParam build level-up table ids as godId * GuShenParam + component *
    /// LevelUpParam + level. With the defaults, artifact 3, component 2, level 15 gives 30000 +
    /// 2000 + 15 = 32015. Ids stay apart only while level is below 1000 and component below 10.
    /// </summary>
    public int GuShenParam = 10000;
    public int LevelUpParam = 1000;
    public int CurGuShenUnLockId = -1;//当前解锁的神器ID
     //用于消息处理
    public int CurEquipCompoundItemId = -1;//当前装备合成装备ID
    public int CurDiamondItemId = -1; //当前玲晶合成玲晶ID

    public int LevelUpSelectGuShenId = -1; //当前升级界面选择神器ID
    public int LevelUpSelectComponent = -1;//当前升级界面选择部位

    public int InlayGuShenId = -1;//当前镶嵌目标神器ID
    public int InlayComponent = -1;//当前镶嵌目标部位
    public int InlayDiamondIndex = -1;//当前镶嵌位置
    public bool IsOptionDiamondCompound = false;//判断是否是手动合成的玲晶

    public List<WELTATROOldGodUnit> GuShenUnitList
    {
        get { return m_GuShenUnitList;}
    }
    public List<WELTATROOldGodItemUnit> BagItemList
    {
        get { return m_BagItemList; }
    }
    public List<WELTATROOldGodDiamondUnit> DiamondBagList
    {
        get { return m_DiamondBagList; }
    }
    public List<long> NewItemList
    {
        get { return m_NewItemList; }
    }

    public int ZhuZhanGuShenId
    {
        get { return m_ZhuZhanGuShenId; }
    }

    //key:神器ID  value:该神器满足升星程度（当前玩家展示的是主战神器的value）
    private Dictionary<int, int> m_GuShenZhuZhanData;

    
    /// <summary>
    /// Starts with empty lists, no selected artifact (-1) and an empty tier snapshot, and caches
    /// the artifact table once for the red-point scans.
    /// </summary>
    public GuShenData()
    {
        m_GuShenUnitList = new List<WELTATROOldGodUnit>();
        m_BagItemList = new List<WELTATROOldGodItemUnit>();
        m_DiamondBagList = new List<WELTATROOldGodDiamondUnit>();
        m_NewItemList = new List<long>();
        m_ZhuZhanGuShenId = -1;
        m_GuShenZhuZhanData = new Dictionary<int, int>();
        m_OldGodUnitDic = DataInstance<Tab_OldGodUnitBase>.Instance.GetData();
    }

    /// <summary>
    /// Replaces the owned artifacts and both bags from vData and takes its selected id. A null
    /// vData leaves all state as it was.
    /// </summary>
    public void FillGuShenData(WELTATROOldGodData vData)
    {
        if(null == vData)
        {
            return;
        }
        // The lists are cleared and refilled, not reassigned. Lists obtained earlier through the
        // GuShenUnitList, BagItemList and DiamondBagList properties therefore keep showing current
        // data.
        m_ZhuZhanGuShenId = vData.SelectGodId;
        m_GuShenUnitList.Clear();
        m_GuShenUnitList.AddRange(vData.GodList);
        m_BagItemList.Clear();
        m_BagItemList.AddRange(vData.BagList);
        m_DiamondBagList.Clear();
        m_DiamondBagList.AddRange(vData.DiamondList);

        //整理主战神器数据
        SetGuShenZhuZhanData();
    }

    /// <summary>
    /// Rebuilds the tier snapshot for each owned artifact that has a table row. The tier is the
    /// last index j of PassiveCountList whose threshold the equipped star count reaches, and -1
    /// means none. With thresholds [5, 10, 20] and 12 stars, j=0 and j=1 pass and j=2 stops the
    /// scan, so tier 1 is stored. With 3 stars, -1 is stored.
    /// </summary>
    private void SetGuShenZhuZhanData()
    {
        // Cleared first so artifacts that are no longer owned drop out of the snapshot.
        m_GuShenZhuZhanData.Clear();
        for(int i =0;i < m_GuShenUnitList.Count;++i)
        {
            int godId = m_GuShenUnitList[i].Id;
            Tab_OldGodUnitBase unitBase = DataInstance<Tab_OldGodUnitBase>.Instance.GetDataById(godId);
            if(null != unitBase)
            {
                int starCount = GetEquipStarCountById(godId);
                int findId = -1;
                // The break at the first unmet threshold treats the thresholds as ascending: a
                // smaller threshold listed after an unmet one is never reached.
                for(int j =0; j < unitBase.PassiveCountList.Count;++j)
                {
                    if(starCount >= unitBase.PassiveCountList[j])
                    {
                        findId = j;
                    }
                    else
                    {
                        break;
                    }
                }
                if (false == m_GuShenZhuZhanData.ContainsKey(godId))
                {
                    m_GuShenZhuZhanData.Add(godId, findId);
                }
                else
                {
                    m_GuShenZhuZhanData[godId] = findId;
                }
            }
        }
    }
    public void CleanUp()
    {
    }

    /// <summary>
    /// Appends the artifact without checking for an entry with the same Id and without touching the
    /// tier snapshot. Until SetZhuZhanRedPointById runs for it, CheckZhuZhanRedPointById reports
    /// true as soon as any tier is reached, if the artifact has no snapshot entry.
    /// </summary>
    public void  AddWELTATROGuShenUnit(WELTATROOldGodUnit weltatroUnit)
    {
        if(null == weltatroUnit)
        {
            return;
        }
        m_GuShenUnitList.Add(weltatroUnit);
    }

    /// <summary>
    /// Returns the first owned artifact with this Id, or null. Most per-artifact getters start here
    /// and fall back to a new empty list on null.
    /// </summary>
    public WELTATROOldGodUnit GetOldGodUnitById(int nId)
    {
        for(int i = 0;i < m_GuShenUnitList.Count ;++i)
        {
            if(m_GuShenUnitList[i].Id == nId)
            {
                return m_GuShenUnitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Appends the received items to the bag, then marks each non-null item's Guid as new.
    /// AddNewItemList ignores guids already marked, so a repeated delivery isn't listed twice.
    /// </summary>
    public void AddGuShenItem(GC_AddOldGodItem msg)
    {
        m_BagItemList.AddRange(msg.ItemList);
        if(null != msg.ItemList)
        {
            for(int i = 0; i < msg.ItemList.Count;++i)
            {
                WELTATROOldGodItemUnit item = msg.ItemList[i];
                if(null != item)
                {
                    AddNewItemList(item.Guid);
                }
            }
        }
    }

    /// <summary>
    /// Removes one bag entry per guid. Guids not in the bag are ignored, and a null or empty list
    /// does nothing.
    /// </summary>
    public void DeleteGuShenItem(List<long> guidList)
    {
        if(null == guidList || guidList.Count == 0)
        {
            return;
        }
        for(int i = 0; i < guidList.Count;++i)
        {
            DeleteByGuid(guidList[i]);
        }
    }

    private  void DeleteByGuid(long guid)
    {
        // Scans from the end and returns after the first removal. If two bag entries share a Guid,
        // only the later one is removed.
        for(int i = m_BagItemList.Count -1; i >= 0 ;--i)
        {
            if (guid == BagItemList[i].Guid)
            {
                BagItemList.RemoveAt(i);
                return;
            }
        }
    }

    private void AddNewItemList(long guid)
    {
        if(null == m_NewItemList)
        {
            return;
        }
        // Keeps the list free of duplicates. Contains is a linear scan.
        if(false == m_NewItemList.Contains(guid))
        {
            m_NewItemList.Add(guid);
        }
    }

    public void ClearNewItemList()
    {
        if(null == m_NewItemList)
        {
            return;
        }
        m_NewItemList.Clear();
    }

    //检测是否可以升级
    public bool CanLevelUp(WELTATROOldGodItemUnit vUnit)
    {
        // Returns false for a null unit, for an item with no table row, or when IsLevelUpMax
        // reports the item's artifact and component as capped or unaffordable. The strengthen
        // level is stored per artifact and component, not per item.
        if(null == vUnit)
        {
            return false;
        }
        Tab_OldGodItemBase vItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if(null == vItemBase)
        {
            return false;
        }
        if(true == IsLevelUpMax(vItemBase.GodId,vItemBase.Component))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Applies a successful equip: moves the bag item with this guid onto its table artifact's
    /// EquipList, and returns any item already equipped in the same component to the bag. The new
    /// item leaves the bag before the swap, so the returned item lands at the bag's end. The outer
    /// loop ends after the first match, so the shifted indices are never read.
    /// </summary>
    public void OnEquipRefresh(long guid)
    {
        for(int i = 0;i < BagItemList.Count ;++i)
        {
            WELTATROOldGodItemUnit weltatroUnit = BagItemList[i];
            if(weltatroUnit.Guid == guid)
            {
                Tab_OldGodItemBase bulder = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(weltatroUnit.Id);
                // With no table row the item stays in the bag and nothing changes.
                if (null == bulder)
                {
                    return;
                }
                //从背包里删除装备项
                BagItemList.RemoveAt(i);
                //替换更新神器列表装备
                List<WELTATROOldGodItemUnit> listEquip = GetEquipListById(bulder.GodId);
                // When the item's artifact isn't owned, GetEquipListById returns a new list held
                // by no unit. The item then leaves the bag without being stored on any artifact.
                if(null != listEquip)
                {
                    for (int j = 0; j < listEquip.Count; j++)
                    {
                        WELTATROOldGodItemUnit equipItem = listEquip[j];
                        Tab_OldGodItemBase builder = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                        if (null == builder)
                        {
                            return;
                        }
                        // Only the first equipped item of the same component is swapped out, which
                        // keeps one item per component on the artifact.
                        if (builder.Component == bulder.Component)
                        {
                            //移除已经装备的信息
                            listEquip.RemoveAt(j);
                            //将已经装备的信息放入背包
                            BagItemList.Add(equipItem);
                            break;
                        }
                        
                    }
                }
                 // listEquip is the artifact's own EquipList, so adding here already updates the
                 // artifact. The reset loop below skips that same list.
                 listEquip.Add(weltatroUnit);

                 //重置装备列表
                for (int j = 0; j < GuShenUnitList.Count;++j)
                {
                    // Matches the item's artifact, and skips it when its list is already listEquip.
                    if(GuShenUnitList[j].Id == bulder.GodId && GuShenUnitList[j].EquipList != listEquip)
                    {
                        GuShenUnitList[j].EquipList.Clear();
                        GuShenUnitList[j].EquipList.AddRange(listEquip);
                        break;
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Moves the equipped item with this guid back to the bag. The break leaves only the inner
    /// loop, so every owned artifact is still scanned. RemoveAt runs just before that break, so the
    /// shifted indices are not read again.
    /// </summary>
    public void OnUnEquipRefresh(long guid)
    {
        for(int i = 0; i < m_GuShenUnitList.Count;++i)
        {
            for(int j = 0; j < m_GuShenUnitList[i].EquipList.Count;++j)
            {
                WELTATROOldGodItemUnit equipItem = m_GuShenUnitList[i].EquipList[j];
                if(null == equipItem)
                {
                    continue;
                }
                if(equipItem.Guid == guid)
                {
                    //背包中加上对应的数据
                    BagItemList.Add(equipItem);
                    //神器中移除对应的装备数据
                    m_GuShenUnitList[i].EquipList.RemoveAt(j);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Fires Event_GuShenEquipEffect with the artifact id and the item's table component once the
    /// guid is found equipped on that artifact. An item without a table row is skipped and the scan
    /// goes on. Nothing fires for an unowned artifact or for a guid not equipped there.
    /// </summary>
    public void OnEquipEffect(int nId,long guid)
    {
        WELTATROOldGodUnit weltatroUnit = GetOldGodUnitById(nId);
        if(null == weltatroUnit)
        {
            return;
        }
        for(int i = 0;i < weltatroUnit.EquipList.Count;++i)
        {
            WELTATROOldGodItemUnit equipItem = weltatroUnit.EquipList[i];
            if(equipItem.Guid == guid)
            {
                Tab_OldGodItemBase item = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                if(null != item)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_GuShenEquipEffect, nId, item.Component);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 神器装备等级提升回包服务器数据更新
    /// </summary>
    /// <param name="vMsg"></param>
    public void OnGuShenItemLevelUp(GC_OldGodItemLevelUp_Ret vMsg)
    {
        if(null == vMsg)
        {
            return;
        }
        // Updates the strengthen level and experience of one component on the first artifact with
        // this id.
        for(int i = 0; i < m_GuShenUnitList.Count;++i)
        {
            if(m_GuShenUnitList[i].Id == vMsg.GodId)
            {
                // Components are 1-based while StrengthenLevel and StrengthenExp are 0-based, so
                // component 3 writes index 2. Each list is written only when it is long enough,
                // and the level is written even when the exp list is too short.
                int index = vMsg.Component - 1;
                if(index < m_GuShenUnitList[i].StrengthenLevel.Count)
                {
                    m_GuShenUnitList[i].StrengthenLevel[index] = vMsg.Level;
                }
                if(index >= m_GuShenUnitList[i].StrengthenExp.Count)
                {
                    break;
                }
                m_GuShenUnitList[i].StrengthenExp[index] = vMsg.Exp;
                break;
            }
        }
    }

    /// <summary>
    ///  设置主战神器ID
    /// </summary>
    /// <param name="nId"></param>
    public void SetZhuZhanGuShenId(int nId)
    {
        // Only stores the id; the tier snapshot isn't rebuilt. GetAttrDicByAll uses the new id on
        // its next call.
        m_ZhuZhanGuShenId = nId;
    }

    /// <summary>
    ///  通过神器ID 获取部件概率等级
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public List<int> GetStrengthenLevelListById(int nId)
    {
        // An unowned artifact yields a new empty list, so callers can check the count without a
        // null test.
        WELTATROOldGodUnit unit = GetOldGodUnitById(nId);
        if (null != unit)
        {
            return unit.StrengthenLevel;
        }
        return new List<int>();
    }

    /// <summary>
    ///  通过神器Id 和部件获取对应的概率等级容器
    /// </summary>
    /// <param name="nGuShenId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public int GetStrengthenLevelByComponent(int nGuShenId, int nComponent)
    {
        // Components outside 1 to 6 give 0 without any lookup.
        if (false == IsEGuShenComponent(nComponent))
        {
            return 0;
        }
        List<int> strengthenLevelList = GetStrengthenLevelListById(nGuShenId);
        if (null != strengthenLevelList && nComponent <= strengthenLevelList.Count)
        {
            // Indexes only within the list. An unknown artifact returns an empty list, so any
            // valid component returns 0.
            return strengthenLevelList[nComponent - 1];
        }
        return 0;
    }

    /// <summary>
    ///  通过神器ID获取神器经验
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public List<int> GetStrengthenExpListById(int nId)
    {
        WELTATROOldGodUnit unit = GetOldGodUnitById(nId);
        if (null != unit)
        {
            return unit.StrengthenExp;
        }
        return new List<int>();
    }

    /// <summary>
    ///  通过神器ID 和子id 获取对应的神器经验
    /// </summary>
    /// <param name="nGuShenId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public int GetStrengthenExpByComponent(int nGuShenId, int nComponent)
    {
        if (false == IsEGuShenComponent(nComponent))
        {
            return 0;
        }
        List<int> strengthenExpList = GetStrengthenExpListById(nGuShenId);
        if (null != strengthenExpList && nComponent <= strengthenExpList.Count)
        {
            // Indexes only within the list, as GetStrengthenLevelByComponent does.
            return strengthenExpList[nComponent - 1];
        }
        return 0;
    }

    /// <summary>
    ///  通过神器ID 获取装备列表
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public List<WELTATROOldGodItemUnit> GetEquipListById(int nId)
    {
        // Returns unit.EquipList for an owned artifact and a new empty list otherwise. Changes
        // made to the list returned for an unowned artifact are not kept anywhere.
        WELTATROOldGodUnit unit = GetOldGodUnitById(nId);
        if (null != unit)
        {
            return unit.EquipList;
        }
        return new List<WELTATROOldGodItemUnit>();
    }

    /// <summary>
    /// Collects the artifact's equipped items whose table component has an inlay entry with at
    /// least one filled index. The break adds each item at most once, and an unowned artifact
    /// yields an empty list.
    /// </summary>
    public List<WELTATROOldGodItemUnit> GetEquipListByDiamondList(int nId)
    {
        List<WELTATROOldGodItemUnit> retList = new List<WELTATROOldGodItemUnit>();
        WELTATROOldGodUnit unit = GetOldGodUnitById(nId);
        if (null != unit)
        {
            for(int i =0; i < unit.EquipList.Count;++i)
            {
                Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit.EquipList[i].Id);
                if(null != itemBase)
                {
                    int com = itemBase. Component;
                    for (int j = 0; j < unit.InlayList.Count; j++)
                    {
                        if (unit.InlayList[j].Component == com && unit.InlayList[j].IndexList.Count > 0)
                        {
                            retList.Add(unit.EquipList[i]);
                            break;
                        }
                    }
                }
            }
           
        }
        return retList;
    }

    public WELTATROOldGodItemUnit GetEquipUnitByComponent(int nId, int nComponent)
    {
        // Returns the first equipped item whose table component matches, and callers treat null as
        // an empty slot. Components outside 1 to 6 give null.
        if(false == IsEGuShenComponent(nComponent))
        {
            return null;
        }
        Tab_OldGodItemBase unitBase = null;
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(nId);
        if(null != equipList)
        {
            for(int i=0; i<equipList.Count;++i)
            {
                unitBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipList[i].Id);
                if (null != unitBase && unitBase.Component == nComponent)
                {
                    return equipList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Searches the equip lists of every owned artifact, so the result doesn't say which artifact
    /// holds the item. IsEquiped is built on this.
    /// </summary>
    public WELTATROOldGodItemUnit GetEquipUnitByGuid(long guid)
    {
        for(int i=0;i < m_GuShenUnitList.Count;++i)
        {
            for(int j =0;j < m_GuShenUnitList[i].EquipList.Count;++j)
            {
                WELTATROOldGodItemUnit weltatroUnit = m_GuShenUnitList[i].EquipList[j];
                if(null == weltatroUnit)
                {
                    continue;
                }
                if(weltatroUnit.Guid == guid)
                {
                    return weltatroUnit;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only the bag is searched, so an equipped item returns null here.
    /// </summary>
    public WELTATROOldGodItemUnit GetItemUnitInBagByGuid(long guid)
    {
        WELTATROOldGodItemUnit retUnit = null;
        for(int i =0;i < BagItemList.Count;++i)
        {
            if (guid == BagItemList[i].Guid)
            {
                retUnit = BagItemList[i];
                break;
            }
        }
        return retUnit;
    }

    /// <summary>
    ///  通过神器Id获取背包中装备数量
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetItemCountByGuShenId(int nId)
    {
        // Counts bag items whose table row names this artifact, component 0 items included. Items
        // without a table row aren't counted.
        int count = 0;
        for(int i =0; i < m_BagItemList.Count;++i)
        {
            int itemId = m_BagItemList[i].Id;
            Tab_OldGodItemBase itembase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(itemId);
            if(null != itembase && itembase.GodId == nId)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    ///  通过玲晶Id获取玲晶数量
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetItemCountByDiamondId(int nId)
    {
        // Counts bag diamonds by table id whatever their binding. The bound and unbound counts
        // below add up to this total.
        int count = 0;
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            if(m_DiamondBagList[i].Id == nId)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    ///  通过玲晶Id获取非绑定玲晶数量
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetUnBindItemCountByDiamondId(int nId)
    {
        int count = 0;
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            if (m_DiamondBagList[i].Id == nId && false == m_DiamondBagList[i].IsBind)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Gives the same count as GetDiamondBindCountById(nId, true).
    /// </summary>
    public int GetBindItemCountByDiamondId(int nId)
    {
        int count = 0;
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            if (m_DiamondBagList[i].Id == nId && true == m_DiamondBagList[i].IsBind)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Returns the first bound diamond of this id in bag order. It returns null when only unbound
    /// ones are held or none at all.
    /// </summary>
    public WELTATROOldGodDiamondUnit GetBindDiamondUnitByDiamondId(int nId)
    {
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            if (m_DiamondBagList[i].Id == nId && true == m_DiamondBagList[i].IsBind)
            {
                return m_DiamondBagList[i];
            }
        }
        return null;
    }

    /// <summary>
    ///  获取对应的分解数量
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int GetItemDecomposeCount(WELTATROOldGodItemUnit item)
    {
        // Reads the decompose yield from the table. Null items and items without a table row give
        // 0, which keeps them out of GetDecomposeItemList.
        if(null == item)
        {
            return 0;
        }
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(item.Id);
        if (null == itemBase)
        {
            return 0;
        }
        return itemBase.DecomposeCount;
    }

    /// <summary>
    ///  获取可以分解的神器列表
    /// </summary>
    /// <returns></returns>
    public List<WELTATROOldGodItemUnit> GetDecomposeItemList()
    {
        List<WELTATROOldGodItemUnit> retList = new List<WELTATROOldGodItemUnit>();
        for(int i =0; i < BagItemList.Count;++i)
        {
            WELTATROOldGodItemUnit unitItem = BagItemList[i];
            if(null != unitItem)
            {
                Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unitItem.Id);
                if(null != itemBase)
                {
                    // Component 0 items are always offered. Component 1 to 6 items are offered
                    // only at quality 5 or below with a positive yield, so a quality 6 item of
                    // component 2 is left out, as is any item with another component value.
                    if(0 == itemBase.Component)
                    {
                        retList.Add(unitItem);
                    }
                    else if(true == IsEGuShenComponent(itemBase.Component) 
                        && itemBase.Quality <= 5 && GetItemDecomposeCount(unitItem)>0)
                    {
                        retList.Add(unitItem);
                    }
                }
            }
        }
        return retList;
    }

    /// <summary>
    /// Stores the artifact's current tier in the snapshot, using the same threshold scan as
    /// SetGuShenZhuZhanData. CheckZhuZhanRedPointById then reports false for it until the equipped
    /// star count moves to another tier. The artifact need not be owned; an unowned one has no
    /// equipment, so its star count is 0.
    /// </summary>
    public void SetZhuZhanRedPointById(int godId)
    {
        Tab_OldGodUnitBase zhuanzhanUnitBase= DataInstance<Tab_OldGodUnitBase>.Instance.GetDataById(godId);
        if(null == zhuanzhanUnitBase)
        {
            return;
        }
        int findIndex = -1;
        int starCount = GetEquipStarCountById(godId);
        for (int j = 0; j < zhuanzhanUnitBase.PassiveCountList.Count; ++j)
        {
            if (starCount >= zhuanzhanUnitBase.PassiveCountList[j])
            {
                findIndex = j;
            }
            else
            {
                break;
            }
        }
        if(m_GuShenZhuZhanData.ContainsKey(godId))
        {
            if(findIndex != m_GuShenZhuZhanData[godId])
            {
                m_GuShenZhuZhanData[godId] =  findIndex;
            }
        }
        else
        {
            m_GuShenZhuZhanData.Add(godId, findIndex);
        }
    }

    /// <summary>
    /// Appends received diamonds without marking them in NewItemList, unlike AddGuShenItem.
    /// </summary>
    public void AddDiamondItem(GC_AddOldGodDiamond msg)
    {
        m_DiamondBagList.AddRange(msg.ItemList);
    }

    /// <summary>
    /// Removes one bag diamond per guid, scanning from the end. Unknown guids are ignored, and null
    /// or empty input does nothing.
    /// </summary>
    public void  DeleteDiamondItem(List<long> guidList)
    {
        if (null == guidList || guidList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < guidList.Count; ++i)
        {
            DeleteDiamondByGuid(guidList[i]);
        }
    }

    private void DeleteDiamondByGuid(long guid)
    {
        for (int i = m_DiamondBagList.Count - 1; i >= 0; --i)
        {
            if (guid == m_DiamondBagList[i].Guid)
            {
                m_DiamondBagList.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Applies a successful inlay: takes the diamond with vMsg.Guid from the bag, puts any diamond
    /// already in slot vMsg.Index back into the bag, and stores the new diamond in that slot.
    /// Nothing changes if the guid isn't in the bag or the diamond has no table row.
    /// </summary>
    public void OnInlayDiamondRefresh(GC_InlayOldGod_Ret vMsg)
    {
        for (int i = 0; i < DiamondBagList.Count;++i)
        {
            WELTATROOldGodDiamondUnit diamondUnit = DiamondBagList[i];
            if(diamondUnit.Guid == vMsg.Guid)
            {
                Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(diamondUnit.Id);
                if(null == diamondBase)
                {
                    return;
                }
                DiamondBagList.RemoveAt(i);
                // For a component outside 1 to 6, or an artifact without an inlay entry for it,
                // this list is new and held by nothing. The diamond then leaves the bag but isn't
                // stored in any slot.
                List<WELTATROOldGodIndexUnit> etList = GetDiamonIndexListByComponent(vMsg.GodId, vMsg.Component);
                if(null != etList)
                {
                    for(int j =0; j < etList.Count;++j)
                    {
                        WELTATROOldGodIndexUnit godUnit = etList[j];
                        // Slots are matched by their Index field, not by list position. The new
                        // entry is therefore appended at the end rather than placed at position
                        // vMsg.Index.
                        if(godUnit.Index == vMsg.Index)
                        {
                            etList.RemoveAt(j);
                            DiamondBagList.Add(godUnit.Diamond);
                            break;
                        }
                    }
                }

                WELTATROOldGodIndexUnit etindexUnit = new WELTATROOldGodIndexUnit();
                etindexUnit.Index = vMsg.Index;
                etindexUnit.Diamond = diamondUnit;
                etList.Add(etindexUnit);
                break;
            }
        }
    }

    /// <summary>
    /// Returns the diamond in slot vMsg.Index to the bag and drops the slot entry. An empty slot or
    /// an unknown artifact changes nothing.
    /// </summary>
    public void OnUnInlayDiamondRefresh(GC_UnInlayOldGod_Ret vMsg)
    {
        List<WELTATROOldGodIndexUnit> etList = GetDiamonIndexListByComponent(vMsg.GodId, vMsg.Component);
        if(null != etList)
        {
            for(int i = 0 ; i < etList.Count;++i)
            {
                WELTATROOldGodIndexUnit inlayUnit = etList[i];
                if (inlayUnit.Index == vMsg.Index)
                {
                    etList.RemoveAt(i);
                    DiamondBagList.Add(inlayUnit.Diamond);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Fires Event_DiamondInlayEffect only when the slot holds the diamond with vMsg.Guid. That
    /// holds once OnInlayDiamondRefresh has placed it, so the refresh has to run first.
    /// </summary>
    public void OnInlayDiamondEffect(GC_InlayOldGod_Ret vMsg)
    {
        WELTATROOldGodDiamondUnit diamondUnit = GetDiamondUnitByIndex(vMsg.GodId, vMsg.Component, vMsg.Index);
        if(null != diamondUnit && diamondUnit.Guid == vMsg.Guid)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_DiamondInlayEffect, vMsg.GodId, vMsg.Component,vMsg.Index);
        }
    }

    public List<WELTATROOldGodInlayUnit> GetInlayListById(int nId)
    {
        WELTATROOldGodUnit unit = GetOldGodUnitById(nId);
        if (null != unit)
        {
            return unit.InlayList;
        }
        return new List<WELTATROOldGodInlayUnit>();
    }

    /// <summary>
    /// Returns the DiamondLevel list of the first inlay entry for the component, with no 1 to 6
    /// range check. A missing entry gives a new empty list.
    /// </summary>
    public List<int> GetInlayLevelByComponent(int nGuShenId, int nComponent)
    {
        List<WELTATROOldGodInlayUnit> inlayUnitList = GetInlayListById(nGuShenId);
        if(null != inlayUnitList)
        {
            for(int i =0; i < inlayUnitList.Count;++i)
            {
                if(inlayUnitList[i].Component == nComponent)
                {
                    return inlayUnitList[i].DiamondLevel;
                }
            }
        }
        return new List<int>();
    }

    /// <summary>
    ///  通过神器ID和部分获取神器孔位
    /// </summary>
    /// <param name="nGuShenId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public List<WELTATROOldGodIndexUnit> GetDiamonIndexListByComponent(int nGuShenId, int nComponent)
    {
        if (false == IsEGuShenComponent(nComponent))
        {
            return new List<WELTATROOldGodIndexUnit>();
        }
        List<WELTATROOldGodInlayUnit> inLayUnitList = GetInlayListById(nGuShenId);
        if (null != inLayUnitList)
        {
            for (int i = 0; i < inLayUnitList.Count; ++i)
            {
                if (inLayUnitList[i].Component == nComponent)
                {
                    return inLayUnitList[i].IndexList;
                }
            }
        }
        return new List<WELTATROOldGodIndexUnit>();
    }

    /// <summary>
    /// Finds the slot by its Index field. Null means the slot is empty or the component is outside
    /// 1 to 6.
    /// </summary>
    public WELTATROOldGodDiamondUnit GetDiamondUnitByIndex(int nGuShenId, int nComponent,int nIndex)
    {
        List<WELTATROOldGodIndexUnit> inLayUnitList = GetDiamonIndexListByComponent(nGuShenId, nComponent);
        if (null != inLayUnitList)
        {
            for (int i = 0; i < inLayUnitList.Count; ++i)
            {
                if (inLayUnitList[i].Index == nIndex)
                {
                    return inLayUnitList[i].Diamond;
                }
            }       
        }
        return null;
    }

    /// <summary>
    ///  通过神器ID和部件获取玲晶的强化等级
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public List<int> GetDiamondStrengthenLevelListByComponent(int nId,int nComponent)
    {
        WELTATROOldGodUnit weltatroUnit = GetOldGodUnitById(nId);
        if(null != weltatroUnit)
        {
            for(int i=0 ; i<weltatroUnit.InlayList.Count;++i)
            {
                if(weltatroUnit.InlayList[i].Component == nComponent)
                {
                    return weltatroUnit.InlayList[i].DiamondLevel;
                }
            }
        }
        return new List<int>();
    }

    /// <summary>
    /// Here nIndex is a 0-based position in the DiamondLevel list, not a slot Index field.
    /// Positions past the end give 0.
    /// </summary>
    public int GetDiamondStrengthenLevelByIndex(int nGuShenId, int nComponent, int nIndex)
    {
        List<int> strengthenLevelList = GetDiamondStrengthenLevelListByComponent(nGuShenId, nComponent);
        if(null != strengthenLevelList && strengthenLevelList.Count > nIndex)
        {
            return strengthenLevelList[nIndex];
        }
        return 0;
    }

    /// <summary>
    //  通过装备信息id获取玲晶强化id
    /// </summary> 
    /// <param name="nGuShenId"></param>
    /// <param name="nComponent"></param>
    /// <param name="nIndex"></param>
    /// <param name="nUnit"></param>
    /// <returns></returns>
    public int GetDiamondLevelUpConfigId(int nGuShenId, int nComponent, int nIndex, WELTATROOldGodDiamondUnit nUnit)
    {
        if(null == nUnit)
        {
            return 0;
        }
        Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nUnit.Id);
        if(null == diamondBase)
        {
            return 0;
        }
        int nlevel = GetDiamondStrengthenLevelByIndex(nGuShenId, nComponent, nIndex);
        // Packs the parts as godId * 100000 + component * 10000 + type * 1000 + level. Artifact 3,
        // component 2, diamond type 1 and level 4 give 300000 + 20000 + 1000 + 4 = 321004. The
        // parts stay apart only while level is below 1000 and type and component are below 10.
        return nGuShenId * 100000 + nComponent * 10000 + diamondBase.Type * 1000 + nlevel;
    }


    /// <summary>
    /// 通过玲晶id获取对应的绑定数量
    /// </summary>
    /// <param name="diamondId"></param>
    /// <param name="isBind"></param>
    /// <returns></returns>
    public int GetDiamondBindCountById(int diamondId, bool isBind = true)
    {
        // With the default isBind of true, a call that passes only the id counts bound diamonds,
        // like GetBindItemCountByDiamondId.
        int count = 0;
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            if (m_DiamondBagList[i].Id == diamondId && m_DiamondBagList[i].IsBind == isBind)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    ///  获取可以分解的玲晶
    /// </summary>
    /// <returns></returns>
    public List<WELTATROOldGodDiamondUnit> GetDiamondDecomposeItemList()
    {
        List<WELTATROOldGodDiamondUnit> retList = new List<WELTATROOldGodDiamondUnit>();
        for (int i = 0; i < DiamondBagList.Count; ++i)
        {
            WELTATROOldGodDiamondUnit unitDiamond = DiamondBagList[i];
            if (null != unitDiamond)
            {
                Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unitDiamond.Id);
                if (null != diamondBase)
                {
                    // Type 0 diamonds are always offered. Others need quality 5 or below and a
                    // positive Decompose value.
                    if (0 == diamondBase.Type)
                    {
                        retList.Add(unitDiamond);
                    }
                    else if (diamondBase.Quality <= 5 && GetDiamondDecomposeCount(unitDiamond) > 0)
                    {
                        retList.Add(unitDiamond);
                    }
                }
            }
        }
        return retList;
    }

    /// <summary>
    ///  获取对应的分解数量
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int GetDiamondDecomposeCount(WELTATROOldGodDiamondUnit item)
    {
        if (null == item)
        {
            return 0;
        }
        Tab_OldGodDiamondBase itemBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(item.Id);
        if (null == itemBase)
        {
            return 0;
        }
        return itemBase.Decompose;
    }

    //判断神器的背包是否有玲晶，有则返回index

    public int GetShowIndexByDiamondBag(int godId)
    {
        // Slot positions 0 to 5 map to a diamond type by index / 3 + 1, so 0 to 2 take type 1 and
        // 3 to 5 take type 2. Positions are tried in order, so the result is 0 if the bag holds
        // any type 1 diamond of this artifact, 3 if it holds only type 2 ones, and -1 otherwise.
        for (int index = 0; index < 6; ++index)
        {
            for (int k = 0; k < m_DiamondBagList.Count; ++k)
            {
                Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(m_DiamondBagList[k].Id);
                if (null != diamondBase && diamondBase.GodId == godId && index / 3 + 1 == diamondBase.Type)
                {
                    return index;
                }
            }
        }
        return -1;
    }


    //神器红点
    public bool CheckRedPoint()
    {
        // Combines the artifact tab check and the inlay check. Diamond strengthening through
        // CheckLingJingStrengthRedPoint isn't part of this result.
        bool bGuShen =  CheckGuShenTabPoint();
        if(bGuShen)
        {
            return bGuShen;
        }

        bool bLingJing = CheckLingJingInalyRedPoint();
        if(bLingJing)
        {
            return bLingJing;
        }
       
        return false;
    }

    public bool CheckGuShenTabPoint()
    {
         if(null != m_OldGodUnitDic)
        {
            // Walks table artifacts rather than owned ones, so an artifact that can be unlocked
            // also lights the point.
            foreach (int godId in m_OldGodUnitDic.Keys)
            {
                if(CheckGuShenUnitRedPoint(godId))
                {
                    return  true;
                }
            }
        }
        return  false;
    }

    /// <summary>
    ///判断神器界面左边的item列表头像上面的小红点是否显示
    /// </summary>
    /// <param name="godId"></param>
    /// <returns></returns>
    public bool CheckGuShenUnitRedPoint(int godId)
    {
        // Evaluated left to right and stops at the first true check. For an unowned artifact the
        // equip and level-up checks find nothing, leaving the unlock and tier checks to decide.
        return CheckEquipRedPoint(godId) || CheckLevelUpRedPoint(godId) || CheckUnLockRedPoint(godId) || CheckZhuZhanRedPointById(godId);
    }

    /// <summary>
    ///  判断装备区 装备是否有红点
    /// </summary>
    /// <param name="godId"></param>
    /// <returns></returns>
    public bool CheckEquipRedPoint(int godId)
    {
        // Components 1 to 6, the same range IsEGuShenComponent accepts.
        for (int i = 1; i < 7; ++i)
        {
            if (true == CheckEquipRedPointByComponent(godId, i))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    ///   根据神器id和部分判断是否有红点
    /// </summary>
    /// <param name="godId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public bool CheckEquipRedPointByComponent(int godId, int nComponent)
    {
        // Only owned artifacts can show this point. An empty slot lights when the bag holds any
        // item for this artifact and component. A filled slot lights only when
        // FindBetterItemInBagByComponet finds a better one.
        WELTATROOldGodUnit unit = GetOldGodUnitById(godId);
        if (null == unit)
        {
            return false;
        }
        WELTATROOldGodItemUnit equipUnit = GetEquipUnitByComponent(godId, nComponent);
        if (null == equipUnit)
        {
            return FindItemInBagByComponet(godId, nComponent);
        }
        return FindBetterItemInBagByComponet(godId, nComponent);
    }

    /// <summary>
    ///  判断主体区域的属性红点
    /// </summary>
    /// <param name="godId"></param>
    /// <returns></returns>
    public bool CheckZhuZhanRedPointById(int godId)
    {
        // Recomputes the tier as SetZhuZhanRedPointById does and compares it with the snapshot.
        // With thresholds [5, 10, 20], a snapshot of 1 and now 20 stars, the tier is 2 and the
        // point shows. Dropping to a lower tier also shows it, since any difference counts.
        // Without a snapshot entry, the point shows once any tier is reached.
        bool ret = false;
        Tab_OldGodUnitBase zhuanzhanUnitBase = DataInstance<Tab_OldGodUnitBase>.Instance.GetDataById(godId);
        if (null == zhuanzhanUnitBase)
        {
            return false;
        }
        int findIndex = -1;
        int starCount = GetEquipStarCountById(godId);
        for (int j = 0; j < zhuanzhanUnitBase.PassiveCountList.Count; ++j)
        {
            if (starCount >= zhuanzhanUnitBase.PassiveCountList[j])
            {
                findIndex = j;
            }
            else
            {
                break;
            }
        }
        if (m_GuShenZhuZhanData.ContainsKey(godId))
        {
            if (findIndex != m_GuShenZhuZhanData[godId])
            {
                ret = true;
            }
        }
        else
        {
            if (findIndex> -1)
            {
                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    ///  判断装备区domo中的升级按钮
    /// </summary>
    /// <param name="godId"></param>
    /// <returns></returns>
    public bool CheckLevelUpRedPoint(int godId)
    {
        // True when any equipped item passes CanLevelUp. That check also fails when the player
        // can't pay the cost of the current level.
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(godId);
        if (null == equipList)
        {
            return false;
        }
        for (int i = 0; i < equipList.Count; ++i)
        {
            WELTATROOldGodItemUnit equipItem = equipList[i];
            if (null != equipItem && CanLevelUp(equipItem))
            {
                return true;
            }
        }
        return false;
    }

    //判断未解锁的神器头像，并且材料够换成解锁神器，红点应该显示
    public bool CheckUnLockRedPoint(int nId)
    {
        // Only artifacts in the table that aren't owned can light this. The point shows when the
        // main backpack holds at least UnLockItemCount of UnLockItemId.
        WELTATROOldGodUnit weltatroUnit = GetOldGodUnitById(nId);
        if(null == weltatroUnit)
        {
            //判断
            if(m_OldGodUnitDic.ContainsKey(nId))
            {
                Tab_OldGodUnitBase bulder = m_OldGodUnitDic[nId];
                if(null == bulder)
                {
                    return false;
                }
                int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(bulder.UnLockItemId);
                if(count >= bulder.UnLockItemCount)
                {
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Like CheckGuShenTabPoint, this walks every table artifact. Unowned ones have no equipment
    /// and give false.
    /// </summary>
    public bool CheckLingJingInalyRedPoint()
    {
        foreach (int godId in m_OldGodUnitDic.Keys)
        {
            if (CheckInlayRedPointById(godId))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckInlayRedPointById(int godId)
    {
        // Checks each component that has an item equipped. A component without equipment can't
        // take a diamond, which CheckCanInlayByIndex also requires.
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(godId);
        if (null != equipList)
        {
            for (int i = 0; i < equipList.Count; ++i)
            {
                WELTATROOldGodItemUnit equipItem = equipList[i];
                Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                if (null != itemBase && CheckInlayRedPointByComponent(godId, itemBase.Component))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckShowInlayIndexByComponent(int godId, int component)
    {
        // Works like CheckInlayRedPointById but skips the given component, so it reports whether
        // another component of the artifact has an inlay point.
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(godId);
        if(null != equipList)
        {
            for (int i = 0; i < equipList.Count; ++i)
            {
                WELTATROOldGodItemUnit equipItem = equipList[i];
                Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                if (null != itemBase && itemBase.Component != component && CheckInlayRedPointByComponent(godId, itemBase.Component))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckInlayRedPointByComponent(int godId, int component)
    {
        // Six slot positions per component, 0 to 5. They are matched against the slot Index
        // values.
        for (int i = 0; i < 6; ++i)
        {
            if (CheckInlayIndexRedPointByIndex(godId, component, i))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckInlayIndexRedPointByIndex(int godId, int component, int index)
    {
        // A slot lights when it is empty and can be filled, or when it is filled and can be
        // upgraded.
        if(CheckCanInlayByIndex(godId, component, index))
        {
            return true;
        }
        if(CheckChangeInlayByIndex(godId, component, index))
        {
            return true;
        }
        return false;
    }

    public bool CheckCanInlayByIndex(int godId, int component, int index)
    {
        // Needs equipment in the component and an empty slot. A bag diamond fits when its table
        // GodId equals the artifact and its type equals index / 3 + 1, so slot 4 needs type 2.
        WELTATROOldGodItemUnit unit = GetEquipUnitByComponent(godId, component);
        if(null == unit)
        {
            return false;
        }
        WELTATROOldGodDiamondUnit diamond = GetDiamondUnitByIndex(godId, component, index);
        if(null != diamond)
        {
            return false;
        }
        for(int i = 0; i < m_DiamondBagList.Count;++i)
        {
            Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(m_DiamondBagList[i].Id);
            if (null != diamondBase && diamondBase.GodId == godId && (index/3+1) == diamondBase.Type)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckChangeInlayByIndex(int godId, int component, int index)
    {
        // Needs equipment and a filled slot. The slot lights when the bag holds a diamond for this
        // artifact and the slot's type with a strictly higher Step than the inlaid one. The inlaid
        // diamond's own type isn't compared.
        WELTATROOldGodItemUnit unit = GetEquipUnitByComponent(godId, component);
        if (null == unit)
        {
            return false;
        }
        WELTATROOldGodDiamondUnit diamond = GetDiamondUnitByIndex(godId, component, index);
        if (null == diamond)
        {
            return false;
        }
        Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(diamond.Id);
        if(null == diamondBase)
        {
            return false;
        }
        for (int i = 0; i < m_DiamondBagList.Count; ++i)
        {
            Tab_OldGodDiamondBase diamondBase2 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(m_DiamondBagList[i].Id);
            if (null != diamondBase2 && diamondBase2.GodId == godId && (index / 3 + 1) == diamondBase2.Type &&
                diamondBase.Step < diamondBase2.Step)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The add marker shows on filled slots and on empty slots that could be filled now.
    /// </summary>
    public bool CheckShowInlayAddByIndex(int godId, int component, int index)
    {
       if(null != GetDiamondUnitByIndex(godId, component, index))
        {
            return true;
        }
        return CheckCanInlayByIndex(godId, component, index);
    }

    /// <summary>
    ///  判断选择界面的红点
    /// </summary>
    /// <param name="godId"></param>
    /// <param name="component"></param>
    /// <param name="index"></param>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public bool CheckShowSelectInfoRedPoint(int godId, int component, int index, int itemId)
    {
        // For an empty slot itemId plays no part; the answer is whether any fitting bag diamond
        // exists. For a filled slot a higher Step wins, and at equal Step the larger
        // GetDiamondItemAttack value wins. Ties show no point.
        WELTATROOldGodDiamondUnit unit = GetDiamondUnitByIndex(godId, component, index);
        if (null == unit)
        {
            return CheckCanInlayByIndex(godId, component, index);
        }

        Tab_OldGodDiamondBase diamondEquip = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit.Id);
        Tab_OldGodDiamondBase diamondItem = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(itemId);
        if(diamondEquip.Step == diamondItem.Step)
        {
            int equipValue = GetDiamondItemAttack(unit.Id);
            int itemValue = GetDiamondItemAttack(itemId);
            return itemValue > equipValue;
        }
        return diamondItem.Step > diamondEquip.Step;
    }

    /// <summary>
    ///  玲晶强化相关逻辑 
    /// </summary>
    /// <returns></returns>
    public bool CheckLingJingStrengthRedPoint()
    {
        foreach (int godId in m_OldGodUnitDic.Keys)
        {
            if (CheckDiamondLevelUpRedPointById(godId))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckDiamondLevelUpRedPointById(int godId)
    {
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(godId);
        if (null != equipList)
        {
            for (int i = 0; i < equipList.Count; ++i)
            {
                WELTATROOldGodItemUnit equipItem = equipList[i];
                Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                if (null != itemBase && CheckDiamondLevelRedPointByComponent(godId, itemBase.Component))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckDiamondLevelRedPointByComponent(int godId, int component)
    {
        for (int i = 0; i < 6; ++i)
        {
            if (CheckDiamondLevelRedPointByIndex(godId, component, i))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckDiamondLevelRedPointByIndex(int godId, int component, int index)
    {
        return false;
    }

    /// <summary>
    ///  判断神器是否已解锁
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool IsUnLockGuShenById(int nId)
    {
        // Ownership is the unlock state: an artifact counts as unlocked once it is in the owned
        // list.
        return null != GetOldGodUnitById(nId);
    }
    /// <summary>
    /// Returns true, which CanLevelUp treats as capped, in three cases: the current level's row is
    /// missing, no row exists for level + 1, or the player's money of browParam.MoneyType is below
    /// PerTimeMoneyCost. For artifact 3, component 2 at level 15, it reads rows 32015 and 32016.
    /// </summary>
    private bool IsLevelUpMax(int nGuShenId, int nComponent)
    {
        int level = GetStrengthenLevelByComponent(nGuShenId, nComponent);
        int configId = nGuShenId * GuShenParam + nComponent * LevelUpParam + level;
        Tab_OldGodItemLevelUp browParam = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(configId);
        if(null == browParam)
        {
            return true;
        }
        Tab_OldGodItemLevelUp browParamNext = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(configId +1 );
        if (null == browParamNext)
        {
            return true;
        }
        long goldCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(browParam.MoneyType);
        if(browParam.PerTimeMoneyCost > goldCount)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gives the row id of the current strengthen level for the table item's artifact and
    /// component, by the same formula as IsLevelUpMax, or 0 for a null row. GetAttrDicByAll reads
    /// the level's attributes through it.
    /// </summary>
    public int GetLevelUpIdByBaseConfig(Tab_OldGodItemBase vBase)
    {
        if(null == vBase)
        {
            return 0;
        }
        int level = GetStrengthenLevelByComponent(vBase.GodId, vBase.Component);
        return vBase.GodId * GuShenParam + vBase.Component * LevelUpParam + level;
    }
    
    /// <summary>
    ///  通过神器Id 返回当前升星个数
    /// </summary>
    /// <param name="nGuShenId"></param>
    /// <returns></returns>
    public int GetEquipStarCountById(int nGuShenId)
    {
        // Sums StarCount over equipped items of quality 5 or above only. Equipped items of quality
        // 5 with 3 stars, quality 6 with 2 stars and quality 4 with 5 stars give 5.
        int starCount = 0;
        List<WELTATROOldGodItemUnit> equipList = GetEquipListById(nGuShenId);
        if(null == equipList)
        {
            return 0;
        }
        for(int i =0; i < equipList.Count;++i)
        {
            WELTATROOldGodItemUnit equipItem =  equipList[i];
            if(null != equipItem)
            {
                Tab_OldGodItemBase bulder = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipItem.Id);
                if(null != bulder && bulder.Quality >= 5)
                {
                    starCount += equipItem.StarCount;
                }
            }
        }
        return starCount;
    }

    /// <summary>
    ///  获取神器增加的攻击力
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public int GetGuShenAttack(WELTATROOldGodItemUnit item)
    {
        // Sums the table values paired with the two attribute ids tested below, using only the
        // item's table row. The item's StarCount and rolled AttrAndValue don't change the result.
        // BaseAttrValueList is read at the same position as BaseAttrIdList, so it must be at least
        // as long.
        int attack = 0;
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(item.Id);
        if(null != itemBase)
        {
            for(int i=0 ; i < itemBase.BaseAttrIdList.Count;++i)
            {
                int key = itemBase.BaseAttrIdList[i];
                int value = itemBase.BaseAttrValueList[i];
                if (key < 0)
                {
                    continue;
                }
                else if(key == 245 || key == 246)
                {
                    attack+= value;
                }
            }
        }
        return attack;
    }

    /// <summary>
    ///  通过装备Itemid 计算神器增加的攻击
    /// </summary>
    /// <param name="nItemId"></param>
    /// <returns></returns>
    public int GetGuShenAttack(int nItemId)
    {
        // Same sum as the unit overload, keyed by a table id, so it can compare items held
        // nowhere.
        int attack = 0;
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
        if (null != itemBase)
        {
            for (int i = 0; i < itemBase.BaseAttrIdList.Count; ++i)
            {
                int key = itemBase.BaseAttrIdList[i];
                int value = itemBase.BaseAttrValueList[i];
                if (key < 0)
                {
                    continue;
                }
                else if (key == 245 || key == 246)
                {
                    attack += value;
                }
            }
        }
        return attack;
    }

    /// <summary>
    /// Weights each table attribute, then each rolled attribute, by its Tab_AttrPowerBase Ratio,
    /// summing in float and truncating the total toward zero at the end. Attribute ids without a
    /// power row add nothing.
    /// </summary>
    public int GetCombatPower(WELTATROOldGodItemUnit item)
    {
        if(null == item)
        {
            return 0;
        }
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(item.Id);
        if(null == itemBase)
        {
            return 0;
        }
        float power = 0f;
        for(int i = 0;i < itemBase.BaseAttrIdList.Count;++i)
        {
            int key = itemBase.BaseAttrIdList[i];
            int value = itemBase.BaseAttrValueList[i];
            if (key < 0)
            {
                continue;
            }
            Tab_AttrPowerBase attrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(key);
            if(null != attrPowerBase)
            {
                power += attrPowerBase.Ratio * value;
            }
        }
        for(int i = 0; i < item.AttrAndValue.Count;++i)
        {
            // Each rolled entry packs value * 1000 + attribute id, so 123045 gives id 45 and value
            // 123. A negative entry gives a negative remainder in C#, so it is skipped.
            int key = item.AttrAndValue[i] % 1000;
            int value = item.AttrAndValue[i] / 1000;
            if (key < 0)
            {
                continue;
            }
            Tab_AttrPowerBase attrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(key);
            if (null != attrPowerBase)
            {
                power += attrPowerBase.Ratio * value;
            }
        }
        return (int)power;
    }

    /// <summary>
    ///  计算玲晶第一条属性
    /// </summary>
    /// <param name="nItemId"></param>
    /// <returns></returns>
    public int GetDiamondItemAttack(int nItemId)
    {
        // Unlike GetDiamondCombatPower, each Ratio is cast to int before multiplying, so
        // fractional weights are cut. A Ratio of 1.5 with value 10 adds 10 here but 15 there.
        int attack = 0;
        Tab_OldGodDiamondBase itemBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
        if (null != itemBase)
        {
            for (int i = 0; i < itemBase.BaseAttrIdList.Count; ++i)
            {
                int key = itemBase.BaseAttrIdList[i];
                int value = itemBase.BaseAttrValueList[i];
                if (key < 0)
                {
                    continue;
                }
                Tab_AttrPowerBase attrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(key);
                if (null != attrPowerBase)
                {
                    attack += ((int)attrPowerBase.Ratio) * value;
                }
            }
        }

        return attack;
    }

    public int GetDiamondCombatPower(WELTATROOldGodDiamondUnit item)
    {
        if (null == item)
        {
            return 0;
        }
        Tab_OldGodDiamondBase itemBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(item.Id);
        if (null == itemBase)
        {
            return 0;
        }
        float power = 0f;
        for (int i = 0; i < itemBase.BaseAttrIdList.Count; ++i)
        {
            int key = itemBase.BaseAttrIdList[i];
            int value = itemBase.BaseAttrValueList[i];
            if (key < 0)
            {
                continue;
            }
            Tab_AttrPowerBase attrPowerBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(key);
            if (null != attrPowerBase)
            {
                power += attrPowerBase.Ratio * value;
            }
        }
        return (int)power;
    }

    /// <summary>
    /// Totals every attribute granted by owned artifacts, keyed by attribute id. The selected
    /// artifact adds its table attributes. Each equipped item adds its table attributes, its rolled
    /// attributes, the attributes of its current strengthen level, the diamonds in its component's
    /// slots and any suit bonuses those diamonds reach. Entries with a negative id or a value of
    /// zero or less are skipped throughout.
    /// </summary>
    public Dictionary<int,int> GetAttrDicByAll()
    {
        Dictionary<int, int> attrDic = new Dictionary<int, int>();
        for (int i = 0; i < m_GuShenUnitList.Count; ++i)
        {
            int godId = m_GuShenUnitList[i].Id;
            if(godId == ZhuZhanGuShenId)
            {
                Tab_OldGodUnitBase bulder = m_OldGodUnitDic[godId];
                if (null == bulder)
                {
                    continue;
                }
                for (int j = 0; j < bulder.AttrIdList.Count; ++j)
                {
                    int key = bulder.AttrIdList[j];
                    int value = bulder.AttrValueList[j];
                    if (key < 0 || value <= 0)
                    {
                        continue;
                    }
                    if (false == attrDic.ContainsKey(key))
                    {
                        attrDic.Add(key, value);
                    }
                    else
                    {
                        attrDic[key] += value;
                    }
                }
            }
            // Equipment counts for every owned artifact, not only the selected one.
            for (int j = 0; j < m_GuShenUnitList[i].EquipList.Count; ++j)
            {
                WELTATROOldGodItemUnit equipUnit = m_GuShenUnitList[i].EquipList[j];
                if(null == equipUnit)
                {
                    continue;
                }
                Tab_OldGodItemBase equipBuilder = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(equipUnit.Id);
                if(null == equipBuilder)
                {
                    continue;
                }

                for (int k = 0; k < equipBuilder.BaseAttrIdList.Count; ++k)
                {
                    int key = equipBuilder.BaseAttrIdList[k];
                    int value = equipBuilder.BaseAttrValueList[k];
                    if (key < 0 || value <= 0)
                    {
                        continue;
                    }
                    if (false == attrDic.ContainsKey(key))
                    {
                        attrDic.Add(key, value);
                    }
                    else
                    {
                        attrDic[key] += value;
                    }
                }
                for (int k = 0; k < equipUnit.AttrAndValue.Count; ++k)
                {
                    // Same packing as in GetCombatPower: value * 1000 + id.
                    int key = equipUnit.AttrAndValue[k] % 1000;
                    int value = equipUnit.AttrAndValue[k] / 1000;
                    if (key < 0 || value <= 0)
                    {
                        continue;
                    }
                    if (false == attrDic.ContainsKey(key))
                    {
                        attrDic.Add(key, value);
                    }
                    else
                    {
                        attrDic[key] += value;
                    }
                }
                //基础强化属性
                int levelUpId = GetLevelUpIdByBaseConfig(equipBuilder);
                // The strengthen level is looked up by the item's table artifact and component, so
                // it belongs to the slot rather than to the individual item.
                Tab_OldGodItemLevelUp nLevelUp = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(levelUpId);
                if(null != nLevelUp)
                {
                    for (int k = 0; k < nLevelUp.BaseAttrIdList.Count; ++k)
                    {
                        int key = nLevelUp.BaseAttrIdList[k];
                        int value = nLevelUp.BaseAttrValueList[k];
                        if (key < 0 || value <= 0)
                        {
                            continue;
                        }
                        if (false == attrDic.ContainsKey(key))
                        {
                            attrDic.Add(key, value);
                        }
                        else
                        {
                            attrDic[key] += value;
                        }
                    }
                }
                
                // Counts this component's inlaid diamonds per Step, only for Steps that have a
                // suit row at godId * 100 + Step; artifact 3 with Step 4 looks up row 304. The
                // counts restart for each equipped item, so diamonds in different components never
                // form one suit.
                Dictionary<int,int> suitsDic = new Dictionary<int, int>();
                List<WELTATROOldGodIndexUnit> indexUnitList = GetDiamonIndexListByComponent(godId, equipBuilder.Component);
                if(null != indexUnitList)
                {
                    for (int k = 0; k < indexUnitList.Count; ++k)
                    {
                        WELTATROOldGodDiamondUnit diamondUnit = indexUnitList[k].Diamond;
                        if (null == diamondUnit)
                        {
                            continue;
                        }
                        Tab_OldGodDiamondBase nextDiamondBuilder = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(diamondUnit.Id);
                        if (null == nextDiamondBuilder)
                        {
                            continue;
                        }
                        // 玲晶基础属性值
                        for (int l = 0; l < nextDiamondBuilder.BaseAttrIdList.Count; ++l)
                        {
                            int key = nextDiamondBuilder.BaseAttrIdList[l];
                            int value = nextDiamondBuilder.BaseAttrValueList[l];
                            if (key < 0 || value <= 0)
                            {
                                continue;
                            }
                            if (false == attrDic.ContainsKey(key))
                            {
                                attrDic.Add(key, value);
                            }
                            else
                            {
                                attrDic[key] += value;
                            }
                        }

                        //统计套装
                        if(null != DataInstance<Tab_OldGodSuitBase>.Instance.GetDataById(godId*100 + nextDiamondBuilder.Step ))
                        {
                            if(false == suitsDic.ContainsKey(nextDiamondBuilder.Step))
                            {
                                suitsDic.Add(nextDiamondBuilder.Step, 1);
                            }
                            else
                            {
                                suitsDic[nextDiamondBuilder.Step] ++;
                            }
                        }
                       
                        
                    }
                }

                if(null != suitsDic && suitsDic.Count > 0)
                {
                    List<int> suitKeys = new List<int>();
                    suitKeys.AddRange(suitsDic.Keys);
                    for (int keyIndex = 0;keyIndex < suitKeys.Count;++keyIndex)
                    {
                        int pos =  suitKeys[keyIndex];
                        Tab_OldGodSuitBase suitBase = DataInstance<Tab_OldGodSuitBase>.Instance.GetDataById(godId * 100 + pos);
                        if (null != suitBase)
                        {
                            for (int n = 0; n < suitBase.SuitIDList.Count; ++n)
                            {
                                int suitId = suitBase.SuitIDList[n];
                                if (suitId < 0)
                                {
                                    continue;
                                }
                                // Suit entry n (0-based) needs 2 * (n + 1) diamonds of that Step
                                // under integer division. Five diamonds give 5 / 2 = 2, granting
                                // entries 0 and 1, while entry 2 needs six.
                                if (suitsDic[pos] /2 >= n+1)
                                {
                                    Tab_OldGodSuitAttr suitAttr = DataInstance<Tab_OldGodSuitAttr>.Instance.GetDataById(suitId);
                                    if (null != suitAttr)
                                    {
                                        for (int m = 0; m < suitAttr.AttrIdList.Count; ++m)
                                        {
                                            int key = suitAttr.AttrIdList[m];
                                            int value = suitAttr.AttrValueList[m];
                                            if (key < 0 || value <= 0)
                                            {
                                                continue;
                                            }
                                            if (false == attrDic.ContainsKey(key))
                                            {
                                                attrDic.Add(key, value);
                                            }
                                            else
                                            {
                                                attrDic[key] += value;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                         
                    }
                }
            }
        }
        return attrDic;
    }
    /// <summary>
    /// 可以出来自动装备角标
    /// </summary>
    /// <returns></returns>
    public bool CanShowOpenAutoEquipUI(WELTATROOldGodItemUnit vUnit)
    {
        // Requires the item's artifact to be owned, then leaves the decision to
        // CanShowCombatArrow.
        Tab_OldGodItemBase tabItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if (null == tabItemBase)
        {
            return false;
        }
        WELTATROOldGodUnit godUnit = GetOldGodUnitById(tabItemBase.GodId);
        if (null == godUnit)
        {
            return false;
        }
        if (true == CanShowCombatArrow(vUnit))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否显示战力提升箭头
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    public bool CanShowCombatArrow(WELTATROOldGodItemUnit vUnit)
    {
         
        // Shows the arrow when the item's component slot is empty or the item out-attacks the
        // equipped one. On equal attack it shows only if the item has more stars. Components
        // outside 1 to 6 never show it.
        Tab_OldGodItemBase tabItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if (null == tabItemBase)
        {
            return false;
        }
        if (false == IsEGuShenComponent(tabItemBase.Component))
        {
            return false;
        }
        WELTATROOldGodItemUnit currUnit = GetEquipUnitByComponent(tabItemBase.GodId, tabItemBase.Component);
        if(null == currUnit)
        {
            return true;
        }

        int ownValue = GetGuShenAttack(currUnit);
        int itemValue = GetGuShenAttack(vUnit);
        if(itemValue > ownValue)
        {
            return true;
        }
        else if(itemValue == ownValue  && vUnit.StarCount > currUnit.StarCount)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    ///  自动装备获取更强装备的角标
    /// </summary>
    /// <param name="nSourceId"></param>
    /// <param name="nTargetId"></param>
    /// <returns></returns>
    public bool CanShowAutoCombatArrow(int nSourceId, int nTargetId)
    {
        // Compares table attack only. Each component is checked for range but not against the
        // other, and stars play no part.
        Tab_OldGodItemBase sourceItem = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nSourceId);
        if (null == sourceItem)
        {
            return false;
        }
        Tab_OldGodItemBase targetItem = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nTargetId);
        if (null == targetItem)
        {
            return false;
        }
        if (false == IsEGuShenComponent(sourceItem.Component))
        {
            return false;
        }
        if (false == IsEGuShenComponent(targetItem.Component))
        {
            return false;
        }

        int ownValue = GetGuShenAttack(nSourceId);
        int itemValue = GetGuShenAttack(nTargetId);

        return itemValue > ownValue;
    }

    /// <summary>
    ///  判断该装备是否已经佩戴
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    public bool IsEquiped(long guid)
    {
        // True when any owned artifact has this guid equipped; bag items give false.
        bool bShow = false;
        if (null != GetEquipUnitByGuid(guid))
        {
            bShow = true;
        }
        return bShow;
    }
        
    /// <summary>
    ///  判断两个装备是否属于一个部分
    /// </summary>
    /// <param name="nId1"></param>
    /// <param name="nId2"></param>
    /// <returns></returns>
    public bool IsSameComponentById(int nId1, int nId2)
    {
        // Both items need a component in 1 to 6 before equality counts, so two component 0 items
        // don't match here.
        Tab_OldGodItemBase item = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nId1);
        if (null == item)
        {
            return false;
        }
        Tab_OldGodItemBase item1 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nId2);
        if (null == item1)
        {
            return false;
        }
        if (false == IsEGuShenComponent(item.Component))
        {
            return false;
        }
        if (false == IsEGuShenComponent(item1.Component))
        {
            return false;
        }
        if (item.Component == item1.Component)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    ///  判断背包中有没有符合对应神器，对应部位的装备
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public bool FindItemInBagByComponet(int nId, int nComponent)
    {
        // Any bag item of this artifact and component makes the result true.
        bool bShow = false;
        if (false == IsEGuShenComponent(nComponent))
        {
            return bShow;
        }
        for (int i = 0; i < BagItemList.Count; ++i)
        {
            WELTATROOldGodItemUnit weltatroItem = BagItemList[i];
            Tab_OldGodItemBase item = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(weltatroItem.Id);
            if (null != item && item.Component == nComponent && item.GodId == nId)
            {
                bShow = true;
            }
        }
        return bShow;
    }

    /// <summary>
    ///  判断背包中装备是否比佩戴的装备更优质
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public bool FindBetterItemInBagByComponet(int nId, int nComponent)
    {
        // Better means higher table Quality, or equal Quality with more stars; attack isn't
        // compared, unlike CanShowCombatArrow. An empty slot gives false, since
        // FindItemInBagByComponet covers that case.
        WELTATROOldGodItemUnit weltatroEquip = GetEquipUnitByComponent(nId, nComponent);
        if (null == weltatroEquip)
        {
            return false;
        }
        if (false == IsEGuShenComponent(nComponent))
        {
            return false;
        }
        for (int i = 0; i < BagItemList.Count; ++i)
        {
            WELTATROOldGodItemUnit weltatroItem = BagItemList[i];
            Tab_OldGodItemBase item = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(weltatroItem.Id);
            if (null != item && item.Component == nComponent && item.GodId == nId)
            {
                Tab_OldGodItemBase ownItem = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(weltatroEquip.Id);
                if (item.Quality > ownItem.Quality)
                {
                    return true;
                }
                else if (item.Quality == ownItem.Quality && weltatroItem.StarCount > weltatroEquip.StarCount)
                {
                    return true;
                }
            }
        }
        return false; 
    }

    /// <summary>
    ///  神器背包判断是否需要展示 “更强”的标志
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    public bool CanShowBetterItemInBag(WELTATROOldGodItemUnit vUnit)
    {
        if(null == vUnit)
        {
            return false;
        }
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if(null == itemBase)
        {
            return false;
        }
        // Component 0 items never show the marker. Other items show it only while their artifact
        // has nothing equipped in that component. A nonzero component outside 1 to 6 finds no
        // equipped item and so shows it.
        if(0 == itemBase.Component)
        {
            return false;
        }
        //如果该部位没有佩戴装备则显示更强
        WELTATROOldGodItemUnit equipUnit = GetEquipUnitByComponent(itemBase.GodId, itemBase.Component);
        if(null == equipUnit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    ///  神器背包排序
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int CompareToBag(WELTATROOldGodItemUnit unit1,WELTATROOldGodItemUnit unit2)
    {
        //按照战斗力 品质 
        Tab_OldGodItemBase item1 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit1.Id);
        // Comparison for sorting the bag; a negative result places unit1 first, and an item
        // without a table row goes after the other. Items with a component come before component 0
        // items. Component 0 items are ordered by quality, highest first.
        if(null == item1)
        {
            return 1;
        }
        Tab_OldGodItemBase item2 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit2.Id);
        if(null == item2 )
        {
            return -1;
        }

        if (item1.Component != 0 && item2.Component != 0)
        {
            //先去判断是否有装备
            WELTATROOldGodItemUnit unitEquip1 = GetEquipUnitByComponent(item1.GodId, item1.Component);
            WELTATROOldGodItemUnit unitEquip2 = GetEquipUnitByComponent(item2.GodId, item2.Component);
            bool bEquip1 = null != unitEquip1;
            bool bEquip2 = null != unitEquip2;
            // When exactly one of the two slots is filled, the item for the filled slot goes after
            // the other unless it out-attacks what is equipped there. In that case quality
            // (descending), stars (descending) and component (ascending) decide.
            if(bEquip1 != bEquip2)
            {
                if(true == bEquip1)
                {
                    //判断unit1 是否比已佩戴的装备强
                    int nAttack2 = GetGuShenAttack(unitEquip1);
                    int nAttack1 = GetGuShenAttack(unit1);
                    if(nAttack2 < nAttack1)
                    {
                        if (item1.Quality != item2.Quality)
                        {
                            return  item1.Quality > item2.Quality ? -1: 1;
                        }
                        else if (unit1.StarCount != unit2.StarCount)
                        {
                            return unit1.StarCount > unit2.StarCount ? -1 : 1;
                        }
                        else if(item1.Component != item2.Component)
                        {
                            return item1.Component < item2.Component ? -1 : 1;
                        }
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    int nAttack1 = GetGuShenAttack(unitEquip2);
                    int nAttack2 = GetGuShenAttack(unit2);
                    if(nAttack1 < nAttack2)
                    {
                        if (item1.Quality != item2.Quality)
                        {
                            return item1.Quality > item2.Quality ? -1 : 1;
                        }
                        else if (unit1.StarCount != unit2.StarCount)
                        {
                            return unit1.StarCount > unit2.StarCount ? -1 : 1;
                        }
                        else if (item1.Component != item2.Component)
                        {
                            return item1.Component < item2.Component ? -1 : 1;
                        }
                        return 0;
                    }
                    return -1;
                }
            }
            else if(true == bEquip1)
            {
                // When both slots are filled, an item that out-attacks its equipped piece goes
                // before one that doesn't. When both or neither do, quality, stars and component
                // decide.
                int nAttack1 = GetGuShenAttack(unitEquip1);
                int nAttack2 = GetGuShenAttack(unit1);
                bool bLess1 = nAttack1 < nAttack2;
                int nAttackItem1 = GetGuShenAttack(unitEquip2);
                int nAttackItem2 = GetGuShenAttack(unit2);
                bool bLess2 = nAttackItem1 < nAttackItem2;
                if (bLess1 && bLess2)
                {
                    if (item1.Quality != item2.Quality)
                    {
                        return item1.Quality > item2.Quality ? -1 : 1;
                    }
                    else if (unit1.StarCount != unit2.StarCount)
                    {
                        return unit1.StarCount > unit2.StarCount ? -1 : 1;
                    }
                    else if (item1.Component != item2.Component)
                    {
                        return item1.Component < item2.Component ? -1 : 1;
                    }
                    return 0;
                }
                else if(true == bLess1)
                {
                    return -1;
                }
                else if(true == bLess2)
                {
                    return 1;
                }
                if (item1.Quality != item2.Quality)
                {
                    return item1.Quality > item2.Quality ? -1 : 1;
                }
                else if (unit1.StarCount != unit2.StarCount)
                {
                    return unit1.StarCount > unit2.StarCount ? -1 : 1;
                }
                else if (item1.Component != item2.Component)
                {
                    return item1.Component < item2.Component ? -1 : 1;
                }
                return 0;
            }

            // When neither slot is filled, the order is quality descending, stars descending,
            // component ascending, then table attack descending.
            if (item1.Quality != item2.Quality)
            {
                return item1.Quality > item2.Quality ? -1 : 1;
            }
            else if (unit1.StarCount != unit2.StarCount)
            {
                return unit1.StarCount > unit2.StarCount ? -1 : 1;
            }
            else if (item1.Component != item2.Component)
            {
                return item1.Component < item2.Component ? -1 : 1;
            }

            int unit1Attack = GetGuShenAttack(unit1);
            int unit2Attack = GetGuShenAttack(unit2);
            if (unit1Attack != unit2Attack)
            {
                return unit1Attack > unit2Attack ? -1 : 1;
            }
            return 0;
        }
        else if(item1.Component == 0 && item2.Component != 0)
        {
            return  1;
        }
        else if(item1.Component != 0 && item2.Component == 0)
        {
            return -1;
        }
        else if (item1.Component == 0 && item2.Component == 0)
        {
            //必出任务背包信息，品质降序
            if(item1.Quality < item2.Quality)
            {
                return 1;
            }
            return  item1.Quality > item2.Quality ? -1 : 0;
        }
        return 0;  
    }

    public int CompareToByComponent(WELTATROOldGodItemUnit unit1, WELTATROOldGodItemUnit unit2)
    {
        // Sorts by component ascending. When unit1 has no table row it goes after unit2, and when
        // only unit2 lacks one it goes after unit1.
        Tab_OldGodItemBase item1 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit1.Id);
        if (null == item1)
        {
            return 1;
        }
        Tab_OldGodItemBase item2 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit2.Id);
        if (null == item2)
        {
            return -1;
        }
        //按照部件排序
        if(item1.Component != item2.Component)
        {
            return item1.Component > item2.Component ? 1: -1;
        }
        return 0;
    }

    /// <summary>
    ///  分解界面排序
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int CompareToDecompose(WELTATROOldGodItemUnit unit1, WELTATROOldGodItemUnit unit2)
    {
        Tab_OldGodItemBase item1 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit1.Id);
        if (null == item1)
        {
            return 1;
        }
        Tab_OldGodItemBase item2 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit2.Id);
        if (null == item2)
        {
            return -1;
        }
        // Decompose order puts component 0 items first. Equipment is sorted by quality descending,
        // then component ascending, then stars descending, and two component 0 items by quality
        // descending. Inside the inequality guards, <= acts as <.
        if(item1.Component == 0 && item2.Component != 0)
        {
            return -1;
        }
        else if(item1.Component != 0 && item2.Component == 0)
        {
            return 1;
        }
        else if(item1.Component != 0 && item2.Component != 0)
        {
            if (item1.Quality != item2.Quality)
            {
                return item1.Quality <= item2.Quality ? 1 : -1;
            }
            else if (item1.Component != item2.Component)
            {
                return item1.Component > item2.Component ? 1 : -1;
            }
            else if (unit1.StarCount != unit2.StarCount)
            {
                return unit1.StarCount <= unit2.StarCount ? 1 : -1;
            }
            return 0;
        }
        //都是任务背包
        return item1.Quality != item2.Quality ? (item1.Quality < item2.Quality ? 1 : -1) : 0;
    }

    /// <summary>
    ///  升级列表玲晶排序
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int CompareToDiamondDecompose(WELTATROOldGodDiamondUnit unit1, WELTATROOldGodDiamondUnit unit2)
    {
        Tab_OldGodDiamondBase item1 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit1.Id);
        if (null == item1)
        {
            return 1;
        }
        Tab_OldGodDiamondBase item2 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit2.Id);
        if (null == item2)
        {
            return -1;
        }
        // Type 0 diamonds come first. Others are sorted by Step descending, GodId descending, then
        // quality descending, and two type 0 diamonds by quality descending.
        if (item1.Type == 0 && item2.Type != 0)
        {
            return -1;
        }
        else if (item1.Type != 0 && item2.Type == 0)
        {
            return 1;
        }
        else if (item1.Type != 0 && item2.Type != 0)
        {
            if (item1.Step != item2.Step)
            {
                return item1.Step <= item2.Step ? 1 : -1;
            }
            else if (item1.GodId != item2.GodId)
            {
                return item1.GodId <= item2.GodId ? 1 : -1;
            }
            else if (item1.Quality != item2.Quality)
            {
                return item1.Quality <= item2.Quality ? 1 : -1;
            }
            return 0;
        }
        //都是任务背包
        return item1.Quality != item2.Quality ? (item1.Quality < item2.Quality ? 1 : -1) : 0;
    }

    /// <summary>
    ///  玲晶上神器镶嵌界面
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int CompareToDiamondBag(WELTATROOldGodDiamondUnit unit1, WELTATROOldGodDiamondUnit unit2)
    {
        Tab_OldGodDiamondBase item1 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit1.Id);
        if (null == item1)
        {
            return 1;
        }
        Tab_OldGodDiamondBase item2 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit2.Id);
        if (null == item2)
        {
            return -1;
        }

        //都是非任务背包
        if (item1.GodId != 0 && item2.GodId != 0)
        {
            // Diamonds tied to an artifact come before GodId 0 ones. Among them the order is Step
            // descending, GodId descending, type ascending, then bound before unbound. Quality
            // (descending) decides only when binding is equal.
            if (item1.Step != item2.Step)
            {
                return item1.Step <= item2.Step ? 1 : -1;
            }
            else if (item1.GodId != item2.GodId)
            {
                return item1.GodId <= item2.GodId ? 1 : -1;
            }
            else if (item1.Type != item2.Type)
            {
                return item1.Type > item2.Type ? 1 : -1;
            }
            else if(unit1.IsBind != unit2.IsBind)
            {
                if(unit1.IsBind == true && unit2.IsBind != true)
                {
                    return -1;
                }
                else if(unit1.IsBind != true && unit2.IsBind == true)
                {
                    return 1;
                }
            }
            else if (item1.Quality != item2.Quality)
            {
                return item1.Quality <= item2.Quality ? 1 : -1;
            }
            return 0;
        }
        else if (item1.GodId == 0 && item2.GodId != 0)
        {
            return 1;
        }
        else if (item1.GodId != 0 && item2.GodId == 0)
        {
            return -1;
        }
        else if (item1.GodId == 0 && item2.GodId == 0)
        {
            //必出任务背包信息，品质降序
            if (item1.Quality < item2.Quality)
            {
                return 1;
            }
            return item1.Quality > item2.Quality ? -1 : 0;
        }
        return 0;
    }

    /// <summary>
    ///  同type玲晶按照index排序
    /// </summary>
    /// <param name="unit1"></param>
    /// <param name="unit2"></param>
    /// <returns></returns>
    public int CompareToDiamondByComponent(WELTATROOldGodIndexUnit unit1, WELTATROOldGodIndexUnit unit2)
    {
        // Orders slot entries by their Index field ascending; equal indices compare as 0.
        if(unit1.Index != unit2.Index)
        {
            return unit1.Index > unit2.Index ? 1 : -1;
        }
        return 0;
    }

    public bool CanShowDiamondSuitTip(WELTATROOldGodItemUnit equipItem, Tab_OldGodItemBase data)
    {
        if (null == equipItem || null == data)
        {
            return false;
        }
        // Shows the suit tip once a second diamond of the same Step turns up among the component's
        // slots and a suit row exists at godId * 100 + Step. With Steps 2, 3, 2 on artifact 3 and
        // a row 302, the third slot returns true. equipItem only has to be non-null.
        List<WELTATROOldGodIndexUnit> indexUnitList = GetDiamonIndexListByComponent(data.GodId, data.Component);
        if (null == indexUnitList)
        {
            return false;
        }
        Dictionary<int, int> stepCount = new Dictionary<int, int>();
        for (int i = 0; i < indexUnitList.Count; ++i)
        {
            WELTATROOldGodDiamondUnit diamondUnit = indexUnitList[i].Diamond;
            if (null != diamondUnit)
            {
                int id = diamondUnit.Id;
                Tab_OldGodDiamondBase dbuilder = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(id);
                if(null == dbuilder)
                {
                    continue;
                }
                if(false == stepCount.ContainsKey(dbuilder.Step))
                {
                    stepCount.Add(dbuilder.Step, 1);
                }
                else
                {
                    stepCount[dbuilder.Step]++;
                }
                if(stepCount[dbuilder.Step] > 1 && null != DataInstance<Tab_OldGodSuitBase>.Instance.GetDataById(data.GodId * 100 + dbuilder.Step))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsEGuShenComponent(int _component)
    {
        // Valid components are 1 to 6 inclusive. Component 0 marks items without a component,
        // which several methods handle on their own.
        if(_component < 1 || _component >= 7)
        {
            return false;
        }
        return true;
    }
    public string FormatStringAttrName(string vName)
    {
        // Names longer than two characters pass through unchanged. A two-character name such as
        // "AB" is built from its first character, the whole name inside the bracket tags, and its
        // second character: "A[00000000]AB[-]B".
        if(vName.Length > 2)
        {
            return vName;
        }
        return string.Format("{0}[00000000]{1}[-]{2}", vName[0], vName, vName[1]);
    }

    public string GetPartNameByComponent(int nComponent)
    {
        // Components 1 to 6 map to consecutive client dictionary string ids; any other value gives
        // an empty string.
        switch(nComponent)
        {
            case 1:
                return StrDictionary.GetClientDictionaryString(26619);
            case 2:
                return StrDictionary.GetClientDictionaryString(26620);
            case 3:
                return StrDictionary.GetClientDictionaryString(26621);
            case 4:
                return StrDictionary.GetClientDictionaryString(26622);
            case 5:
                return StrDictionary.GetClientDictionaryString(26623);
            case 6:
                return StrDictionary.GetClientDictionaryString(26624);
            default:
                return "";
        }
    }
}
