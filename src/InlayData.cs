/*
 * Keeps the client's copy of diamond inlay state for each equip point, and turns server replies
 * for compound, inlay, take-off and level-up into updates of that copy, tips and UI events. m_Data
 * is indexed by equip point. In each unit, SlotArray holds a diamond id per slot, with 0 meaning
 * empty, and CuiLianArray holds a per-slot level read in parallel with it. The result handlers
 * write the new slot value before they fire their event, so listeners read the updated state.
 * Red-point checks combine this cache with the backpack, the equip pack, function-open bits and
 * config tables, whose successive levels the code reads at consecutive ids (id + 1 is the next
 * level).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using UnityEngine;

public class InlayData
{
    /// <summary>
    /// Indexed directly by equip point in every handler and query below. Entries must exist for
    /// each point a reply can carry before that reply arrives, because CleanUp leaves the list
    /// empty.
    /// </summary>
    public List<WELTATROEquipInlayUnit> m_Data;
    public const int DEFAULT_COMPOUND_1STLVL_DIAMOND_ID = 109000001;
    private int _SelectedEquipIndex;
    public int SelectedEquipIndex
    {
        get { return _SelectedEquipIndex; }
        set { _SelectedEquipIndex = value; }
    }
    private int _SelectedSlotIndex;
    public int SelectedSlotIndex
    {
        get { return _SelectedSlotIndex; }
        set { _SelectedSlotIndex = value; }
    }
    private bool _IsGoToQuickCompound = false;
    public bool IsGoToQuickCompound
    {
        get { return _IsGoToQuickCompound; }
        set { _IsGoToQuickCompound = value; }
    }
    private bool _IsGoToShopFromNormalCompound = false;
    public bool IsGoToShopFromNormalCompound
    {
        get { return _IsGoToShopFromNormalCompound; }
        set { _IsGoToShopFromNormalCompound = value; }
    }
    private bool _IsGoToShopFromQuickCompound = false;
    public bool IsGoToShopFromQuickCompound
    {
        get { return _IsGoToShopFromQuickCompound; }
        set { _IsGoToShopFromQuickCompound = value; }
    }
    /// <summary>
    /// Names the keys of QCDataDict, with DiamonId starting at 0 and the rest following in order.
    /// </summary>
    public enum eQCDataIndex
    {
        DiamonId = 0,
        SourceType,
        EquipPoint,
        SlotIndex
    }
    public int CurrentItemId;
    private Dictionary<eQCDataIndex, int> _QCDataDict;
    public Dictionary<eQCDataIndex, int> QCDataDict
    {
        get { return _QCDataDict; }
        set { _QCDataDict = value; }
    }
    private bool _PropsCompoundNoMoreWarningFlag = false;
    public bool PropsCompoundNoMoreWarningFlag
    {
        get { return _PropsCompoundNoMoreWarningFlag; }
        set { _PropsCompoundNoMoreWarningFlag = value; }
    }


    /// <summary>
    /// Indexed by equip point in CanGongZhen, where its value selects the config rows for that
    /// level. GetGongZhenAllLevel sums it.
    /// </summary>
    private List<int> m_GongZhenLevelList;
    public List<int> GongZhenLevelList
    {
        get { return m_GongZhenLevelList; }
        set { m_GongZhenLevelList = value; }
    }

    /// <summary>
    /// Caches the string form of each equip point for CanGongZhen, so the string is built only once
    /// per point.
    /// </summary>
    private Dictionary<int, string> mEquipDict;

    /// <summary>
    /// -1 is the "nothing selected" value for both indices.
    /// </summary>
    public void ClearSelections()
    {
        SelectedEquipIndex = -1;
        SelectedSlotIndex = -1;
    }

    public int GetTattooLevel()
    {
        return GameManager.gameManager.PlayerDataPool.TattoolLvl;
    }

    public Tab_DiamondBase GetLevelUpDiamondDataByCurrId(int diamondId)
    {
        // Reads the next level as the row at diamondId + 1, the same consecutive-id layout used by
        // the level walks below.
        return DataInstance<Tab_DiamondBase>.Instance.GetDataById(diamondId + 1);
    }

    #region ////UI宝鉴-----宝石操作
    /// <summary>
    /// Resets every piece of cached state, including fresh empty collections. m_Data therefore has
    /// no entries until it is filled again, and indexing it by equip point before then fails.
    /// </summary>
    public void CleanUp()
    {
        m_Data = new List<WELTATROEquipInlayUnit>();
        IsGoToQuickCompound = false;
        IsGoToShopFromNormalCompound = false;
        IsGoToShopFromQuickCompound = false;
        CurrentItemId = -1;
        PropsCompoundNoMoreWarningFlag = false;
        QCDataDict = new Dictionary<eQCDataIndex, int>();
        m_GongZhenLevelList = new List<int>();
        ClearSelections();
    }
    public void CheckEquipAndUnEquipForInlayTips(CItem equipInfo)
    {
        // Uses the equip's table Component as the m_Data index, not the ring-adjusted point from
        // AdjustEquipPoint.
        int pos = equipInfo.GetEquipAttrTab.Component;
        if (pos != (int)EInlayConstant.FirstRightItemIndex)
        {
            List<int> arrDiamond = m_Data[pos].SlotArray;
            // Shows the tip once at the first non-empty slot and then stops, so any number of
            // inlaid diamonds gives a single tip.
            for (int i = 0; i < arrDiamond.Count; i++)
            {
                int diamondId = arrDiamond[i];
                if (diamondId != 0)
                {
                    MessageTipManager.ShowTips(1624);
                    break;
                }
            }
        }
        else
            return;
    }

    /// <summary>
    /// 快捷合成结果
    /// </summary>
    /// <param name="vMsg"></param>
    public void QuickCompound(GC_DiamondQuickCompound_Ret vMsg)
    {
        // Writes the slot only on success (result 0) with posit 1 and an equip point in 0..15. The
        // event below fires for every reply, failures included, so listeners must check the result
        // themselves.
        if (vMsg.result == 0 && vMsg.posit == 1)
        {
            if (vMsg.equipPoint > -1 && vMsg.equipPoint < 16)
            {
                m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.targetDiamondId;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickCompoundByResult, vMsg);
    }

    /// <summary>
    /// 普通宝石合成结果
    /// </summary>
    /// <param name="vMsg"></param>
    public void NormalCompound(GC_DiamondNormalCompound_Ret vMsg)
    {
        // The tip list is pooled and is recycled at the end of the method. Entry i is the tip for
        // result code i.
        List<int> TipLanguage = MyListPool<int>.Get();
        TipLanguage.Add(1524);
        TipLanguage.Add(1510);
        TipLanguage.Add(1511);
        TipLanguage.Add(1512);
        TipLanguage.Add(1522);
        TipLanguage.Add(1528);
        TipLanguage.Add(1526);
        TipLanguage.Add(1527);
        TipLanguage.Add(1529);

        // Result 0 is excluded here, so success shows no tip. An out-of-range code shows nothing
        // and does not throw.
        if (vMsg.result > 0 && vMsg.result < TipLanguage.Count)
        {
            MessageTipManager.ShowTips(TipLanguage[vMsg.result]);
        }

        if (vMsg.result == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateNormalCompoundInfo, vMsg);
        }

        MyListPool<int>.Recycle(TipLanguage);
    }

    /// <summary>
    /// 宝石镶嵌结果
    /// </summary>
    /// <param name="vMsg"></param>
    public void Inlay(GC_DiamondInlay_Ret vMsg)
    {
        // Each entry's position is the result code it answers, as the trailing comments note.
        // Result 0 therefore has a tip of its own here.
        List<int> TipLanguageList = MyListPool<int>.Get();
        TipLanguageList.Add(1610);//1610               0:镶嵌成功
        TipLanguageList.Add(1611);//1611：              1 ：宝石不存在
        TipLanguageList.Add(1612);//1612：              2 ：装备不存在
        TipLanguageList.Add(1613);//1613：              3 ：该宝石无法镶嵌在此装备上
        TipLanguageList.Add(1614);//1614：              4 ：该部位已有宝石，不可重复镶嵌
        TipLanguageList.Add(1615);//1615：              5 ：镶嵌失败
        TipLanguageList.Add(1616);//1616：              6：装备为身外物时，插槽3相关
        TipLanguageList.Add(1617);//1617：              7 ：神行关卡未达标
        if (vMsg.result >= 0 && vMsg.result < TipLanguageList.Count)
        {
            MessageTipManager.ShowTips(TipLanguageList[vMsg.result]);
        }
        if (vMsg.result == 0)
        {
            // Updates the cached slot before firing the event, so panels that refresh on it
            // already see the new diamond id.
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.diamondId;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiamondInlayInfo, vMsg);

            // The equip red point is rechecked only after a successful inlay, and only if the
            // manager exists.
            if (GameManager.gameManager.UpAndRedPointManager != null)
            {
                GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
            }
        }
        MyListPool<int>.Recycle(TipLanguageList);
    }

    /// <summary>
    /// 宝石镶嵌脱卸结果
    /// </summary>
    /// <param name="vMsg"></param>
    public void TakeOff(GC_DiamondTakeOff_Ret vMsg)
    {
        List<int> TipLanguageList = MyListPool<int>.Get();
        TipLanguageList.Add(1622);//1622               0:拆卸成功
        TipLanguageList.Add(1614);//1614               1:身上没有这个宝石
        TipLanguageList.Add(1615);//1615：              2：背包已满
        TipLanguageList.Add(1619);//1619：              3：宝石品质过高，拆卸失败
        TipLanguageList.Add(1617);//1617：              4：神行关卡未达标
        TipLanguageList.Add(1620);//1620：              5：拆卸失败
        TipLanguageList.Add(1621);//1621：              6：装备不存在
        if (vMsg.result >= 0 && vMsg.result < TipLanguageList.Count)
        {
            // On success the tip is formatted with the removed diamond's name from Tab_CommonItem.
            // Other codes show their tip plainly.
            if (vMsg.result == 0)
            {
                Tab_CommonItem diamondData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.diamondId);
                MessageTipManager.ShowTips(TipLanguageList[vMsg.result], diamondData.Name);
            }
            else
                MessageTipManager.ShowTips(TipLanguageList[vMsg.result]);
        }
        if (vMsg.result == 0)
        {
            // 0 marks the slot as empty, the same convention CheckShowHints and GetDiamondList
            // test for.
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = 0;
            // Two separate events let the inlay panel and the quick-compound panel each refresh
            // from the same reply.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiamondTakeOffInfoForInlayPanel, vMsg);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiamondTakeOffInfoForQuickCompoundPanel, vMsg);

            if (GameManager.gameManager.UpAndRedPointManager != null)
            {
                GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
            }
        }
        MyListPool<int>.Recycle(TipLanguageList);
    }

    /// <summary>
    /// 调整镶嵌槽类型，需要用到除法之后的余值来判断
    /// </summary>
    /// <param name="diamondMountType"></param>
    /// <returns></returns>
    public int AdjustDiamondType(int diamondMountType)
    {
        return diamondMountType;
    }

    /// <summary>
    /// 背包里是否有对应类型的宝石
    /// </summary>
    /// <param name="diamondMountType"></param>
    /// <returns></returns>
    public bool IsBagHasThisTypeDiamond(int diamondMountType)
    {
        // Scans every backpack item flagged as a diamond and returns true at the first config row
        // whose MountType and adjusted SetType both match the requested type. An empty bag or no
        // match gives false.
        Tab_DiamondBase diamondSetData = null;
        int type;
        var list = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].m_bIsDiamond)
            {
                diamondSetData = DataInstance<Tab_DiamondBase>.Instance.GetDataById(list[i].ItemId);
                if (diamondSetData != null)
                {
                    if (diamondSetData.MountType == diamondMountType)
                    {
                        // AdjustDiamondType returns its argument, so a row matches only when its
                        // SetType also equals diamondMountType.
                        type = AdjustDiamondType(diamondMountType);
                        if (diamondSetData.SetType == type)
                            return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 判断背包是否有更高级的可替换宝石
    /// </summary>
    /// <param name="curDiamondId"></param>
    /// <param name="moreHighDiamondId"></param>
    /// <returns></returns>
    public bool IsHasMoreHighLvlToReplace(int curDiamondId, out int moreHighDiamondId)
    {
        Tab_DiamondBase curDiamondData = DataInstance<Tab_DiamondBase>.Instance.GetDataById(curDiamondId);

        // The first loop climbs from the next id until a Tab_DiamondBase row is missing, then
        // steps back to the highest existing level. For example, with current 1003 and rows up to
        // 1006, it stops at 1007 and settles on 1006.
        int tmpId = curDiamondId + 1;
        moreHighDiamondId = -1;
        while (true)
        {
            if (DataInstance<Tab_DiamondBase>.Instance.GetDataById(tmpId) != null)
            {
                tmpId++;
            }
            else
            {
                tmpId--;
                break;
            }
        }
        // Descends from the top level toward the current id, returning the highest level the
        // backpack holds. With the example above it checks 1006, 1005 and 1004. If none is found,
        // the out value stays -1.
        while (tmpId > curDiamondId)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmpId) > 0)
            {
                moreHighDiamondId = tmpId;
                return true;
            }
            tmpId--;
        }
        return false;
    }

    /// <summary>
    /// 阵眼解锁逻辑
    /// </summary>
    /// <param name="vEquipItem"></param>
    /// <param name="nEquipPoint"></param>
    /// <param name="nSlotIndex"></param>
    /// <returns></returns>
    public static bool IsSlotUnLock(CItem vEquipItem, int nEquipPoint, int nSlotIndex, ShowItem vShowItem = null, int nVipLvl_Other = 0)
    {
        // Returns false when the equip point has no Tab_DiamondSet row. Otherwise the slot index
        // picks one of three rules: VIP level, privilege purchase, or equip level.
        bool bUnLock = true;
        Tab_DiamondSet Datatable = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
        if (Datatable == null)
        {
            return false;
        }
        // The SoulSlot and slot 4 depend only on VIP level, each against its own threshold column,
        // and they return here without the equip-level check.
        if (nSlotIndex == (int)EDiamondSlot.SoulSlot || nSlotIndex == 4)
        {
            int vipLevel = 0;
            if (nSlotIndex == (int)EDiamondSlot.SoulSlot)
                vipLevel = Datatable.UnlockGodVIPLevel;
            else if (nSlotIndex == 4)
                vipLevel = Datatable.UnlockGodVIP7Level;

            // When tips are not showing another player's data, the local player's VIP level is
            // used. Otherwise, for an equip that is not the player's own, the level comes from
            // vShowItem if given, else from nVipLvl_Other.
            if (!GameManager.gameManager.m_OtherPlayerData.IsOtherTips)
            {
                bUnLock = GameManager.gameManager.PlayerDataPool.m_VipLvl >= vipLevel;
            }
            else
            {
                //装备或者观察的对象是自己的裝備寶石數據，直接判斷
                if (vEquipItem.IsMyEquip())
                    bUnLock = GameManager.gameManager.PlayerDataPool.m_VipLvl >= vipLevel;
                else
                {
                    if (vShowItem != null)
                        bUnLock = vShowItem.m_VipLvl >= vipLevel;
                    else
                        bUnLock = nVipLvl_Other >= vipLevel;
                }
            }
            return bUnLock;
        }
        else if (nSlotIndex == (int)EDiamondSlot.ChenmoSlot || nSlotIndex == (int)EDiamondSlot.FuzaiSlot)
        {
            // A bought BaoShi privilege unlocks these two slots at once. Without it they fall
            // through to the equip-level check below.
            if (Utils.IsTeQuanBought(EPrivilegeTagType.BaoShi))
                return true;
        }
        // ShenZhuang equips compare their table JieLvl with ShenZhuangUnLockLevelList. Other
        // equips prefer the instance's m_vEquipInfo JieLvl and fall back to the table value. Both
        // lists are indexed by slot.
        if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
        {
            bUnLock = vEquipItem.GetEquipAttrTab.JieLvl >= Datatable.ShenZhuangUnLockLevelList[nSlotIndex];
        }
        else
        {
            if (vEquipItem.m_vEquipInfo != null)
                bUnLock = vEquipItem.m_vEquipInfo.JieLvl >= Datatable.UnlockGodWordLevelList[nSlotIndex];
            else
                bUnLock = vEquipItem.GetEquipAttrTab.JieLvl >= Datatable.UnlockGodWordLevelList[nSlotIndex];
        }
        return bUnLock;
    }

    /// <summary>
    /// 判断宝石升级所需材料充足
    /// </summary>
    public bool IsEnoughDiamondForLevelUp(Tab_DiamondBase nextLvlData, int equipPoint, int slotIndex)
    {
        return false;
    }

    /// <summary>
    /// 检查是否有可替换的宝石
    /// </summary>
    public bool CheckShowHints()
    {
        // Returns false with no events fired when the diamond function is not open.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)(EFunctionOpenFlag.FunctionOpenFlag_Diamond)))
        {
            return false;
        }
        CItemContainer oEquipPack = GameManager.gameManager.PlayerDataPool.m_oEquipPack;
        int pos;
        Tab_DiamondSet diamondSetData = null;
        bool result = false;
       
        // The !result condition ends the outer loop. The inner breaks only leave the slot loop, so
        // the scan stops at the first hit.
        for (int i = 0; i < oEquipPack.m_Items.Count && !result; i++)
        {
            pos = AdjustEquipPoint(oEquipPack.m_Items[i]);
            if (pos != (int)EInlayConstant.FirstRightItemIndex)
            {
                diamondSetData = DataInstance<Tab_DiamondSet>.Instance.GetDataById(pos);
                if (diamondSetData != null)
                {
                    for (var j = 0; j < m_Data[pos].SlotArray.Count; j++)
                    {
                        if (IsSlotUnLock(oEquipPack.m_Items[i], pos, j))
                        {
                            var diamondId = m_Data[pos].SlotArray[j];
                            // An empty unlocked slot counts when the bag has a diamond of that
                            // slot's type. A filled slot counts when the bag has a higher level of
                            // the same diamond line.
                            if (diamondId == 0) //当前部位没有镶嵌宝石
                            {
                                if (IsBagHasThisTypeDiamond(diamondSetData.SlotTypeList[j]))
                                {
                                    result = true;
                                    CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, true);
                                    break;
                                }
                            }
                            else
                            {
                                int moreHighDiamondId = -1;
                                if (IsHasMoreHighLvlToReplace(diamondId, out moreHighDiamondId))
                                {
                                    result = true;
                                    CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, true);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // The false event fires only after every equipped item has been checked. The red-point
        // manager is then told the final result either way.
        if (!result)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InlayTabShowRedPoint, false);
        }

        GameManager.gameManager.m_UpAndRedPointManager.AddOrDelDiamondRedPoint(result);
        return result;
    }

    /// <summary>
    /// 获取1级宝石的Id
    /// </summary>
    /// <param name="tgtDiamondId"></param>
    /// <returns></returns>
    public int Get1stLvlDiamondId(int tgtDiamondId)
    {
        // Walks down from the previous id while Tab_DiamondBase rows exist, then steps back up to
        // the last existing id. For example, with target 1005 and rows 1001..1005, it stops at
        // 1000 and returns 1001. If tgtDiamondId - 1 has no row, it returns tgtDiamondId itself.
        int tmpId = tgtDiamondId - 1;
        while (true)
        {
            if (DataInstance<Tab_DiamondBase>.Instance.GetDataById(tmpId) != null)
            {
                tmpId--;
            }
            else
            {
                tmpId++;
                break;
            }
        }
        return tmpId;
    }

    /// <summary>
    /// 宝石升级返回
    /// </summary>
    /// <param name="vMsg"></param>
    public void DiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        // Uses the same 0..15 equip-point guard as QuickCompound. The event fires even when the
        // point is out of range.
        if ((vMsg.equipPoint > -1) && (vMsg.equipPoint < 16))
        {
            m_Data[vMsg.equipPoint].SlotArray[vMsg.slotIndex] = vMsg.curDiamondId;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondLevelUp, vMsg);
    }

    /// <summary>
    /// 来自两个逻辑按钮
    /// </summary>
    /// <param name="vTransform"></param>
    /// <param name="nPropertyId"></param>
    /// <param name="nValue"></param>
    /// <param name="bIsNew"></param>
    public void InitOnePropertyLine(Transform vTransform, int nPropertyId, int nValue, bool bIsNew)
    {
        // Activates the line's object if it is hidden, before the label text is set.
        if (!vTransform.gameObject.activeSelf)
            vTransform.gameObject.SetActive(true);

        UILabel Line = vTransform.GetComponent<UILabel>();
        StringBuilder sDescPath = MyStrBuilder.Get();

        sDescPath.Append("#{").Append(nPropertyId).Append("}");
        string sDesc = StrDictionary.GetClientDictionaryString(nPropertyId);
        sDescPath.Remove(0, sDescPath.Length);

        // The raw value first passes through the BaoShi privilege adjustment, then is formatted
        // for its property type.
        string valueTxt = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)nPropertyId, nValue, EPrivilegeTagType.BaoShi), (EPropertyType)nPropertyId);

        // 属性颜色单独处理
        sDescPath.Append("[B8D7FF]").Append(sDesc).Append(" [-]").Append("[FBFFFF]").Append("+")
           .Append(valueTxt).Append("[-]");
        Transform trNew = vTransform.Find("New");
        // The "New" child is toggled only when its state differs from bIsNew. A line without that
        // child is left as it is.
        if (bIsNew)
        {
            if (trNew != null && (!trNew.gameObject.activeSelf))
                trNew.gameObject.SetActive(true);
        }
        else
        {
            if (trNew != null && trNew.gameObject.activeSelf)
                trNew.gameObject.SetActive(false);
        }

        Line.text = sDescPath.ToString();
        MyStrBuilder.Recycle(sDescPath);
    }

    /// <summary>
    /// 获取宝石产生属性的个数
    /// </summary>
    /// <param name="vDiamondBase"></param>
    /// <returns></returns>
    public int GetPropertyCount(Tab_DiamondBase vDiamondBase)
    {
        // Counts AttributeIDList entries other than -1, which marks an unused attribute. A null
        // row gives 0.
        if (vDiamondBase == null)
        {
            return 0;
        }
        int propertyCount = vDiamondBase.AttributeIDList.Count;
        int existCount = 0;
        for (int i = 0; i < propertyCount; i++)
        {
            if (vDiamondBase.AttributeIDList[i] != -1)
            {
                existCount += 1;
            }
        }
        return existCount;
    }

    /// <summary>
    /// 调整装备的穴位
    /// </summary>
    /// <param name="vEquip"></param>
    /// <returns></returns>
    public int AdjustEquipPoint(CItem vEquip)
    {
        // Returns 0 when there is no equip or when both its instance info and its table row are
        // null.
        if (vEquip == null)
        {
            return 0;
        }

        if (vEquip.m_vEquipInfo == null && vEquip.GetEquipAttrTab == null)
            return 0;

        // Components 8 and 9 are offset by the equip pack's ring index, so two items sharing a
        // component map to different points. For example, component 8 with ring index 1 gives
        // point 9.
        if (vEquip.m_vEquipInfo.Component == 8 || vEquip.m_vEquipInfo.Component == 9)
        {
            return vEquip.m_vEquipInfo.Component + GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipRingIdx(vEquip);
        }
        return vEquip.m_vEquipInfo.Component;
    }

    /// <summary>
    /// 门票道具快捷合成宝石
    /// </summary>
    /// <param name="vMsg"></param>
    public void MenPiao_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMenPiaoCompoundResult, vMsg);
    }

    /// <summary>
    /// 设置宝石快捷合成信息
    /// </summary>
    /// <param name="vMsg"></param>
    public void Diamond_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateNormalCompoundInfo, vMsg);
    }

    /// <summary>
    /// 设置佩饰快捷合成信息
    /// </summary>
    /// <param name="vMsg"></param>
    public void PeiShi_Compound(GC_NewCompound_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePeiShiCompoundInfo, vMsg);
    }

    public static bool IsDiamondMaxLevel(Tab_DiamondBase vDiamondBase)
    {
        if (vDiamondBase == null)
        {
            return false;
        }
        // A diamond is at max level when the next id has no row, or has a row that is not open. A
        // null row returns false.
        Tab_DiamondBase data = DataInstance<Tab_DiamondBase>.Instance.GetDataById(vDiamondBase.Id + 1);
        if (vDiamondBase != null)
        {
            if (data == null || !data.IsOpen)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Maps slot index to diamond id for filled slots whose DiamondLevel is at least 4. Slots below
    /// that level, with no config row, or empty (id 0) are left out.
    /// </summary>
    public Dictionary<int, int> GetDiamondList(int point)
    {
        Dictionary<int, int> diamondDic = new Dictionary<int, int>();
        if (m_Data != null && m_Data[point] != null)
        {
            var diamondlist = m_Data[point].SlotArray;
            for (int i = 0; i < diamondlist.Count; i++)
            {
                if (diamondlist[i] > 0)
                {
                    Tab_DiamondBase table_data = DataInstance<Tab_DiamondBase>.Instance.GetDataById(diamondlist[i]);
                    if (table_data != null && table_data.DiamondLevel >= 4)
                    {
                        diamondDic.Add(i, diamondlist[i]);
                    }
                }
            }
        }
        return diamondDic;
    }

    public List<int> GetCuiLianList(int point)
    {
        if (m_Data != null && m_Data[point] != null)
        {
            return m_Data[point].CuiLianArray;
        }
        return null;
    }

    public int GetCuiLianID(int point, int index)
    {
        // Packs the slot's diamond SetType, DiamondLevel and CuiLian level into one
        // Tab_DiamondCuiLian id. For example, SetType 3, level 5 and CuiLian 2 give 300000 + 5000
        // + 2 = 305002. It returns -1 when the slot's diamond has no Tab_DiamondBase row.
        int id = -1;
        if (m_Data != null && m_Data[point] != null)
        {
            int pid = m_Data[point].SlotArray[index];
            int lid = m_Data[point].CuiLianArray[index];
            Tab_DiamondBase table_data = DataInstance<Tab_DiamondBase>.Instance.GetDataById(pid);
            if (table_data != null)
            {
                id = table_data.SetType * 100000 + table_data.DiamondLevel * 1000 + lid;
            }
        }
        return id;
    }

    public Dictionary<int, int> ChaiJieGetItem(int point, int index)
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        int id = GetCuiLianID(point, index);
        var idList = MyListPool<int>.Get();
        // Collects the current id and each lower id downward while Tab_DiamondCuiLian rows exist.
        // For example, from 305002 with rows down to 305000, it collects three rows and stops at
        // 304999.
        while (true)
        {
            Tab_DiamondCuiLian table_data = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(id);
            if (table_data == null)
                break;
            idList.Add(id);
            id--;
        }
        for (int i = 0; i < idList.Count; i++)
        {
            Tab_DiamondCuiLian table_data = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(idList[i]);
            // Costs are summed per CostItemId, so rows sharing an item add up into one dictionary
            // entry.
            if (!dic.ContainsKey(table_data.CostItemId))
            {
                dic.Add(table_data.CostItemId, table_data.CostItemNum);
            }
            else
            {
                dic[table_data.CostItemId] += table_data.CostItemNum;
            }
        }
        MyListPool<int>.Recycle(idList);
        return dic;
    }

    public int GetGongZhenXiShu(int point)
    {
        int rate = 0;
        if (m_Data != null && m_Data[point] != null)
        {
            // GetCuiLianIdList returns a pooled list, and this method returns it to the pool once
            // the Rate values are summed.
            List<int> cuiLianIdList = GetCuiLianIdList(point);
            for (int i = 0; i < cuiLianIdList.Count; i++)
            {
                Tab_DiamondCuiLian table_data = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuiLianIdList[i]);
                if (table_data != null)
                {
                    rate += table_data.Rate;
                }
            }
            MyListPool<int>.Recycle(cuiLianIdList);
        }
        return rate;
    }

    /// <summary>
    /// Builds one packed id per slot that has a CuiLian level above 0 and a known diamond. The list
    /// comes from MyListPool, so the caller must recycle it.
    /// </summary>
    private List<int> GetCuiLianIdList(int point)
    {
        List<int> cuiLianIdList = MyListPool<int>.Get();
        if (m_Data != null && m_Data[point] != null)
        {
            for (int i = 0; i < m_Data[point].CuiLianArray.Count; i++)
            {
                if (m_Data[point].CuiLianArray[i] > 0)
                {
                    int pid = m_Data[point].SlotArray[i];
                    Tab_DiamondBase table_data = DataInstance<Tab_DiamondBase>.Instance.GetDataById(pid);
                    if (table_data != null)
                    {
                        // This id uses SetType * 100000, the same packing as GetCuiLianID,
                        // so the two ids match for the same slot.
                        int id = table_data.SetType * 100000 + table_data.DiamondLevel * 1000 + m_Data[point].CuiLianArray[i];
                        cuiLianIdList.Add(id);
                    }
                }
            }
        }
        return cuiLianIdList;
    }

    public int GetGongZhenAllLevel()
    {
        int vsum = 0;
        // Sums the level of every equip point. An empty list gives 0.
        for (int i = 0; i < GongZhenLevelList.Count; i++)
        {
            vsum += GongZhenLevelList[i];
        }
        return vsum;
    }

    public bool CanCuiLian(int point, int index)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        int id = GetCuiLianID(point, index);
        // CuiLian is possible only when the next packed id has a row and the backpack holds at
        // least that row's CostItemNum of its CostItemId.
        Tab_DiamondCuiLian table_data = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(id + 1);
        if (table_data == null) return false;

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(table_data.CostItemId) < table_data.CostItemNum)
            return false;

        return true;
    }

    public bool CanCuiLian(int point)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        List<int> list = null;
        if (m_Data != null && m_Data[point] != null)
        {
            list = m_Data[point].SlotArray;
        }
        if (list == null || list.Count <= 0)
        {
            return false;
        }
        // True as soon as any slot of the point can be advanced. A point without slots, or without
        // data, gives false.
        for (int i = 0; i < list.Count; i++)
        {
            if (CanCuiLian(point, i))
            {
                return CanCuiLian(point, i);
            }
        }
        return false;
    }

    public bool CheckCuiLianRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        List<EEquipPoint> equipList = MyListPool<EEquipPoint>.Get();
        // Keeps only items whose component, looked up by guid in the equip pack, lies in 0..9, and
        // checks each of those points.
        List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < list.Count; i++)
        {
            int point = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
            if (point >=0 && point<= 9)
            {
                equipList.Add((EEquipPoint)point);
            }
        }
        bool result = false;
        for (int i = 0; i < equipList.Count; i++)
        {
            if (CanCuiLian((int)equipList[i]))
            {
                result = true;
                break;
            }
        }
        MyListPool<EEquipPoint>.Recycle(equipList);
        return result;
    }

    public bool CanGongZhen(int equiped)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        if (mEquipDict == null)
        {
            mEquipDict = new Dictionary<int, string>();
        }
        // Looks up the cached string for the point and creates it on first use. Components is then
        // searched for that string.
        string equipedStr = string.Empty;
        mEquipDict.TryGetValue(equiped, out equipedStr);
        if (string.IsNullOrEmpty(equipedStr))
        {
            equipedStr = equiped.ToString();
            mEquipDict[equiped] = equipedStr;
        }
        int gzLevel = GongZhenLevelList[equiped];
        Tab_DiamondGongZhen table_data = null;
        List<Tab_DiamondGongZhen> gongZhenLevelList;
        // Among the rows for the point's current level, the last one whose Components contains the
        // point is used. No match, no next row at id + 1, or too few cost items gives false.
        if (DataOpt.DiamondGZLvlToDataDict.TryGetValue(gzLevel, out gongZhenLevelList))
        {
            for (int i = 0; i < gongZhenLevelList.Count; i++)
            {
                if (gongZhenLevelList[i].Components.Contains(equipedStr))
                {
                    table_data = gongZhenLevelList[i];
                }
            }
        }
        if (table_data == null) return false;
        if (DataInstance<Tab_DiamondGongZhen>.Instance.GetDataById(table_data.Id + 1) == null) return false;

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(table_data.CostItemId) < table_data.CostItemNum)
            return false;

        return true;
    }

    public bool CanGongZhenByInlay(int equiped)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        List<int> list = GetCuiLianList(equiped);
        bool res = false;
        for (int i = 0; i < list.Count; i++)
        {
            // True when any slot of the point has a CuiLian level of 2 or more. An empty list
            // gives false.
            if (list[i] >= 2)
            {
                res = true;
                break;
            }
        }
        return res;
    }

    public bool CheckGongZhenRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }
        List<EEquipPoint> equipList = MyListPool<EEquipPoint>.Get();
        List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;
        for (int i = 0; i < list.Count; i++)
        {
            // Every equipped item except the Fu component is checked. A point counts only when
            // both CanGongZhen and CanGongZhenByInlay hold for it.
            if (list[i].m_vEquipInfo.Component != (int)EEquipPoint.Fu)
                equipList.Add((EEquipPoint)GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i].m_vEquipInfo.Component);
        }
        bool result = false;
        for (int i = 0; i < equipList.Count; i++)
        {
            if (CanGongZhen((int)equipList[i]) && CanGongZhenByInlay((int)equipList[i]))
            {
                result = true;
                break;
            }
        }
        MyListPool<EEquipPoint>.Recycle(equipList);
        return result;
    }

    /// <summary>
    /// 宝鉴工匠宝石还原数据
    /// </summary>
    public int gongzhenIndex = -1;

    public GC_DiamondObj SelectDiamondForPosGongZhen(Tab_DiamondGongZhenEnum tabEnum, List<GC_DiamondObj> listDiamond)
    {
        // Takes the head of a list already sorted by level in descending order. It removes and
        // returns the head only when that head meets the row's ConditionCuilianLv, and otherwise
        // returns null with the list unchanged.
        if (listDiamond.Count <= 0)
        {
            return null;
        }
        if (listDiamond[0].level >= tabEnum.ConditionCuilianLv)
        {
            GC_DiamondObj node = listDiamond[0];
            listDiamond.RemoveAt(0);
            return node;
        }
        return null;
    }

    //处理待还原数据
    public List<GC_DiamondObj> GetDiamondGongZhenSortArray(CItem equiped, int equipPoint)
    {
        // Returns null when the point has no data. Returns an empty list when no unlocked slot has
        // both a diamond and a CuiLian level above 0.
        if (m_Data == null || m_Data[equipPoint] == null)
        {
            return null;
        }
        List<GC_DiamondObj> LastList = new List<GC_DiamondObj>();
        List<GC_DiamondObj> SortList = new List<GC_DiamondObj>();

        for (int i = 0; i < m_Data[equipPoint].CuiLianArray.Count; i++)
        {
            if (IsSlotUnLock(equiped, equipPoint, i))
            {
                int diamondId = m_Data[equipPoint].SlotArray[i];
                int cuilianLv = m_Data[equipPoint].CuiLianArray[i];
                if (diamondId > 0 && cuilianLv > 0)
                {
                    GC_DiamondObj node = new GC_DiamondObj();
                    node.idDamond = diamondId;
                    node.level = cuilianLv;
                    node.indexBase = i;
                    node.equipPoint = equipPoint;
                    LastList.Add(node);
                }
            }
        }
        if (LastList.Count > 0)
        {
            // Sorts by CuiLian level, highest first, so each row below sees the strongest
            // remaining diamond.
            LastList.Sort((GC_DiamondObj a, GC_DiamondObj b) =>
            {
                return a.level == b.level ? 0 : b.level - a.level;
            });
            // Walks the enum rows from last to first and adds one entry per row, null when the
            // head fails that row's level. For example, levels [5, 2] against requirements 3, 3, 1
            // give [level-5 node, null, level-2 node].
            for (int j = DataInstance<Tab_DiamondGongZhenEnum>.Instance.ListData.Count - 1; j >= 0; j--)
            {
                Tab_DiamondGongZhenEnum table_data = DataInstance<Tab_DiamondGongZhenEnum>.Instance.ListData[j];
                SortList.Add(SelectDiamondForPosGongZhen(table_data, LastList));
            }
        }
        return SortList;
    }

    #endregion
}
