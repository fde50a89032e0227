/*
 * Works out red-point badge states for equipment, growth and reward features from the player's
 * data, mission-data bit flags and static tables. Many checks first test a function-open bit and
 * return early without touching any badge when that feature is locked. Some checks only return a
 * bool for the caller to use. Others also add or remove a badge through
 * AddUpAndRedPoint/DelUpAndRedPoint or AddOtherRedPoint/DelOtherRedPoint, and several then fire
 * Event_UpdateBottomMenuRedPoint so the bottom menu redraws. CheckChangeEquip keeps a scan cursor,
 * nCheckChangeEquip, across calls. Lists taken from MyListPool are returned to the pool before
 * each method exits.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using Games;
using System;
using GlobeDefine = Games.GlobeDefine;

public partial class UpAndRedPointManager
{
    #region 具体模块红点

    /// <summary>
    /// Returns true as soon as one equipped item has a suit-stone hole that can be raised one level
    /// and both required materials are in the bag. It does not add or remove any badge itself.
    /// </summary>
    public bool CheckSuiStoneRedPoint()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)EUserData.EUD_OpenEquipSetting))
        {
            return false;
        }

        Dictionary<int, List<EquipSetStone>> dic = GameManager.gameManager.PlayerDataPool.m_EquipSuitStoneData;
        CItemContainer ec = GameManager.gameManager.PlayerDataPool.m_oEquipPack;
        CItemContainer bc = GameManager.gameManager.PlayerDataPool.m_oBackPack;

        List<CItem> cList = ec.m_Items;
        for(int i = 0; i < cList.Count; i++)
        {
            CItem item = cList[i];
            // The item's equip component is the key into the suit-stone data; components with no
            // stone data are skipped.
            int nCom = ec.GetEquipComponetByGuId(item.m_nItemGuid);
            if(dic.ContainsKey(nCom))
            {
                List<EquipSetStone> list = dic[nCom];
                List<Tab_EquipSetStone> listTab = DataInstance<Tab_EquipSetStone>.Instance.ListData;
                for(int j = 0; j < list.Count; j++)
                {
                    EquipSetStone s = list[j];
                    // Looks up the table row for the next level (s.Level + 1) of stone index j on
                    // this component; a null row means there is no next level to reach.
                    Tab_EquipSetStone tabs0 = GameManager.gameManager.m_EquioSetStoneManger.GetEquipSlotSetAttrData(nCom, j, s.Level + 1, true, listTab);
                    // Level 15 is treated as the cap, so a stone at 15 or above never lights the
                    // point even if a row exists.
                    if(tabs0 != null && s.Level < 15)
                    {
                        // Each upgrade row is read as exactly two cost items, index 0 and index 1,
                        // each with its own required count.
                        int nItemId0 = tabs0.LevelUpItemIdList[0];
                        int nItemId1 = tabs0.LevelUpItemIdList[1];
                        int nCount0 = tabs0.LevelUpItemCountList[0];
                        int nCount1 = tabs0.LevelUpItemCountList[1];

                        int nItemCount0 = bc.GetItemCountByDataId(nItemId0);
                        int nItemCount1 = bc.GetItemCountByDataId(nItemId1);

                        // All three conditions must hold: the equipped item in this component
                        // accepts a stone in this hole, and the bag holds enough of both cost
                        // items.
                        if(EquipSetStoneManager.CheckCanSetStone(ec.GetEquipedItemByComponent(nCom),s.HoleIndex) && nItemCount0 >= nCount0 && nItemCount1 >= nCount1)
                        {
                            dic = null;
                            ec = null;
                            bc = null;
                            cList = null;
                            return true;
                        }
                    }
                }
            }
        }
        dic = null;
        ec = null;
        bc = null;
        cList = null;
        return false;
    }

    public bool CheckChangeEquip()
    {
        List<CItem> cBackPackItems = GameManager.gameManager.PlayerDataPool.BackPack.m_Items;
        // An empty bag counts as finished; the ChangeEquip point is cleared and true is returned.
        if(cBackPackItems.Count <= 0)
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ChangeEquip);
            return true;
        }
        int num = 0;
        int nStart = 0;
        int nEnd = 0;
        // nStart wraps nCheckChangeEquip around the bag size, so the cursor always points at a
        // valid slot and the scan restarts at slot 0 after a full pass.
        nStart = (nCheckChangeEquip = nCheckChangeEquip % cBackPackItems.Count);
        // The scan window is one thirtieth of the bag per call, so a 90-item bag checks 3 slots;
        // under 30 items it checks one slot per call.
        nEnd = Mathf.Max(1, cBackPackItems.Count / 30);

        // The bound nCheckChangeEquip + nEnd equals nStart + nEnd here, because nStart was just
        // set to the cursor. The window also stops at the bag's end, so a cursor near the end
        // checks fewer slots.
        for(int i=nStart;i<cBackPackItems.Count && i<nCheckChangeEquip+nEnd;++i)
        {
            CItem citem = cBackPackItems[i];
            // Only the first qualifying item matters; the break leaves num at 1 at most.
            if(citem.IsEquipMent() && IsBetterThenEquiped(citem))
            {
                ++num;
                break;
            }
        }
        if(num > 0)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ChangeEquip);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ChangeEquip);
            // Without a find the next call scans the next window, and slot 0 after the last; after
            // a find the cursor stays, so the point stays while the item is in the bag.
            nCheckChangeEquip = (nStart + nEnd >= cBackPackItems.Count) ? 0 : nStart + nEnd;
        }
        // True means either an upgrade was found or this call finished a pass and reset the cursor
        // to 0. For example, with a 10-item bag and the cursor at 9, slot 9 is checked, nothing is
        // found, the cursor goes to 0, and the method returns true.
        return num > 0 || (nCheckChangeEquip == 0);
    }


    /// <summary>
    /// An item counts as better when the player can wear it and its combat value is higher than
    /// that of any equipped item in the same component. With nothing equipped in that component the
    /// answer is false.
    /// </summary>
    public static bool IsBetterThenEquiped(CItem vItem)
    {
        Tab_EquipAttr tabEquip = vItem.GetEquipAttrTab;
        if(tabEquip == null)
            return false;
        int nCompont = tabEquip.Component;
        // Component 10 is excluded before any other check runs.
        if(nCompont == 10)
            return false;            //时装不用背包里提示更换
        if(!CanEquipItem(vItem))
            return false;
        bool bFlag = false;
        List<CItem> cItems =GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items;
        int nNew = vItem.GetCombatValue();
        for(int k = 0; k < cItems.Count; k++)
        {
            Tab_EquipAttr tabT = cItems[k].GetEquipAttrTab;
            if(tabT == null)
                continue;
            if(nCompont == tabT.Component)
            {
                // The first equipped item in this component with a lower combat value is enough to
                // return true.
                if(nNew > cItems[k].GetCombatValue())
                {
                    bFlag = true;
                    break;
                }
            }
        }
        return bFlag;
    }

    /// <summary>
    /// Checks, in order, job line, realm level range, character level range, presence of an
    /// equip-attribute row and the EquipUtils sect fit. It returns false at the first check that
    /// fails.
    /// </summary>
    static bool CanEquipItem(CItem item)
    {
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
        if(tabItem == null)
            return false;
        PlayerData pData = GameManager.gameManager.PlayerDataPool;

        //职业
        int nMenpai = pData.ChangeJobId;
        // Jobs are compared by their tens digit only. For example, a ChangeJobId of 23 passes a
        // requirement of 21, since both give 2; a requirement of 0 or less skips this check.
        if(tabItem.MenPaiRequire > 0 && nMenpai / 10 != tabItem.MenPaiRequire / 10)
            return false;

        //境界
        int nMulti = (int)pData.m_realmData.BigLevel;
        // The realm range is inclusive at both ends; a BigLevel equal to MinAdvRequire or
        // MaxAdvRequire passes.
        if(nMulti < tabItem.MinAdvRequire || nMulti > tabItem.MaxAdvRequire)
            return false;
        
        //等级
        if(pData.m_AttrData.m_nLevel < tabItem.MinLevelRequire || pData.m_AttrData.m_nLevel > tabItem.MaxLevelRequire)
            return false;

        //装备属性表
        if(DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId) == null)
            return false;
            
        //门派匹配
        if(!EquipUtils.IsFitMenPai(tabItem.MenPaiRequire))
            return false;

        return true;
    }

    /// <summary>
    /// Only reports whether equipment fusion has something to activate; it never adds or removes a
    /// badge.
    /// </summary>
    public bool CheckEquipFusionRedPoint()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EUserData.EUD_OpenGodEquipTransfer))
        {
            return false;
        }
        return GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquip(false);
    }

    /// <summary>
    /// Only reports the inlay hint state once inlay is unlocked; it does not touch any badge.
    /// </summary>
    public bool CheckInlayRedPoint()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EUserData.EUD_OpenInlay))
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.m_inlayData.CheckShowHints();
    }

    /// <summary>
    /// Sets or clears the Diamond badge from the caller's flag, with no check of its own.
    /// </summary>
    public void AddOrDelDiamondRedPoint(bool bIsAdd)
    {
        if(bIsAdd)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_Diamond);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_Diamond);
        }
    }

    /// <summary>
    /// Always syncs the EquipQH badge with its result once the feature is unlocked. A locked
    /// feature returns false and leaves the badge as it is.
    /// </summary>
    public bool CheckEquipQH()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EUserData.EUD_OpenEquipQH))
        {
            return false;
        }
        bool bOk = false;
        //钱
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_BindMoney) >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))
        {
            // The loop index is used as the equip component, from 0 up to the length of the
            // strengthen-level list.
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl.Count; i++)
            {
                CItem item = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipedItemByComponent(i);
                if (item != null)
                {
                    Tab_EquipAttr tabEquip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
                    // The slot strengthen row id is component * 1000 + current strengthen level;
                    // for example, component 3 at level 12 reads row 3012.
                    Tab_EquipSlotStrengthen tabSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(i * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[i]);
                    Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
                    if (tabEquip != null && tabSlot != null && tabItem != null)
                    {
                        // Equipment marked IsShenZhuang compares its JieLvl against
                        // ShenZhuangNeedLevel. Other equipment compares against LowEquipNeedLevel
                        // when quality is below 5, and against HighEquipNeedLevel otherwise.
                        if (tabEquip.IsShenZhuang)
                        {
                            if (tabSlot.ShenZhuangNeedLevel <= tabEquip.JieLvl)
                            {
                                // Unlike the other branches this one does not break, so the loop
                                // goes on, but bOk stays true.
                                bOk = true;
                            }
                        }
                        else
                        {
                            if (tabItem.Quality < 5)
                            {
                                if (tabEquip.JieLvl >= tabSlot.LowEquipNeedLevel)
                                {
                                    bOk = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (tabEquip.JieLvl >= tabSlot.HighEquipNeedLevel)
                                {
                                    bOk = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        if (bOk)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_EquipQH);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_EquipQH);
        }
        return bOk;
    }

    /// <summary>
    /// Lights the Blood top-left point when either level-up or mix is available, then asks the
    /// bottom menu to refresh.
    /// </summary>
    public void CheckBlood()
    {     
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EUserData.EUD_OpenBlood))
        {
            return;
        }

        bool bOk = GameManager.gameManager.PlayerDataPool.BloodData.JudgeLevelUpRedPoint();
        bool bOk1 = GameManager.gameManager.PlayerDataPool.BloodData.JudgeMixRedPoint();
        if(bOk||bOk1)  
        {
           AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Blood);
        }
        else        
        {
           DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Blood);             
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Any one of the four XingHun sub-checks is enough to light the XingHun top-left point.
    /// </summary>
    public void CheckXingHun()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EUserData.EUD_OpenXingHun))
        {
            return;
        }

        bool bOk = GameManager.gameManager.PlayerDataPool.XingHunData.JudgeLevelUpRedPoint();
        bool bOk1 = GameManager.gameManager.PlayerDataPool.XingHunData.CheckHuanHuaRedPoint();
        bool bOk2 = GameManager.gameManager.PlayerDataPool.XingHunData.CheckZhuanJingRedPoint();
        bool bOk3 = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiRedPoint();        
        if(bOk||bOk1||bOk2||bOk3) 
        {
           AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_XingHun);
        }
        else        
        {
           DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_XingHun);             
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Feeds three badges. ShenTong follows the soul check, TianFu follows CanShowCombatUpBtn, and
    /// the Skill top-left point is set when any of soul, star sky or TianFu CanAnyLevelUp is true.
    /// </summary>
    public void CheckShenTong()
    {
        if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EUserData.EUD_OpenXingJue))
        {
            return;
        }
        bool bSoulRedPoint = ShenTongUI.CheckRedPoint_1(); //加强 || Stage 
        bool bStarSkyOk = GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint();
        if(bSoulRedPoint)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ShenTong);
        }
        else
        {
             DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ShenTong);
        }

        // bTianFuOk only feeds the Skill point; the TianFu badge below uses a separate TianFu
        // test.
        bool bTianFuOk = GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp();
        if(GameManager.gameManager.PlayerDataPool.TianFuData.CanShowCombatUpBtn())  //升级 || 免费领取
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_TianFu);
        }
        else
        {
             DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_TianFu);
        }
        
        if(bSoulRedPoint || bStarSkyOk || bTianFuOk)
        {
           AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Skill);
        }
        else
        {
           DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Skill);             
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Mirrors the card game's button hint onto the Card top-left point and refreshes the bottom
    /// menu.
    /// </summary>
    public void CheckCard()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EUserData.EUD_OpenCard))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardBtnHint())
        {
            AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Card);
        }
        else
        {
            DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Card);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Runs CheckLevelGift and drops its result, giving a method that takes no arguments and
    /// returns nothing.
    /// </summary>
    private void CheckLevelGiftFunc()
    {
        CheckLevelGift();
    }

    /// <summary>
    /// Checks the type-1 gift rows in table order. The row index i serves both as the key for
    /// GetLvlGiftLimit and as the bit index in the EMD_GradeReward mission data.
    /// </summary>
    public bool CheckLevelGift()
    {
        bool isCanGet = false;
        List<Tab_OperationActivityGift> list_gift = GetCommonGiftList(1);
        for (int i=0; i<list_gift.Count; ++i)
        {
            // A NumLimit of -1 means unlimited; otherwise the count stored for index i must still
            // be below the limit.
            if (list_gift[i].NumLimit == -1 || GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < list_gift[i].NumLimit )
            {
                // The gift can be taken when its bit is still clear and the player's level has
                // reached the row's Param.
                if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GradeReward), i) && list_gift[i].Param <= GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel)
                {
                    isCanGet = true;
                    break;
                }
            }
        }

        if(isCanGet)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_LevelGift);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_LevelGift);
        }
        // The list came from MyListPool in GetCommonGiftList, so it goes back to the pool once the
        // badge is set.
        RecycleGiftList(list_gift);
        return isCanGet;
    }

    private void RecycleGiftList(List<Tab_OperationActivityGift> list)
    {
        MyListPool<Tab_OperationActivityGift>.Recycle(list);
    }

    /// <summary>
    /// Returns a pooled list holding every gift row of the given type, in table order. The caller
    /// owns it and must pass it to RecycleGiftList when done.
    /// </summary>
    private List<Tab_OperationActivityGift> GetCommonGiftList(int nGiftType)
    {
        List<Tab_OperationActivityGift> list = MyListPool<Tab_OperationActivityGift>.Get();
        List<Tab_OperationActivityGift> listAllGift = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        for (int i = 0; i < listAllGift.Count; i++)
        {
            Tab_OperationActivityGift tabGift = listAllGift[i];
            if (nGiftType == tabGift.Type)
            {
                list.Add(tabGift);
            }
        }
        return list;
    }

    public bool CheckSignRedPoint()
    {
        // The stored value is divided by 100 before it is used as a time, so the last two decimal
        // digits of the mission data do not take part.
        int  lastRecieveTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) / 100;

        // When CheckRefreshTime under daily refresh returns the stored time unchanged, there is
        // nothing to show; any other result returns true.
        if (lastRecieveTime == TimeCheckHelp.CheckRefreshTime(lastRecieveTime, ERefreshType.Daily))
        {
            return false;
        }

        return true;
    }

    //检查神奇认主红点
    public bool CheckShenQiRenZhu()
    {
        // Returns true for the first open class whose reward artifact is still inactive and that
        // either has a type whose goal is met but not yet flagged, or has every counted type
        // flagged complete.
        List<Tab_ShenQiRenZhuClass> listShenQiRenZhuClass = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
        for(int i = 0;i < listShenQiRenZhuClass.Count;i++)
        {
            Tab_ShenQiRenZhuClass oTabShenQiRenZhuClass = listShenQiRenZhuClass[i];
            if(GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactTabDataAvailable(oTabShenQiRenZhuClass))   //分类是否开启
            {
                int nTypeCount = 0;
                int nTypeCompleteCount = 0;
                if(!GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(oTabShenQiRenZhuClass.RewardId))    //神器是否已开启
                {
                    for(int j = 0;j < oTabShenQiRenZhuClass.TypeIdList.Count;j++)
                    {
                        // A -1 ends the type list early; if it is the first entry, nTypeCount
                        // stays 0 and the class counts as fully complete.
                        if(oTabShenQiRenZhuClass.TypeIdList[j] == -1)   //神器中存在神器认主数量为0的情况
                        {
                            break;
                        }
                        Tab_ShenQiRenZhuType oTabShenQiRenZhuType = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(oTabShenQiRenZhuClass.TypeIdList[j]);
                        if(oTabShenQiRenZhuType == null)
                        {
                            continue;;
                        }
                        nTypeCount++;
                        // Completion is stored in mission data. The slot is EMD_ShenQiRenZhuStart
                        // + ID / 100 - 1 and the bit is ID % 10; for example, type ID 203 reads
                        // slot start + 1, bit 3.
                        if(BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_ShenQiRenZhuStart + oTabShenQiRenZhuType.ID / 100 - 1)), oTabShenQiRenZhuType.ID % 10))
                        {
                            nTypeCompleteCount++;   //任务类型已全部完成的数量
                        }
                        else if(ArtifactData.CheckArtifactConditionOK(oTabShenQiRenZhuType.GoalType,oTabShenQiRenZhuType.GoalNum,oTabShenQiRenZhuClass.ID == 4 ? oTabShenQiRenZhuType.Param : -1))   //目标达成
                        {
                            return true;    //如果有全部达成的可能会划动到最开始的达成，显示为未开启，覆盖之前可领取奖励
                        }
                    }
                    if(nTypeCount == nTypeCompleteCount)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    //返回是否有领取的奖励
    public bool CheckOnLineRedPoint()
    {
        // LoginTime is handled as milliseconds. Multiplying by 10000 gives DateTime ticks of 100
        // nanoseconds, and the elapsed time below is divided by 1000 to get seconds.
        DateTime dt = new DateTime(GameManager.gameManager.PlayerDataPool.LoginTime * 10000);
        DateTime dNow = ServerTimeHelper.GetCurDateTime();
        // On a new calendar day LoginTime is reset to the current server time, so the elapsed part
        // below starts over from zero.
        if (dt.Year != dNow.Year || dt.Month != dNow.Month || dt.Day != dNow.Day)
        {
            GameManager.gameManager.PlayerDataPool.LoginTime = ServerTimeHelper.CurServerTime;
        }             
        bool result = false;
        Tab_OperationActivityList tabActivity = DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4);
        if (tabActivity == null) { return result; }
        // Online seconds are the stored EMD_OnlineRewardTime plus the seconds since LoginTime.
        int lastSeconds = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime) + (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime)/ 1000);
        int totalSeconds = 0;
        // Activity row 4's RewardTime gives the number of online gifts, read from gift rows 200,
        // 201 and so on.
        for (int i = 0; i < tabActivity.RewardTime; i++)
        {
            Tab_OperationActivityGift tabGift = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i);
            if (tabGift != null)
            {
                if (i != 0)
                {
                    // Each gift's threshold is its own Param plus the Params of all earlier gifts.
                    // With Params 300 and 600, gift 0 is ready at 300 seconds and gift 1 at 900.
                    totalSeconds += DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + (i - 1)).Param;
                }
                // Bit i of EMD_OnlineRewardNum marks gift i as already taken; any untaken gift
                // whose threshold has passed makes the result true.
                if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i) && tabGift.Param + totalSeconds <= lastSeconds)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Shorthand for reading one mission-data value by id.
    /// </summary>
    static int GetMissionMD(EMissionDataId eMissionDataId)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
    }

    /// <summary>
    /// 定时宝箱是否可领
    /// </summary>
    /// <returns></returns>
    public   bool  CheckDingShiBaoXiang()
    {
        //领取定时宝箱的时间段为19-22
        System.DateTime myDate = ServerTimeHelper.GetCurDateTime();
        // The hour test is 19 <= hour < 22, so 19:00 through 21:59 server time qualifies when the
        // night box has not been taken.
        int hour = Convert.ToInt32(myDate.Hour);
        //时间范围
        if (!GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox && hour >= 19 && hour < 22)
        {
            return true;
        }

        //周一
        int week = Convert.ToInt32(myDate.DayOfWeek);
        // DayOfWeek gives Sunday as 0, so it is moved to 7 and Monday stays 1.
        if (week < 1)
        {
            week = 7;
        }
        if (!GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox && week == 1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 成长礼包
    /// </summary>
    /// <returns></returns>
    public bool CheckGrowGift()
    {
        // A value of 1 in the extra reward state or in any entry of either state list makes the
        // result true; other values are ignored.
        if (GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoExtraRewardState == 1)
        {
            return true;
        }

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList[i] == 1)
            {
                return true;
            }
        }

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList[i] == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true for the first stage that is not flagged finished but whose goal is already met.
    /// </summary>
    public bool CheckShenWangLiLian()
    {
        int nSumStage = 0;
        int nFinishCount = 0;
        List<Tab_ShenWangLiLian> listTab = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        for (int i = 0; i < listTab.Count; i++)
        {
            Tab_ShenWangLiLian tabSignleLianDan = listTab[i];
            if (tabSignleLianDan != null)
            {
                nSumStage++;
                int nState = 0;//0:异常，1:完成，2:可领取3:未达成
                // Each stage is flagged in EMD_ShenWangLiLianStage at the bit given by its table
                // ID.
                if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenWangLiLianStage), tabSignleLianDan.ID))
                {
                    nFinishCount++;
                    nState = 1;
                }
                else
                {
                    nState = (ArtifactData.CheckArtifactConditionOK(tabSignleLianDan.GoalType, tabSignleLianDan.GoalNum)) ? 2 : 3;
                }
                if (nState == 2)
                {
                    return true;
                }
            }
        }
        // Once artifact 205 is active, finishing every stage no longer lights the point. Before
        // that, all stages flagged, or an empty table where 0 <= 0, returns true.
        if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(205))
        {
            return false;
        }
        else if (nSumStage <= nFinishCount)
        {  
            return true;
        }
        return false;
    }

    public bool CheckRewardSurveyRedPoint()
    {
        // SurveyRewardState 2 always gives false; with any other state the result depends on
        // survey config row 1.
        if (GameManager.gameManager.PlayerDataPool.SurveyRewardState != 2 )
        {
            Tab_RewardSurveyConfig tabReward = DataInstance<Tab_RewardSurveyConfig>.Instance.GetDataById(1);
            if (tabReward != null )
            {
                // Reaching the configured question count also clears IsSurveyFristOpen, so this
                // check changes player data as a side effect.
                if (GameManager.gameManager.PlayerDataPool.SurveyAnswerNum == tabReward.TitleNum ) {
                    GameManager.gameManager.PlayerDataPool.IsSurveyFristOpen = false;
                    return true;
                 }
                // Before all questions are answered, the point shows only while the first-open
                // flag is still set.
                if (GameManager.gameManager.PlayerDataPool.IsSurveyFristOpen)
                {
                    return true;
                }
            }
        }
        else
        {
            return false;
        }
        return false;
    }

    public bool CheckOppoRedPoint()
    {
        bool bRedPoint_1 = false;
        bool bRedPoint_2 = false;
        bool bRedPoint_3 = false;
        if (ChanConnector.IsFromOppoGameCenter())
        {
            int oppoDailyLaunch = GetMissionMD(EMissionDataId.EMD_Oppo_DailyLaunchGift);
            if (oppoDailyLaunch == TimeCheckHelp.CheckRefreshTime(oppoDailyLaunch, ERefreshType.Daily))
            {
                bRedPoint_1 = false;
            }
            else
            {
                bRedPoint_1 = true;
            }
        }

        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        // Sunday becomes 7, so the weekly flag bit is weekday - 1: Monday is bit 0 and Sunday bit
        // 6.
        int nTodayWeek = (int)dateTime.DayOfWeek;
        if(nTodayWeek == 0)
        {
            nTodayWeek = 7;
        }

        bRedPoint_2 = !BitOperator.GetBitFlag(GetMissionMD(EMissionDataId.EMD_Oppo_WeekGift_Stage), nTodayWeek - 1);

        int oppoVip = GetMissionMD(EMissionDataId.EMD_Oppo_VIPGift);
        if (oppoVip == TimeCheckHelp.CheckRefreshTime(oppoVip, ERefreshType.Weekly))
        {
            bRedPoint_3 = false;
        }
        else
        {
            bRedPoint_3 = true;
        }

        return false;
    }

    /// <summary>
    /// While the collect event is open, returns true once any checked table row has every listed
    /// item present in the bag in at least the listed number.
    /// </summary>
    public bool CheckKaiFuJiZiRedPoint()
    {
        if (IsOpenCollect())
        {
            List<Tab_CollectActivity> tabNodes = DataInstance<Tab_CollectActivity>.Instance.ListData;
            // The table is copied into a pooled list; both exits below recycle it before
            // returning.
            List<Tab_CollectActivity> collectActors = MyListPool<Tab_CollectActivity>.Get();
            for (int i = 0; i < tabNodes.Count; i++)
            {
                collectActors.Add(tabNodes[i]);
            }
            bool bCanCollect = true;
            if (collectActors.Count > 0)
            {
                for (int i = 0; i < collectActors.Count - 2; i++)
                {
                    bCanCollect = true;
                    for (int j = 0; j < collectActors[i].ShowItemIDList.Count; j++)
                    {
                        // An item id of -1 marks an unused slot and is skipped.
                        if (collectActors[i].ShowItemIDList[j] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(collectActors[i].ShowItemIDList[j]) < collectActors[i].ShowItemNumList[j])
                        {
                            bCanCollect = false;
                            break;
                        }
                    }
                    if (bCanCollect)
                    {
                        MyListPool<Tab_CollectActivity>.Recycle(collectActors);
                        return true;
                    }
                }
            }
            MyListPool<Tab_CollectActivity>.Recycle(collectActors);
        }
        return false;
    }

    /// <summary>
    /// Open only when the KaiFuJiZi function bit is set and the current server time is at or before
    /// CollectActivityEnd, read as DateTime ticks. An end value of 0 or less means closed.
    /// </summary>
    public bool IsOpenCollect()
    {
		if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EUserData.EUD_OpenKaiFuJiZi))
		{
			return false;
		}
        long endTime = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (endTime > 0)
        {
            DateTime edt = new DateTime(endTime);
            if (ServerTimeHelper.GetCurDateTime() <= edt)
            {
                return true;
            }
        }
        return false;
    }


    #region 商店兑换可提升的红点  

    private void CheckEquipExchangeFunc()
    {
        CheckEquipExchange();
    }

    /// <summary>
    /// Passing bIsCheck as false while m_bIsGotoCopySceneShop is set returns false at once. That
    /// path, and the early returns for a missing row 1 or too few items, leave the EquipExchange
    /// badge as it is.
    /// </summary>
    public bool CheckEquipExchange(bool bIsCheck = true)
    {
        bool bOk = false;
        if (GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop && !bIsCheck)
        {
            return false;
        }

        Tab_CopySceneShop tabSigleBuy = DataInstance<Tab_CopySceneShop>.Instance.GetDataById(1);
        if (tabSigleBuy == null)
        {
            return false;
        }

        // The item count for row 1's consume item is used as the budget for every row below.
        int nCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(tabSigleBuy.ConsumItemId);
        if (nCount < tabSigleBuy.ConsumNum)
        {
            return false;
        }

        // Despite its name, job holds the character level and is only compared with LevelLimit;
        // the job id is menPay.
        int job = GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
        int menPay = GameManager.gameManager.PlayerDataPool.ChangeJobId;

        List<Tab_CopySceneShop> listTabBuy = DataInstance<Tab_CopySceneShop>.Instance.ListData;
        for (int i = 0; i < listTabBuy.Count; i++)
        {
            Tab_CopySceneShop tabTempBuy = listTabBuy[i];
            Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabTempBuy.AwardItemId);
            // A row qualifies only for a positive sect requirement that the job id reaches and
            // shares a tens digit with, and when the level reaches LevelLimit.
            if (tabItem != null && tabItem.MenPaiRequire > 0 && menPay >= tabItem.MenPaiRequire && menPay/10 == tabItem.MenPaiRequire/10 && job >= tabTempBuy.LevelLimit)//黑市商店只显示同职业的装备
            {
                // The budget must cover three purchases for JieLvl up to 6 and six above it. For
                // example, ConsumNum 10 at JieLvl 7 needs 60 items.
                int num = (tabTempBuy.JieLvl <= 6) ? 3 : 6;
                if (IsEquipTiSheng(tabTempBuy) && nCount >= tabTempBuy.ConsumNum * num)
                {
                    bOk = true;
                    break;
                }
            }
        }

        if (bOk)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_EquipExchange);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_EquipExchange);
        }
        return bOk;
    }

    /// <summary>
    /// Decides whether a shop item would raise combat value. JieLvl 7 and up compares against
    /// equipped items in components 1, 4, 5, 6 and 7; lower tiers compare against the item in the
    /// award's own component.
    /// </summary>
    public bool IsEquipTiSheng(Tab_CopySceneShop vShop)
    {
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(vShop.AwardItemId) == null)
        {
            return false;
        }
        if (vShop.JieLvl >= 7)
        {
            for(int i = 0;i < GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Count;i++)
            {
                CItem pItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetList()[i];
                if(pItem.GetEquipAttrTab.Component == 1 || pItem.GetEquipAttrTab.Component == 4 || pItem.GetEquipAttrTab.Component == 5
                    || pItem.GetEquipAttrTab.Component == 6 || pItem.GetEquipAttrTab.Component == 7)
                    {
                        // For high tiers any one equipped item in those components scoring below
                        // the shop Score is enough.
                        if(pItem.GetCombatValue() < vShop.Score)
                        {
                            return true;
                        }
                    }

            }
            return false;
        }
        Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vShop.AwardItemId);
        if (tabEquipAttr == null)
        {
            return false;
        }
        int com = tabEquipAttr.Component;
        CItem _Item = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipedItemByComponent(com);
        long _CV = 0;
        long _Score = vShop.Score;
        // An empty slot counts as 0 combat value, so any positive Score returns true.
        if (_Item != null)
        {
            _CV = _Item.GetCombatValue();
        }
        if (_CV < _Score)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Raises MaxJie to the highest JieLvl among qualifying rows and sets MaxCount to that row's
    /// ConsumNum. The caller's starting MaxJie acts as a floor, ties keep the earlier row, and an
    /// empty table leaves both untouched.
    /// </summary>
    public void GetRecommendMaxJie(ref int MaxJie, ref int MaxCount)
    {
        List<Tab_CopySceneShop> listTabBuy = DataInstance<Tab_CopySceneShop>.Instance.ListData;
        if (listTabBuy == null || listTabBuy.Count <= 0)
        {
            return;
        }
        int job = GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
        int menPay = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        Tab_CopySceneShop tabTempBuy = null;
        Tab_CommonItem tabItem = null;

        for (int i = 0; i < listTabBuy.Count; i++)
        {
            tabTempBuy = listTabBuy[i];        
            tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabTempBuy.AwardItemId);
            if (tabItem != null && tabItem.MenPaiRequire > 0 && menPay >= tabItem.MenPaiRequire && menPay/10 == tabItem.MenPaiRequire/10 && job >= tabTempBuy.LevelLimit && tabTempBuy.JieLvl > MaxJie)
            {
                MaxJie = tabTempBuy.JieLvl;
                MaxCount = tabTempBuy.ConsumNum;
            }
        }
    }

    #endregion
    #endregion


    #region 坐骑养成小红点

    /// <summary>
    /// The ZuoQiXunYang badge follows training alone. The Pet top-left point also lights for the
    /// soul-stone check or CheckShengLingRedPoint.
    /// </summary>
    public void CheckXunYang()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)EUserData.EUD_OpenZuoQi))
        {
            return;
        }

		bool bGrowOk = GameManager.gameManager.PlayerDataPool.m_PetData.CanShowTrainRedPoint();
        bool bRedPoint = bGrowOk || GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(1) || CheckShengLingRedPoint();
		if (bGrowOk)
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ZuoQiXunYang);
        }        
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ZuoQiXunYang);
        }        
		
        if (bRedPoint)
        {
            AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Pet);
        }
        else
        {
            DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Pet);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

#endregion

	#region 坐骑兽魂小红点
	/// <summary>
	/// Unlike the neighbouring checks, this one sets only the ZuoQiShouHun badge and fires no
	/// bottom-menu event.
	/// </summary>
	public void CheckShouHun()
	{
		if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EUserData.EUD_OpenZuoQi))
        {
            return;
        }
		if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(1))
		{
		   
			AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ZuoQiShouHun);
		}
		else
		{
			DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ZuoQiShouHun);
		}
	}
	#endregion

	#region 随从小红点

    /// <summary>
    /// Mirrors the star-soul state onto the StarSoul top-left point once that function is open.
    /// </summary>
    public void CheckSuiCong()
    {
		if(!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EUserData.EUD_OpenStarSoul))
		{
		    return;
		}
		if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSoulRedPonit())
		{
		    AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_StarSoul);
		}
		else
		{
		    DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_StarSoul);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    #endregion
	#region 神纹红点
	/// <summary>
	/// The ShenWen badge and the Rune top-left point are always set or cleared together from the
	/// same rune check.
	/// </summary>
	public void CheckShenWen()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EUserData.EUD_OpenRune))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.RuneData.CanShowRedPoint())
        {
            AddUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ShenWen);
            AddOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Rune);
        }
        else
        {
            DelUpAndRedPoint(GlobeDefine.EUpAndRedPointType.Type_ShenWen);
            DelOtherRedPoint(GlobeDefine.ETopLeftRedPointType.Type_Rune);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
	#endregion
}
