/*
 * Works out red-dot (notification) states for many game features from player data, backpack item
 * counts, mission data words and config tables. Two kinds of method are mixed here. The void
 * checks set a dot by calling AddOtherRedPoint/DelOtherRedPoint for the top-left entry and
 * AddUpAndRedPoint/DelUpAndRedPoint for sub-points, and most then fire
 * Event_UpdateBottomMenuRedPoint so the bottom menu refreshes. The bool checks only report whether
 * a dot should show and change nothing. Several checks first test a function-open bit and return
 * early, leaving any earlier dot as it was. Lists borrowed from MyListPool are handed back before
 * the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.Item;
using Garrevex;
using UnityEngine;
using Games.GlobeDefine;

public partial class UpAndRedPointManager
{
	/// <summary>
	/// Refreshes the LingBao top-left dot and its level-up and QiLing sub-points. If the feature
	/// bit is off or the data is missing, it returns without touching any of them, so earlier
	/// states stay. The bottom-menu event fires after the top-left dot is set but before the two
	/// sub-points are updated.
	/// </summary>
	public void CheckLingBaoRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_Lingbao))
            return;

        if (GameManager.gameManager.PlayerDataPool.LingBaoData == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanShowLingBaoTabRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_LingBao);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LingBao);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanLevelUp())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingBaoLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingBaoLevelUp);
        }

        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanQiLing())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingBaoQiLing);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingBaoQiLing);
        }
    }
    /// <summary>
    /// Returns true as soon as any equipment from ItemTool.GetZhuHunEquipList has a ZhuHun dot for
    /// its component, through CanShowZhuHunUnitRedPoint. Items with no attribute row are skipped.
    /// The returned list is cleared on both exit paths, so callers of GetZhuHunEquipList should not
    /// expect it to keep its contents after this call.
    /// </summary>
    public bool CheckEquipZhuHun()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_EquipZhuHun))
            return false;

        List<CItem> items = ItemTool.GetZhuHunEquipList();
        for (int i = 0; i < items.Count; ++i)
        {
            CItem item = items[i];
            if (item.GetEquipAttrTab == null)
                continue;

            if (CanShowZhuHunUnitRedPoint(item.GetEquipAttrTab.Component))
            {
                items.Clear();
                return true;
            }
        }

        items.Clear();

        return false;
    }
    /// <summary>
    /// True when either the ShenBing-level track or the BaoShi-level track of the component can be
    /// raised. The low check runs first and short-circuits the high one.
    /// </summary>
    public bool CanShowZhuHunUnitRedPoint(int vComponent)
    {
        return CanShowZhuHunUnitLowRedPoint(vComponent) || CanShowZhuHunUnitHighRedPoint(vComponent);
    }

    /// <summary>
    /// Checks whether the ZhuHun level of the item equipped in slot vComponent can be raised now.
    /// It needs an equipped item with an attribute row, client config row 18001, and the item to
    /// pass the tier gate. Both the current and the next table row must exist, the item needs
    /// enough stars, and the backpack must hold enough of the cost item.
    /// </summary>
    public bool CanShowZhuHunUnitLowRedPoint(int vComponent)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(vComponent);
        if (item == null || item.GetEquipAttrTab == null)
            return false;

        Tab_ClientConfig clientData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(18001);
        if (clientData == null)
            return false;

        // Gate: the item is rejected only when its JieLvl is below the config Param and it also
        // has no RMBAttribute. Either one alone is enough to pass.
        if (item.GetEquipAttrTab.JieLvl < clientData.Param && item.GetEquipAttrTab.RMBAttribute <= 0)
            return false;

        // The level list is indexed by component. If the list is too short for this slot, the
        // level is taken as 0.
        int currentZhuHunLevel = 0;
        if (GameManager.gameManager.PlayerDataPool.EquipShenBingLevel.Count > vComponent)
            currentZhuHunLevel = GameManager.gameManager.PlayerDataPool.EquipShenBingLevel[vComponent];

        // Row ids pack slot and level as component*1000 + level. For example slot 3 at level 7
        // reads row 3007 for the cost and needs row 3008 to exist. A missing next row means there
        // is no further level, so no dot.
        Tab_EquipPartZhuHun zhuHunData = DataInstance<Tab_EquipPartZhuHun>.Instance.GetDataById(vComponent * 1000 + currentZhuHunLevel);
        Tab_EquipPartZhuHun nextData = DataInstance<Tab_EquipPartZhuHun>.Instance.GetDataById(vComponent * 1000 + currentZhuHunLevel + 1);
        if (zhuHunData == null || nextData == null)
            return false;

        if (item.StartCount < zhuHunData.StarNeed)
            return false;

        // Cost and star requirement come from the current-level row, not the next one. The dot
        // shows when the owned count is at least ItemCount.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(zhuHunData.ItemId) >= zhuHunData.ItemCount)
            return true;

        return false;
    }
    /// <summary>
    /// Same steps as the low check, but the level comes from EquipBaoShiLevel and the rows from
    /// Tab_EquipPartZhuHunBaoShi, with the same component*1000 + level ids.
    /// </summary>
    public bool CanShowZhuHunUnitHighRedPoint(int vComponent)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(vComponent);
        if (item == null || item.GetEquipAttrTab == null)
            return false;

        Tab_ClientConfig clientData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(18001);
        if (clientData == null)
            return false;

        if (item.GetEquipAttrTab.JieLvl < clientData.Param && item.GetEquipAttrTab.RMBAttribute <= 0)
            return false;

        int currentZhuHunLevel = 0;
        if (GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel.Count > vComponent)
            currentZhuHunLevel = GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel[vComponent];

        Tab_EquipPartZhuHunBaoShi zhuHunData = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(vComponent * 1000 + currentZhuHunLevel);
        Tab_EquipPartZhuHunBaoShi nextData = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(vComponent * 1000 + currentZhuHunLevel + 1);
        if (zhuHunData == null || nextData == null)
            return false;

        if (item.StartCount < zhuHunData.StarNeed)
            return false;

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(zhuHunData.ItemId) >= zhuHunData.ItemCount)
            return true;

        return false;
    }
    /// <summary>
    /// Sets the equipment-collection top-left dot from SuitEquipData and refreshes the bottom menu.
    /// The gate reads the m_FunctionOpen field instead of the FunctionOpen property the other
    /// checks use. When the bit is off, the dot is left unchanged.
    /// </summary>
    public void CheckEquipCollectBool()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (byte)EFunctionOpen.FOT_SuitDress))
            return;

        if (GameManager.gameManager.PlayerDataPool.SuitEquipData.CheckCollectRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_EquipCollect);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_EquipCollect);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    /// <summary>
    /// Reports the ShenZhuang strengthen dot. It returns false while the feature bit is off and
    /// otherwise defers to ShenZhuangData.
    /// </summary>
    public bool CheckShenZhuangEquipBool()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_ShenZhuangEquip))
            return false;

        return GameManager.gameManager.PlayerDataPool.ShenZhuangData.CanShowStrengthenRedPoint();
    }
    /// <summary>
    /// True if any daily-recharge row is reached but its reward bit is still clear. Type 1 rows
    /// compare the recharge amount and test bits in mission data 1070. Type 2 rows compare the
    /// count and test bits in mission data 1071. Rows of other types are ignored. The loop does not
    /// stop early, and the pooled list is always recycled.
    /// </summary>
    public bool CheckDailyRecharge()
    {
        List<Tab_DailyRecharge> listTabRechargeActive = GetCopySceneList();
        bool isShowReward = false;
        if (listTabRechargeActive.Count > 0)
        {
            // Only the low digits of each mission word are compared. For example a stored 1234567
            // gives a recharge value of 234567, and a stored 305 gives a count of 5.
            int rechargeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRecharge) % 1000000;
            int consumeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeCount) % 100;
            for (int i = 0; i < listTabRechargeActive.Count; i++)
            {
                if (listTabRechargeActive[i].Type == 2)
                {
                    if (consumeValue >= listTabRechargeActive[i].ScoreLimit)
                    {
                        if (GetTreasureRecord(listTabRechargeActive[i].ID, 1071))
                        {
                            isShowReward = true;
                        }
                    }
                }
                else if (listTabRechargeActive[i].Type == 1)
                {
                    if (rechargeValue >= listTabRechargeActive[i].ScoreLimit)
                    {
                        if (GetTreasureRecord(listTabRechargeActive[i].ID, 1070))
                        {
                            isShowReward = true;
                        }
                    }
                }
            }
        }

        RecleRechargeList(listTabRechargeActive);
        return isShowReward;
    }
    /// <summary>
    /// Returns a list obtained from GetCopySceneList to MyListPool. After this call the caller must
    /// not use the list again.
    /// </summary>
    private void RecleRechargeList(List<Tab_DailyRecharge> list)
    {
        MyListPool<Tab_DailyRecharge>.Recycle(list);
    }
    /// <summary>
    /// Copies every Tab_DailyRecharge row into a list taken from MyListPool. Copying means the
    /// shared table list is never the one recycled. The caller owns the returned list and must pass
    /// it to RecleRechargeList.
    /// </summary>
    List<Tab_DailyRecharge> GetCopySceneList()
    {
        List<Tab_DailyRecharge> combatSceneLst = MyListPool<Tab_DailyRecharge>.Get();

        List<Tab_DailyRecharge> combatSceneDataLst = DataInstance<Tab_DailyRecharge>.Instance.ListData;
        for (int i = 0; i < combatSceneDataLst.Count; i++)
        {
            Tab_DailyRecharge tabCombatScene = combatSceneDataLst[i];
            combatSceneLst.Add(tabCombatScene);
        }

        return combatSceneLst;
    }
    /// <summary>
    /// Reads mission data Md as a bit set and returns true when bit Index is clear, meaning not yet
    /// claimed. Shift binds tighter than &amp;, so this is data &amp; (1 &lt;&lt; Index). Example:
    /// data 5 (binary 101) with Index 1 gives 5 &amp; 2 = 0, so true; with Index 2 it gives 4, so
    /// false. C# masks an int shift count to five bits, so Index 32 tests bit 0.
    /// </summary>
    public bool GetTreasureRecord(int Index, int Md)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Md) & 1 << Index) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Decides the first-entry dot for the world-seal trial copy scene. It needs a seal row for the
    /// current WorldSealLevel and a player level of at least LevelLimit - 50. For example a
    /// LevelLimit of 300 needs level 250. The scene and its limit rows must also exist. Any missing
    /// row returns false.
    /// </summary>
    public bool CheckLevelSealCopySceneFristEnter()
    {
        Tab_LevelSealBase mTabLevel = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
        if (mTabLevel == null)
            return false;

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mTabLevel.LevelLimit - 50)
            return false;

        // The trial scene id packs the seal level times 100 plus 1. Seal level 12 reads scene row
        // 1201.
        int sealCopySceneId = GameManager.gameManager.PlayerDataPool.WorldSealLevel * 100 + 1;
        Tab_LevelSealCopyScene mTabSealCopyScene = DataInstance<Tab_LevelSealCopyScene>.Instance.GetDataById(sealCopySceneId);
        if (mTabSealCopyScene == null)
            return false;

        Tab_CopySceneLimit mTabCopySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(mTabSealCopyScene.CopySceneId);
        if (mTabCopySceneLimit == null)
            return false;

        // The limit row names which mission-data word stores the entry usage.
        int md = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)mTabCopySceneLimit.MDId);
        // The entries used today, as the trial's enter window counts them. The dot shows only when
        // exactly 3 entries remain, which is treated as not yet entered.
        if (mTabCopySceneLimit.AttendTimes - LevelSealCopySceneEnterPanelLogic.UsedTimesToday(md) == 3)
            return true;

        return false;
    }
    /// <summary>
    /// Pure pass-through to PetData; no gate is checked here.
    /// </summary>
    public bool CheckShengLingRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.PetData.CheckShengLingRedPoint();
    }
    /// <summary>
    /// True only when cached YunGou data exists and the daily time trigger with 2100 has fired. The
    /// fetch must not be marked successful, at least one big-gift winner must exist, and the
    /// player's own gift data must be present and not yet taken.
    /// </summary>
    public bool CheckYunGouRedPoint()
    {
        GC_YunGou_Ret yunGouData = GameManager.gameManager.PlayerDataPool.CacheYunGouData;
        if (yunGouData == null)
            return false;
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 2100))
        {
            bool isAbabled = false;
            List<WELTATROYunGouPlayerData> bigWinnerList = yunGouData.BigGiftWinners;
            // An empty winner list blocks the dot. Any non-zero count, one or more, allows it,
            // which is why both later branches set the flag to true.
            if (bigWinnerList.Count == 0)
            {
                isAbabled = false;
            }
            else if (bigWinnerList.Count == 1)
            {
                isAbabled = true;
            }
            else
            {
                isAbabled = true;
            }
            if (!yunGouData.IsGetSuccess)
            {
                if (isAbabled)
                {
                    if (yunGouData.MySelfGiftData != null && !yunGouData.MySelfGiftData.IsGet)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Refreshes the JieYuan top-left dot and three sub-points; missing data for either part
    /// returns with nothing changed. The top-left dot shows if intensify or soul-stone upgrade is
    /// possible. canUpgrade is computed once and reused for the soul sub-point, so both always
    /// agree. The bottom-menu event fires before the sub-points update.
    /// </summary>
    public void CheckJieYuanRedPoint()
    {
        if (GameManager.gameManager.PlayerDataPool.JieYuanData == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.JieSoulStoneData == null)
            return;

        bool canIntensify = GameManager.gameManager.PlayerDataPool.JieYuanData.CheckRedPoint();
        bool canUpgrade = GameManager.gameManager.PlayerDataPool.JieSoulStoneData.CanShowRedPoint();
        
        if (canIntensify || canUpgrade)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_JieYuan);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_JieYuan);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        if (GameManager.gameManager.PlayerDataPool.JieYuanData.CheckEquipRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanEquip);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanEquip);
        }

        if (GameManager.gameManager.PlayerDataPool.JieYuanData.CheckLevelUpBtnRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanLevelUp);
        }

        if (canUpgrade)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanSoul);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanSoul);
        }
    }

    /// <summary>
    /// Sets the Blessing top-left dot. The level row is looked up before anything else, and if it
    /// is missing the method returns without touching the dot or firing the event. At or above
    /// GameDefines.BlessingMax neither test runs, so the dot is removed.
    /// </summary>
    public void CheckBlessingRed()
    {
        bool isRed = false;

        Tab_LevelSealAttr mBlessingTab = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        if (mBlessingTab == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
            // Checks three consecutive item ids, 103000710, 103000711 and 103000712; owning any
            // one of them lights the dot. The loop does not break early.
            int mItemId = 103000710;
            // 1-3 
            for (int i = 0; i < 3; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mItemId) > 0)
                {
                    isRed = true;
                }
                mItemId = mItemId + 1;
            }

            // Banked BlessingExp plus curBlessingExp is compared with the Exp of the current level
            // row. For example 80 + 30 against a row Exp of 100 lights the dot.
            if (GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp >= mBlessingTab.Exp)
            {
                isRed = true;
            }
        }

        if (isRed)
            AddOtherRedPoint(ETopLeftRedPointType.Type_Blessing);
        else
            DelOtherRedPoint(ETopLeftRedPointType.Type_Blessing);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 圣-传
    /// </summary>
    /// <param name="curChapter"></param>
    /// <returns>红点</returns>
    public bool CheckTheInheritRed(int curChapter)
    {
        // A missing chapter row gives false.
        Tab_TheInherit mTab = DataInstance<Tab_TheInherit>.Instance.GetDataById(curChapter);
        if (mTab != null)
        {
            HonorData mHonorData = GameManager.gameManager.PlayerDataPool.HonorData;
            int curStatus = 0;
            // 1.检测成就是否满足
            for (int i = 0; i < mTab.AchievementIDList.Count; i++)
            {
                // An achievement at status 1 returns true at once. Statuses above 1 are counted.
                // Missing or lower-status achievements add nothing, so the later all-done test
                // fails for them.
                WELTATROAchievementUnitData achv = mHonorData.GetAchvWELTATRODataById(mTab.AchievementIDList[i]);
                if (achv != null)
                {
                    if (achv.Status == 1)
                    {
                        return true;
                    }
                    else if (achv.Status >= 1)
                    {
                        curStatus++;
                    }
                }
            }

            // Only chapters with remainder 2 mod 3 (2, 5, 8, ...) get the second test. It applies
            // only when every listed achievement is past status 1.
            if (curChapter % 3 == 2)
            {
                // 2.检测被动技能是否获取
                if (curStatus == mTab.AchievementIDList.Count)
                {
                    // Chapter / 3 is integer division. Chapter 5 gives 1, so the dot shows while
                    // at most one inherit reward is recorded. When more are recorded but fewer
                    // than 5, this test gives no dot.
                    if (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count <= (curChapter /3))
                    {
                        return true;
                    }
                    else if (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count >= 5)
                    {
                        // With five or more rewards, the dot shows until the player has passive
                        // skill 409000 + MenPai. For example MenPai 2 checks skill 409002.
                        if(!GameManager.gameManager.PlayerDataPool.PassiveSkillList.Contains(409000 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }
    
    // 检查灵眼红点
    public void CheckLingGangRedPoint()
    {
        // Sets the LingGang top-left dot from m_LingGangData and refreshes the bottom menu. A
        // closed feature bit leaves the dot untouched.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (byte)EFunctionOpen.FOT_LingGang))
            return;

        if (GameManager.gameManager.PlayerDataPool.m_LingGangData.CanShowLingGangRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_LingGang);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LingGang); ;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    /// <summary>
    /// 陵渊购-补偿红点
    /// </summary>
    /// <returns>红点</returns>
    public bool CheckPurchaseAndRestitutRed()
    {
        List<WELTATROLingYuanGou> lingYuanGouList = GameManager.gameManager.PlayerDataPool.LingYuanGouData;
        DateTime nowDateTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < lingYuanGouList.Count; i++)
        {
            WELTATROLingYuanGou v = lingYuanGouList[i];
            if (v.state == 0)
            {
                Tab_PurchaseAndRestitut mTab = DataInstance<Tab_PurchaseAndRestitut>.Instance.GetDataById(v.Id);
                // buytime is multiplied by 10000 to turn milliseconds into DateTime ticks (100 ns
                // each). It is counted from DateTime's zero point, not the Unix epoch.
                DateTime buyDateTime = new DateTime(v.buytime * 10000);
                buyDateTime = buyDateTime.AddDays(mTab.RestituteTime);
                if (nowDateTime >= buyDateTime)
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// 乾坤夺宝红点
    /// </summary>
    /// <returns>红点</returns>
    public bool CheckQKZBRedPoint()
    {
        GC_QianKunDuoBao data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        if (data != null)
        {
            DateTime nowDateTime = ServerTimeHelper.GetCurDateTime();
            long endTime = data.ActEndTime;
            DateTime endDateTime = new DateTime(endTime);

            if (endDateTime > nowDateTime)
            {
                int MaxSeq = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
                if (data.DuoBaoData.RewList.Count < MaxSeq)
                {
                    return GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.Integral >= 3000;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True when any shop entry is free (CcurPrice 0) and still has purchases left. For example
    /// LimitBuyNum 2 and BuyCount 1 leaves 1, so the dot shows. Entries with no table row are
    /// skipped.
    /// </summary>
    public bool CheckTaiGuYiBaoFreeItem()
    {
        List<RelicShopData> mTaiGuYiBaoRelics = GameManager.gameManager.PlayerDataPool.TaiGuRelicData;
        for (int i = 0; i < mTaiGuYiBaoRelics.Count; i++)
        {
            RelicShopData v = mTaiGuYiBaoRelics[i];
            Tab_TaiGuRelicShopItem mShopTab = DataInstance<Tab_TaiGuRelicShopItem>.Instance.GetDataById(v.TabId);
            if (mShopTab != null && mShopTab.CcurPrice == 0)
            {
                if(mShopTab.LimitBuyNum - v.BuyCount > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    

    /// <summary>
    /// Sets the SevenStar top-left dot; a result of -1 from SevenStarData means nothing to activate
    /// or level. Unlike the sibling checks, it does not fire the bottom-menu event.
    /// </summary>
    public void CheckSevenStarRedPoint()
    {
        if (GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp() == -1)
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_SevenStar);
        }
        else
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_SevenStar);
        }
    }

    /// <summary>
    /// True when the player holds at least one of the item named by NeedItemId in base row 1. A
    /// missing row gives false.
    /// </summary>
    public bool CheckCardTreasureHunt()
    {
        Tab_CardXunBaoBase tabBase = DataInstance<Tab_CardXunBaoBase>.Instance.GetDataById(1);
        if (tabBase != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabBase.NeedItemId) > 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Three tests run in order, and the first hit returns true. First, any bond still at level 0
    /// whose card slots, skipping -1 entries, all hold a card above level 0. Second, any unclaimed
    /// activation reward whose ActivateLimitNum is met by the count of bonds above level 0. Third,
    /// a claimable rank reward.
    /// </summary>
    public bool CheckCardRankRedPoint()
    {
        CardGameData mCardData = GameManager.gameManager.PlayerDataPool.CardGameData;
        List<Tab_JiBanBase> tabList = Garrevex.DataInstance<Garrevex.Tab_JiBanBase>.Instance.ListData;
        int jibanNum = 0;
        for (int i = 0; i < tabList.Count; i++)
        {
            int jibanLevel = mCardData.GetJiBanLevel(tabList[i].ID);
            if (jibanLevel == 0)
            {
                bool isAllOwn = true;
                for (int j = 0; j < tabList[i].CardIDList.Count; j++)
                {
                    int id = tabList[i].CardIDList[j];
                    if (id != -1)
                    {
                        int cardLevel = mCardData.GetCardLevel(id);
                        if (cardLevel == 0)
                        {
                            isAllOwn = false;
                        }
                    }
                }
                if (isAllOwn)
                {
                    return true;
                }
            }
            else
            {
                // Only bonds above level 0 are counted, and the count is complete only when the
                // loop runs to the end.
                jibanNum++;
            }

        }
        //检测卡组激活有奖
        List<int> haveGetReward = GameManager.gameManager.PlayerDataPool.CardGameData.m_AlreadyGetRewardList; 
        List<Tab_CardJiBanActivateReward> rewardTab = Garrevex.DataInstance <Garrevex.Tab_CardJiBanActivateReward>.Instance.ListData;

        for (int i = 0; i < rewardTab.Count; i++)
        {
            // If the claimed list is null, every reward row is skipped, so this stage cannot light
            // the dot.
            if (haveGetReward != null && !haveGetReward.Contains(rewardTab[i].Id))
            {
                if (jibanNum >= rewardTab[i].ActivateLimitNum)
                {
                    return true;
                }
            }
        }
        DateTime nowData = ServerTimeHelper.GetCurDateTime();
        // The rank stage applies only in the half-open window from CardRankActivityEndTime up to,
        // but not including, CardRankActivityContinueTime. It also needs CardRankStatu to be 0.
        if (nowData >= GameManager.gameManager.ServerCfg.CardRankActivityEndTime && nowData < GameManager.gameManager.ServerCfg.CardRankActivityContinueTime)
        {
            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 0)
            {
                //检测翻牌子排行        
                Tab_KaiFuPaiHang mBase = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(11);
                List<Garrevex.WELTATRORankUnit> rankList = GameManager.gameManager.PlayerDataPool.GetCardRank().RankList;
                if (rankList != null)
                {
                    long playerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
                    DataInstance<Garrevex.Tab_CardRankRewardBase> mDataInst = Garrevex.DataInstance<Garrevex.Tab_CardRankRewardBase>.Instance;

                    for (int i = 0; i < rankList.Count; i++)
                    {
                        // The player's position i in the rank list, counted from 0, is passed on
                        // as the rank. Each reward row listed in TypeList of paihang row 11 is
                        // then tried.
                        if (rankList[i].Guid == playerGuid)
                        {
                            long value = rankList[i].IntParam1;
                            for (int j = 0, chapterMax = mBase.TypeList.Count; j < chapterMax; ++j)
                            {
                                Tab_CardRankRewardBase mTabReward = mDataInst.GetDataById(mBase.TypeList[j]);
                                if (mTabReward != null && GetTagStage(mTabReward, i, value))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The last digit of the reward row id picks a rank band. 0 is rank index 0 only, 1 is indices
    /// 1-4, 2 is indices 5-19, and 3 and 4 are index 20 and beyond. Case 4 compares with
    /// GoalList[1] and the others with GoalList[0]. Example: row 1002 with the player at index 7
    /// and a value at or above GoalList[0] gives true. Other last digits give false.
    /// </summary>
    public bool GetTagStage(Tab_CardRankRewardBase vTab, int MyRank, long value)
    {
        switch(vTab.ID % 10)
        {
            case 0:
                if(MyRank == 0 && value >= vTab.GoalList[0])
                {
                    return true;
                }
                break;
            case 1:
                if (MyRank >= 1 && MyRank < 5 && value >= vTab.GoalList[0])
                {
                    return true;
                }
                break;
            case 2:
                if (MyRank >= 5 && MyRank < 20 && value >= vTab.GoalList[0])
                {
                    return true;
                }
                break;
            case 3:
                if (MyRank >= 20 && value >= vTab.GoalList[0])
                {
                    return true;
                }
                break;
            case 4:
                if (MyRank >= 20 && value >= vTab.GoalList[1])
                {
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// 情侣住处
    /// </summary>
    public void CheckMarryBtnRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_Marry))
            return;

        if (GameManager.gameManager.PlayerDataPool.MarryBaseData.CanShowMarryXinWuRedPoint() ||
            GameManager.gameManager.PlayerDataPool.MarryBaseData.CanShowMarryGiftBoxRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Marry);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Marry);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    /// <summary>
    /// 战灵红点系统
    /// </summary>
    public void CheckWarPetBtnRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_WarPet))
            return;

        WarPetData mWarPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        bool isWarPetLevelUpCanShowRedPoint = mWarPetData.WarPetLevelUpTabsCanShowRedPoint();
        bool isWarPetCommonSkillCanShowRedPoint = mWarPetData.WarPetSkillTabsCanShowRedPoint();
        bool isWarPetTacticalTabCanShowRedPoint = mWarPetData.CanShowTacticalTabRedPoint();
        // The tactical level-up sub-point joins two sources: level-up or JinJie advance.
        bool isWarPetTacticalLevelUpCanShowRedPoint = mWarPetData.CanShowTacticalLevelUpRedPoint() || mWarPetData.CanShowTacticalJinJieRedPoint();
        bool isWarPetTacticalUnLockCanShowRedPoint = mWarPetData.CanShowTacticalItemUnLockRedPoint();
        bool isWarPetEquipBagCanShowRedPoint = mWarPetData.CanShowWarPetEquipBagRedPoint(false);
        bool isWarPetEquipUpgradeCanShowRedPoint = mWarPetData.CanShowWarPetEquipStrengthenRedPoint();
        bool isWarPetEquipStarUpgradeCanShowRedPoint = mWarPetData.CanShowWarPetEquipStarUpgradeRedPoint();
        if (mWarPetData.HasWarPetJingYanDan() ||        //战灵经验丹有
            mWarPetData.CanUnLockWarPet() ||            //可以解锁战灵
            mWarPetData.CanShowRedPointOfShowWarPetLearnSkill() ||      //可以显示战灵研习红点
            isWarPetLevelUpCanShowRedPoint ||           //战灵进阶红点
            isWarPetCommonSkillCanShowRedPoint ||       //战灵通用技能红点
            isWarPetTacticalTabCanShowRedPoint ||           //战术tab栏红点
            isWarPetTacticalLevelUpCanShowRedPoint ||       //战术进阶红点
            isWarPetTacticalUnLockCanShowRedPoint ||        //战术解锁按钮红点
            isWarPetEquipBagCanShowRedPoint ||   //战灵装备红点
            isWarPetEquipUpgradeCanShowRedPoint ||      //战灵装备红点
            isWarPetEquipStarUpgradeCanShowRedPoint)    //战灵装备红点
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_WarPet);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_WarPet);
        }

        if (isWarPetEquipBagCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquip);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquip);
        }

        if (isWarPetEquipUpgradeCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStrengthen);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStrengthen);
        }

        if (isWarPetEquipStarUpgradeCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStarUpgrade);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStarUpgrade);
        }

        if (isWarPetLevelUpCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetLevelUp);
        }

        if (isWarPetCommonSkillCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetSkillLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetSkillLevelUp);
        }

        if (isWarPetTacticalTabCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTactical);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTactical);
        }

        if (isWarPetTacticalLevelUpCanShowRedPoint )
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalLevelUp);
        }

        if (isWarPetTacticalUnLockCanShowRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalUnLock);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalUnLock);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    /// <summary>
    /// Pass-through to the treasure-hunt activity data; no gate is checked.
    /// </summary>
    public bool CheckActivityTreasureHunt()
    {
        return GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsRedCanShowMain();
    }

    /// <summary>
    /// True only when the Wish feature bit is set and free gold wishes remain.
    /// </summary>
    public bool CheckRedPoint_Wish()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (byte)EFunctionOpen.FOT_Wish))
            return false;


        if (GameManager.gameManager.PlayerDataPool.WishGoldFreeCount > 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 幸运红包红点
    /// </summary>
    public bool CheckAcRedBag()
    {
        return GameManager.gameManager.PlayerDataPool.AcRedBagData.IsRedCanShowMain();
    }

    /// <summary>
    /// 检测盛世繁星活动入口红点
    /// </summary>
    /// <returns>红点</returns>
    public bool CheckStarWishRedPoint()
    {
        List<WELTATROStarWishBottleData> bottleData = GameManager.gameManager.PlayerDataPool.StarWishBottlesData;
        //世界等级
        int worldLevel = GameManager.gameManager.ServerCfg.StarWishWorldLevel;
        //组ID
        int starWishGroup = GameManager.gameManager.ServerCfg.StarWishGroup;
        for (int i = 0; i < bottleData.Count; ++i)
        {
            if (bottleData[i].StarWishBottleRate < 100)
            {
                continue;
            }
            List<Tab_StarWishItem> mList = DataInstance<Tab_StarWishItem>.Instance.ListData;
            for (int j = 0; j < mList.Count; j++)
            {

                // A row matches only if its RewardType equals the bottle id and the world level
                // lies in WorldMin..WorldMax (both inclusive). Its paramSec must also equal the
                // configured group.
                if (mList[j].RewardType != bottleData[i].StarWishBottleId)
                {
                    continue;
                }
                if (worldLevel < mList[j].WorldMin || worldLevel > mList[j].WorldMax)
                {
                    continue;
                }
                if (mList[j].paramSec != starWishGroup)
                {
                    continue;
                }
                int mRecordByBit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)mList[j].MDId);
                // The row's mission word holds the used count. For example CountLimit 3 with 3
                // used leaves 0, so the row is skipped; 2 used leaves 1, so true.
                if (mList[j].CountLimit - mRecordByBit <= 0)
                {
                    continue;
                }
                else
                {
                    return true;
                }
            }
        }

        int cointCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
        if (!IsStarWishEnd() && cointCount > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 繁星是否已经结束
    /// </summary>
    /// <returns>结果</returns>
    private bool IsStarWishEnd()
    {
        bool res = true;
        DateTime endTime = GameManager.gameManager.ServerCfg.StarWishEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (endTime > curTime)
        {
            res = false;
        }
        return res;
    }

    /// <summary>
    /// 冲鸭小鬼-检查每日冲鸭任务是否有红点
    /// </summary>
    /// <returns></returns>
    public bool CheckChickenLittleDailyMissionRedPoint()
    {
        WELTATROChickenFightReward data = GameManager.gameManager.PlayerDataPool.ChickenLittleMissionData;
        if (null == data)
        {
            return false;
        }
        int pCount = data.ChickenProgress.Count;
        for (int i = 0; i < pCount; i++)
        {
            Tab_ActivityChickenMission tab = DataInstance<Tab_ActivityChickenMission>.Instance.GetDataById(data.ChickenTaskId[i]);
            if (null != tab)
            {
                if (data.ChickenRewardState[i] != 1 && data.ChickenProgress[i] >= tab.limitTimes)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 冲鸭小鬼-检查神秘礼包是否有红点
    /// </summary>
    /// <returns></returns>
    public bool CheckChickenLittleMysteriousGiftRedPoint()
    {
        WELTATROChickenMysteryGift iData = GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData;
        if (null == iData)
        {
            return false;
        }
        int myScore = iData.MysteryGiftPoint;
        List<int> myList = iData.MysteryGiftRewardStatus;

        if (null != DataInstance<Tab_ActivityChickenBase>.Instance.GetDataById(1))
        {
            List<Tab_ActivityChickenGift> tabList = DataInstance<Tab_ActivityChickenGift>.Instance.ListData;
            List<Tab_ActivityChickenGift> curTabList = MyListPool<Tab_ActivityChickenGift>.Get();

            int pServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
            for (int i = 0; i < tabList.Count; i++)
            {
                // At server level 250 or more, only rows with ID % 1000 == 250 are kept, such as
                // 3250. Below 250, only rows ending in 000 are kept, such as 3000. Table order is
                // preserved.
                if(pServerLevel >= 250)
                {
                    if (tabList[i].ID % 1000 == 250)
                    {
                        curTabList.Add(tabList[i]);
                    }
                } 
                else
                {
                    if (tabList[i].ID % 1000 == 0)
                    {
                        curTabList.Add(tabList[i]);
                    }
                }
            }

            bool isCanGet = false;
            if (curTabList.Count > 0)
            {
                for (int i = 0; i < curTabList.Count; i++)
                {
                    if (myScore >= curTabList[i].Score)
                    {
                        // Status is read by position in the filtered list, so
                        // MysteryGiftRewardStatus must list the same rows in the same order and be
                        // at least as long.
                        if (myList[i] == 0)
                        {
                            isCanGet = true;
                            break;
                        }
                    }
                }
            }
            // The pooled list is recycled on this path, and no earlier return exists once it has
            // been taken.
            MyListPool<Tab_ActivityChickenGift>.Recycle(curTabList);
            return isCanGet;
        }
        return false;
    }

    /// <summary>
    /// 贺卡红点总条件接口
    /// </summary>
    /// <returns>红点</returns>
    public bool CheckGreetingCardRedPoint()
    {
        bool pCardPanelRed = CardsPanelRedPoint();
        bool pCardRed = CheckCardsRedPoint();
        bool pRewardRed = CardGiftRedPoint();

        return (pCardPanelRed || pCardRed || pRewardRed);
    }

    /// <summary>
    /// 贺卡界面红点
    /// </summary>
    /// <returns>是否红点</returns>
    private bool CardsPanelRedPoint()
    {
        int cardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GreetingCardCount);
        if (cardCount > 0)
            return true;

        int totalSendentCard = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailySendGreetingCardCount);
        if (totalSendentCard >= 3 && !GameManager.gameManager.MissionManager.Missions.
            GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_2))
        {
            return true;
        }

        if (totalSendentCard >= 5 && !GameManager.gameManager.MissionManager.Missions.
            GetMissionFlagById(EMissionFlagId.EMF_GetGreetingCardReward_3))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 检测贺卡是否显示红点
    /// </summary>
    /// <returns>是否红点</returns>
    private bool CheckCardsRedPoint()
    {
        List<WELTATROGreetingCard> cardList = GameManager.gameManager.PlayerDataPool.GreetingCardList;
        if (cardList == null || cardList.Count == 0)
            return false;

        for (int i = 0; i < cardList.Count; i++)
        {
            if (!cardList[i].IsOpened)
                return true;
        }

        return false;
    }

    /// <summary>
    /// 贺卡界面领取红点
    /// </summary>
    /// <returns>是否红点</returns>
    private bool CardGiftRedPoint()
    {
        //0 代表任务未结束
        return !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_CompleteGreetingCardMissionFlag);
    }
}
