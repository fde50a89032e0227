/*
 * Works out whether the client's notification badges ("red points") should show for guild, wing,
 * gear, investment, VIP, month card, Monday draw and recharge features. It reads the shared
 * `GameManager.gameManager` player data pool, per-player mission data integers and static config
 * tables. Most void `Check*` methods set or clear a badge through
 * `AddOtherRedPoint`/`DelOtherRedPoint` and then fire `Event_UpdateBottomMenuRedPoint`; the bool
 * methods only return a verdict for callers to apply. Many mission data values pack several fields
 * into one int, either as a day stamp times 100 (or 1000) plus a count, or as a bit mask where bit
 * i marks item i as claimed. A few investment checks also flip a `PlayerDataPool` open flag and
 * fire `Event_CheckChongZhoRedPoint` the first time they see a given type.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;


public partial class UpAndRedPointManager
{
    /// <summary>
    /// Gathers one flag from every guild source and applies it once at the end. The sources are
    /// only consulted when `GuildId` is 1 or more, so a player without a guild always ends with the
    /// guild badge removed.
    /// </summary>
    public void CheckGuild()
    {
        #region 行会红点个数于审批行会数相关
        bool redpoint = false;
        if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
        {
            var helptimelist = GameManager.gameManager.MissionManager.Missions
                .GetMissionDataById(EMissionDataId.EMD_FreeOCTime);
            // The stored value is lit as stale whenever `CheckRefreshTime` with the daily-at-five
            // rule returns something different from it.
            int tmp1 = TimeCheckHelp.CheckRefreshTime(helptimelist, ERefreshType.DailyAtFive);
            if (helptimelist != tmp1)
            {
                redpoint = true;
            }

            if (GuildInfoPanel.GuildUpgradeRedPoint())
            {
                redpoint = true;
            }
            if (GuildLuckyPacketUI.CheckGuildLuckyPacketAlert() || GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert())
            {
                redpoint = true;
            }
            if (GuildBlessPanel.CheckGuildBlessAlert())
            {
                redpoint = true;
            }
            if (GuildFormationUpgradeUI.CheckGuildFormationAlert())
            {
                redpoint = true;
            }
            if (GuildBossUI.CheckGuildDonationAlert())
            {
                redpoint = true;
            }
            #region 申请界面，红点判断
            // Only members whose `GuildPosition` is below 3 get the member application alert;
            // higher positions never see this source.
            if (GameManager.Instance.PlayerDataPool.GuildPosition < 3)
            {
                if (GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert)
                {
                    redpoint = true;
                }
            }
            #endregion
        }
        // Because one flag drives both branches, the badge is also deleted when every source is
        // false, so callers need not clear it first.
        if (redpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Guild);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Guild);
        }
        #endregion

        // Fired on every call, even when the guild badge did not change, so the bottom menu always
        // re-reads the badge state.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    
    ///检测战阵红点
    public void CheckZhanZhen()
    {
        // Uses the up-and-red-point channel rather than the top-left one, and fires no bottom menu
        // event.
        if (GuildFormationUpgradeUI.CheckGuildFormationAlert())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShiLiZhanZhen);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShiLiZhanZhen);
        }
    }


    /// <summary>
    /// 检测仙翼疗开启
    /// </summary>
    public void CheckWing()
    {
        //仙翼
        if (GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_Wing) == false)
            return;

        // All three hints are read before `CheckWingLevelUp` runs. When the wing function is
        // closed, the early return above leaves the existing wing badge and the level-up check
        // untouched.
        var wingRedpoint = GameManager.gameManager.PlayerDataPool.m_wingData.CheckUnLockWingBtnHint();
        var WingBreakRedpoint = GameManager.gameManager.PlayerDataPool.m_wingData.CheckWingBreakBtnHint();
        var SoulStoneRedpoint = GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint();

        CheckWingLevelUp();

        // Any one of unlockable wing, wing break or soul stone hints lights the single wing badge.
        if (wingRedpoint || WingBreakRedpoint || SoulStoneRedpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Wing);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Wing);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Only ever adds the equip badge; clearing it is left to other code.
    /// </summary>
    public void UpdateEquipRedPoint()
    {
        AddOtherRedPoint(ETopLeftRedPointType.Type_Equip);
    }

    /// <summary>
    /// Returns true on the first equipped item whose next strengthen step is affordable. Each
    /// item's slot index comes from its GUID, and only indexes in [0, EEC_Max) are checked.
    /// </summary>
    public bool IsStrengthenRedPoint()
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_EquipStrengthenMaster))
            return false;

        var array = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < array.Count; ++i)
        {
            var componentIndex =
                GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(array[i].ItemGuid);
            if (componentIndex > -1 && componentIndex < (int)EEquipComponent.EEC_Max)
            {
                // The row id is slot index times 1000 plus that slot's current strengthen level,
                // for example slot 2 at level 15 reads row 2015.
                Tab_EquipSlotStrengthen config = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(componentIndex * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[componentIndex]);
                if (config != null)
                {
                    // Items with quality below 5 are compared against `LowEquipNeedLevel`, all
                    // others against `HighEquipNeedLevel`, both tested against the item's
                    // `JieLvl`.
                    if (array[i].GetCommonItemTab.Quality < 5)
                    {
                        if (config.LowEquipNeedLevel <= array[i].GetEquipAttrTab.JieLvl)
                        {
                            long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(config.MoneyType);
                            // Money must clear both the row's `MoneyNum` and a level-scaled floor
                            // of max(1,000,000, (level − 50) × 20,000). At level 120 the floor is
                            // 1,400,000. At level 80 the product is 600,000, so the 1,000,000
                            // minimum applies; below level 50 the product is negative and the
                            // minimum always wins.
                            if (money >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000) && money >= config.MoneyNum)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (config.HighEquipNeedLevel <= array[i].GetEquipAttrTab.JieLvl)
                        {
                            long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(config.MoneyType);
                            if (money >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000) && money >= config.MoneyNum)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans equipped items in slots 0–9 and returns true as soon as any slot offers a recast. The
    /// data id for a slot is `componentIndex` + 788, and the function row is `componentIndex` + 71.
    /// </summary>
    public bool IsXiLianRedPoint()
    {
        if (!GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_EquipXiLian))
            return false;
        List<CItem> list = GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items;
        for (int i = 0; i < list.Count; i++)
        {
            int componentIndex = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
            // A negative component index means the item maps to no slot and is skipped.
            if (componentIndex >= 0 && componentIndex < 10)
            {
                int num = 0;
                int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(componentIndex + 788));
                // Counts how many of the low four bits are set, giving 0–4. That count is the
                // `Tab_EquipRecast` row id, so the required item depends on how many bits are
                // already set for the slot.
                for (int p = 0; p < 4; p++)
                {
                    if (missionDataById.GetBitFlag(p))
                    {
                        num++;
                    }
                }
                Tab_EquipRecast tab_EquipRecast = DataInstance<Tab_EquipRecast>.Instance.GetDataById(num);
                Tab_FunctionBase tab_FunctionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(componentIndex + 71);
                if (tab_FunctionBase != null)
                {
                    // `bitFlag` is this slot's bit in the all-slots mask; an unset bit with the
                    // unlock level reached lights the badge.
                    bool level = tab_FunctionBase.UnlockParam <= GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
                    bool bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianAll).GetBitFlag(componentIndex);
                    if (tab_EquipRecast != null)
                    {
                        // Any of three reasons returns true: enough of the required item is in the
                        // backpack, the count part of `EMD_EquipXiLianTime` is positive, or the
                        // slot bit is clear while the level is met.
                        if (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(tab_EquipRecast.MustItemId) >= tab_EquipRecast.MustItemNum
                            || GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianTime) % 100 > 0
                            || (!bitFlag && level))
                        {
                            return true;
                        }
                        // The value packs a day stamp times 100 plus a count, for example 1234502
                        // splits into stamp 12345 and count 2. Reaching here means the count part
                        // was not positive, so this path returns true only when the stamp is stale
                        // and the count is treated as a fresh 3.
                        int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianTime);
                        int iCurSeconds = TimeCheckHelp.CheckRefreshTime(missionDataById2 / 100, ERefreshType.DailyAtFive);
                        int num2;
                        if (missionDataById2 / 100 != iCurSeconds)
                        {
                            num2 = 3;
                        }
                        else
                        {
                            num2 = missionDataById2 % 100;
                        }
                        if (num2 > 0)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }


    #region 圣械红点判定
    /// <summary>
    /// True if any item listed by any `Tab_GodWeaponBase` row is held 10 or more times in the
    /// backpack. A null table gives false, and the loops run to the end without stopping at the
    /// first hit.
    /// </summary>
    public bool UpdateGodEngineryRedPoint()
    {
        bool redpoint = false;
        var GodWeaponBaseTabs = DataInstance<Tab_GodWeaponBase>.Instance.ListData;
        if (GodWeaponBaseTabs != null)
        {
            for (int i = 0; i < GodWeaponBaseTabs.Count; ++i)
            {
                var GodWeaponBaseTab = GodWeaponBaseTabs[i];
                for (int j = 0; j < GodWeaponBaseTab.ItemIDList.Count; j++)
                {
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GodWeaponBaseTab.ItemIDList[j]) >= 10)
                    {
                        redpoint = true;
                    }
                }
            }
        }
        return redpoint;
    }
    #endregion

    #region VIP
    /// <summary>
    /// VIP奖励的红点
    /// </summary>
    /// <returns></returns>
    public bool CheckVipGiftRedPoint()
    {
        // A VIP level of 0 or below never shows the gift badge.
        int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        if (vipLvl <= 0)
        {
            return false;
        }

        // Gets the current daily stamp by passing 0; the record's day part is compared against it.
        int oldTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);

        var countRecord = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGift);
        // The record packs the claim day times 100 plus the VIP level claimed at. With a record of
        // 1234505, a current stamp of 12345 and VIP 5, there is no badge. Rising to VIP 6 the same
        // day lights it again because 5 < 6.
        int sendDay = countRecord / 100;
        int levelTag = countRecord % 100;
        bool redpoint = vipLvl > 0;
        if (sendDay >= oldTime && levelTag >= vipLvl)
        {
            redpoint = false;
        }
        return redpoint;
    }

    /// <summary>
    /// Needs VIP 4 or higher. With an investment bought, the badge shows when the bit for the
    /// current day index (0–6) is clear in `InvestTags`; a day index outside 0–6 never matches.
    /// </summary>
    public bool CheckVipInvcestRedPoint()
    {
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
        {
            return false;
        }
        var pVipInvestData = GameManager.gameManager.PlayerDataPool.VIPInvestData;
        bool isShowRedPoint = false;
        if (pVipInvestData.IsHaveVIPInvest())
        {
            int investTag = pVipInvestData.InvestTags;
            int iCurDayTags = pVipInvestData.GetDayTags();
            for (int i = 0; i < 7; i++)
            {
                if (!BitOperator.GetBitFlag(investTag, i) && i == iCurDayTags)
                {
                    isShowRedPoint = true;
                }
            }
        }
        else if (!GameManager.FirstVipInvestRedPoint)
        {
            //当没买投资时，显示红点
            isShowRedPoint = true;
        }
        return isShowRedPoint;
    }
    #endregion
    #region RP投资
    /// <summary>
    /// Same day-bit test as the VIP investment, but with no VIP gate and no badge before purchase.
    /// </summary>
    public bool CheckRealPayInvcestRedPoint()
    {
        var pRealPayInvestData = GameManager.gameManager.PlayerDataPool.RealPayInvestData;
        bool isShowRedPoint = false;
        if (pRealPayInvestData.IsHaveRealPayInvest())
        {
            int investTag = pRealPayInvestData.InvestTags;
            int iCurDayTags = pRealPayInvestData.GetDayTags();
            for (int i = 0; i < 7; i++)
            {
                if (!BitOperator.GetBitFlag(investTag, i) && i == iCurDayTags)
                {
                    isShowRedPoint = true;
                }
            }
        }
        return isShowRedPoint;
    }
    #endregion
    #region 月卡红点
    /// <summary>
    /// The start date is stored as yyMMdd with a two-digit year, so 240315 reads as 2024-03-15. A
    /// month outside 1–12 leaves `startTime` at 0001-01-01, which makes the elapsed days far above
    /// 30.
    /// </summary>
    public bool CheckYueKaRedPoint()
    {
        int year = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        int today = nowTime.Year % 100 * 10000 + nowTime.Month * 100 + nowTime.Day;
        int daysInMonth = DateTime.DaysInMonth(today / 10000 + 2000, today / 100 % 100);
        DateTime startTime = new DateTime(1, 1, 1);
        int yearNum = year / 10000 + 2000;
        int monthNum = year / 100 % 100;
        if (monthNum <= 12 && monthNum >= 1 && yearNum >= 1 && yearNum <= 9999)
        {
            startTime = new DateTime(year / 10000 + 2000, year / 100 % 100, year % 100);
        }
        List<Garrevex.Tab_YueKa> tabDatas = DataInstance<Garrevex.Tab_YueKa>.Instance.ListData;
        for (int i = 0; i < tabDatas.Count; i++)
        {
            Tab_YueKa tabData = tabDatas[i];
            if (tabData == null)
            {
                continue;
            }

            // Elapsed days are truncated whole days from the start date's midnight to now, so 2.9
            // days counts as 2. Past 30 days, the first non-null row decides the result and no
            // per-day rows are checked.
            if ((int)(nowTime - startTime).TotalDays > 30)
            {
                bool isAllOpenFirst = true;
                for (int j = 1; j <= 3; j++)
                {
                    // Shift binds tighter than &, so this tests bit j (1, 2 and 3) of
                    // `EMD_OpenFirstPunch`; all three must be set, and total recharge must be
                    // non-zero, before the stored `IsYueKaRedPoint` flag is returned.
                    if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & 1 << j) == 0)
                    {
                        isAllOpenFirst = false;
                        break;
                    }

                }

                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0 || !isAllOpenFirst)
                {
                    return false;
                }
                else
                {
                    return GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint;
                }

            }

            // Within 30 days, only rows whose `YueKaStage` bit is still clear can light the badge.
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tabData.ID) == false)
            {
                if ((int)(nowTime - startTime).TotalDays >= tabData.ID - 1)
                {
                    if ((int)(nowTime - startTime).TotalDays <= 30)
                    {
                        // Row 0 lights as soon as it is unclaimed. Row n lights only on elapsed
                        // day n − 1 exactly: 3 days after start, an unclaimed row 4 shows, while
                        // row 5 does not because 3 < 4.
                        if (tabData.ID == 0 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tabData.ID) == false)
                        {
                            return true;
                        }
                        else if (tabData.ID != 0 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tabData.ID) == false)
                        {
                            if ((int)(nowTime - startTime).TotalDays == tabData.ID - 1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }
    #endregion

    #region 元宝加强投资
    /// <summary>
    /// Unknown plus-investment types give false. Seeing type 13 for the first time sets
    /// `IsOpenYuanBaoTouZiPlus` and fires the recharge badge event, so this query has a one-time
    /// side effect.
    /// </summary>
    public bool CheckYuanBaoPlusInvestRedPoint()
    {
        int investType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);//投资类型
        if (DataInstance<Garrevex.Tab_SYHYuanBaoInvestType>.Instance.GetDataById(investType) == null)
            return false;

        if (investType == 13 && !GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus)
        {
            GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus = true;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        }

        var tabdatas = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < tabdatas.Count; ++i)
        {
            // Invest rows encode type times 100 plus a day index. Row 1305 belongs to type 13, day
            // 5, and lights the badge when the level limit is met and bit 5 of the plus record is
            // clear.
            if (tabdatas[i].ID / 100 == investType)
            {
                int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                int nDay = tabdatas[i].ID % 100;
                if (level >= tabdatas[i].LevelLimit && GetYuanBaoPlusInvest(nDay))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True while bit `Index` of `EMD_YuanBaoInvestPlusRecord` is clear. C# masks the shift count
    /// to its low 5 bits, so index 32 tests bit 0.
    /// </summary>
    public bool GetYuanBaoPlusInvest(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 元宝投资
    public bool CheckYuanBaoInvestRedPoint()
    {

        int investType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);//投资类型
        // The open flag is set for type 3 before the type is validated against
        // `Tab_SYHYuanBaoInvestType`, the reverse of the plus variant's order.
        if (investType == 3 && !GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi)
        {
            GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi = true;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        }

        if (DataInstance<Garrevex.Tab_SYHYuanBaoInvestType>.Instance.GetDataById(investType) == null)
            return false;

        var tabdatas = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < tabdatas.Count; ++i)
        {
            // The level limit is checked together with the type here, then the day bit is tested
            // in `EMD_YuanBaoInvestRecord` through `GetYuanBaoInvest`.
            if (tabdatas[i].ID / 100 == investType && GameManager.gameManager.PlayerDataPool.AttrData.Level >= tabdatas[i].LevelLimit)
            {

                int nDay = tabdatas[i].ID % 100;
                if (GetYuanBaoInvest(nDay))
                    return true;
            }
        }
        return false;
    }
    #endregion

    #region BOSS投资
    /// <summary>
    /// Only investment type 1 can light the badge, and the first sighting sets `IsOpenBOSSTouZi`
    /// and fires the recharge badge event. By the later `1 == nType` test the type is already known
    /// to be 1.
    /// </summary>
    public bool CheckBOSSInvestRedPoint()
    {
        int nType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestType);//投资类型
        if (nType == 1)
        {
            if (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi)
            {
                GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi = true;
                CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
            }
        }
        else
        {
            return false;
        }

        //先检测目标是否完成
        if (1 == nType)   
        {
            HonorData honorData = GameManager.gameManager.PlayerDataPool.HonorData;
            for (int i = 0; i < honorData.AchievementData.Count; ++i)
            {
                var data = honorData.AchievementData[i];
                // An achievement counts only when a `Tab_BossInvest` row exists under its id and
                // that row's `AchievementBaseId` equals the same id. The reward bit tested is the
                // boss row's ID, once progress reaches the achievement's `GoalNum`.
                Tab_BossInvest tabBoss = DataInstance<Tab_BossInvest>.Instance.GetDataById(data.Id);
                if (tabBoss == null)
                    continue;

                if (data.Id == tabBoss.AchievementBaseId)
                {
                    var tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(data.Id);
                    if (tab != null)
                    {
                        if (data.Progress >= tab.GoalNum)
                        {
                            if (GetBOSSInvest(tabBoss.ID))
                                return true;
                        }
                    }
                }
            }
        }

        return false;
    }
    #endregion


    #region 投资相关检测

    /*BOSS*/
    public bool GetBOSSInvest(int Index)
    {
        // True while bit `Index` of `EMD_BOSSInvestRecord` is clear, meaning that boss reward is
        // unclaimed.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Open only when the level reaches the `Param` of client config row 2600, the base investment
    /// type is 3, and `IsCanYuanBaoInvestPlus` allows it; a missing config row keeps it closed.
    /// </summary>
    public bool IsYuanBaoInvestPlusOpen()
    {
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        var tabdatas = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2600);
        if (tabdatas == null) return false;

        if (level < tabdatas.Param)
            return false;

        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType) != 3)
            return false;

        if (!IsCanYuanBaoInvestPlus())
            return false;

        return true;
    }

    /// <summary>
    /// An unknown plus type or any type other than 13 returns true. For type 13 it is true while at
    /// least one day bit is unclaimed, and false once all are claimed.
    /// </summary>
    public bool IsCanYuanBaoInvestPlus()
    {
        int investType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusCostType);//投资类型
        if (DataInstance<Garrevex.Tab_SYHYuanBaoInvestType>.Instance.GetDataById(investType) == null)
            return true;

        if (investType == 13)
        {
            var tabdatas = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
            for (int i = 0; i < tabdatas.Count; ++i)
            {
                if (tabdatas[i].ID / 100 == investType)
                {
                    int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                    int nDay = tabdatas[i].ID % 100;
                    if (GetYuanBaoInvestPlus(nDay))
                        return true;
                }
            }
        }
        else
            return true;
        return false;
    }
    /// <summary>
    /// Performs the same bit test on `EMD_YuanBaoInvestPlusRecord` as `GetYuanBaoPlusInvest`.
    /// </summary>
    public bool GetYuanBaoInvestPlus(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestPlusRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }
    /*元宝*/
    public bool IsYuanBaoInvestOpen()
    {
        // Below level 100 the entry is closed. From 100 to 350 it is open unconditionally. Above
        // 350 it stays open only while `CheckYuanBaoInvestRedPoint` finds a claimable day, so at
        // level 400 with every day claimed it closes. The call can also flip `IsOpenYuanBaoTouZi`.
        int iLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (iLevel < 100)
        {
            return false;
        }
        bool IsHavenRechage = CheckYuanBaoInvestRedPoint();
        if (iLevel > 350 && !IsHavenRechage)
            return false;
        else
            return true;
    }

    public bool IsBOSSInvestOpen()
    {
        // From level 50 the entry is open only while `CheckBOSSInvestRedPoint` finds a claimable
        // reward, so it disappears once all are claimed, and the call may set `IsOpenBOSSTouZi`.
        int iLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (iLevel < 50) //50级开启（50）
        {
            return false;
        }
        if (!CheckBOSSInvestRedPoint())
            return false;
        else
            return true;
    }

    public bool GetYuanBaoInvest(int Index)
    {
        // True while bit `Index` of `EMD_YuanBaoInvestRecord` is clear.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    #endregion

    /// <summary>
    /// 检测聚魂开启
    /// </summary>
    public void CheckJuHun()
    {
        //聚魂
        if (GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_JuHun) == false)
            return;
        // When the function-open bit is off, the early return leaves the existing badge as it was.
        var juHunRedpoint = GameManager.gameManager.PlayerDataPool.m_JuHunData.CanShowRedPoint();

        if (juHunRedpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_JuHun);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_JuHun);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 检测历练祈福开启
    /// </summary>
    public void CheckExpblessing()
    {
        //修炼祈福
        if (GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint())
        {
            // Has no function-open gate; the pool's own check alone decides.
            AddOtherRedPoint(ETopLeftRedPointType.Type_Expblessing);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Expblessing);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 检测衣橱开启
    /// </summary>
    public void CheckAvatar()
    {
        if (GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_Avatar) == false)
            return;
        // Decompose and fitting hints share one badge, while new-avatar hints drive a separate
        // badge, and each is added or deleted independently.
        var avatarRedpoint = GameManager.gameManager.PlayerDataPool.m_AvatarData.CanShowDecomposeRedPoint() ||
                             GameManager.gameManager.PlayerDataPool.m_AvatarData.CheckFittingRedPoint();
        var avatarNewRedpoint = GameManager.gameManager.PlayerDataPool.m_AvatarData.CanShowNewAvatarRedPoint();

        if (avatarRedpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Avatar);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Avatar);
        }
        if (avatarNewRedpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Avatar_New);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Avatar_New);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 检测兽魂疗开启
    /// </summary>
    public void CheckShenShou()
    {
        //兽魂
        if (GameManager.gameManager.PlayerDataPool.m_FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_ShenShou) == false)
            return;
        var ShenShouRedpoint = GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowRedPoint();

        // These two checks run on every call past the open gate, before the beast badge is set,
        // and do not affect `ShenShouRedpoint`.
        CheckZhanShouZhuZhan();
        CheckZhanShouQiangHua();

        if (ShenShouRedpoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_ShenShou);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_ShenShou);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 检测世界BOSS开启
    /// </summary>
    public bool CheckWorldBoss()
    {
        // Returns a verdict only and changes no badge.
        if (!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_WorldBoss))
            return false;

        //世界BOSS
        return GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint() ||
               GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint()
            ;
    }
    
    #region 周一好礼
    public bool CheckMondayLuckDraw()
    {
        if (!GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_MondayLuckDraw))
            return false;
        // During the activity window, any remaining ticket is enough. Otherwise the first three
        // mission rows are checked for a claimable stage, which assumes the table holds at least
        // three rows.
        if (IsMLDOpenTime() && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount) > 0)
            return true;
        var tabArray = DataInstance<Tab_MondayLuckDrawMissions>.Instance.ListData;
        for (int i = 0; i < 3; ++i)
        {
            var curTab = tabArray[i];
            if (curTab != null && GetStage(curTab) == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 周一好礼活动是否开启
    /// </summary>
    /// <returns></returns>
    private bool IsMLDOpenTime()
    {
        DateTime now = ServerTimeHelper.GetCurDateTime();
        DateTime openTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime nextDayOpenTime = openTime.AddDays(1);
        // Weekdays are numbered Monday 1 through Sunday 7.
        int weekOfDay = now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek;
        int nowHour = now.Hour;

        int openTime_weekday = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5802).Param;
        int openTime_hour = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5800).Param;
        int closeTime_weekday = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5803).Param;
        int closeTime_hour = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5801).Param;

        // Handles windows that wrap past Sunday. With open on Saturday (6) and close on Monday
        // (1), close becomes 8, Sunday stays 7 and Monday becomes 8, so the range tests below stay
        // linear.
        if (closeTime_weekday < openTime_weekday)
        {
            weekOfDay = weekOfDay < openTime_weekday ? weekOfDay + 7 : weekOfDay;
            closeTime_weekday = closeTime_weekday + 7;
        }

        // Open from 05:00 on the server's first day, from the open hour on the open weekday,
        // before the close hour on the close weekday, and on all days strictly between. With open
        // Monday at hour 5 and close Tuesday at hour 5, the window runs Monday 05:00 to Tuesday
        // 04:59.
        if ((now < nextDayOpenTime && (nowHour >= 5 && nowHour < 24)) || //开服第一天5点-24点
            (weekOfDay == openTime_weekday && nowHour >= openTime_hour) ||  //开始时间
            (weekOfDay == closeTime_weekday && nowHour < closeTime_hour) || //结束时间
            (weekOfDay > openTime_weekday && weekOfDay < closeTime_weekday) //中间时间段
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns 0 when the row's claim record (mission data id 1791 + row ID) is positive, 1 when
    /// claimable, 2 when the goal is unmet, and -1 for row IDs other than 0–2.
    /// </summary>
    public int GetStage(Tab_MondayLuckDrawMissions vCurTab)
    {
        int stage = -1;//stage为1时为可领取
        var md = 1791 + vCurTab.ID;
        switch (vCurTab.ID)
        {
            case 0:
                var dailyVitatly = GetActivityVitatly();
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)md) > 0)
                    stage = 0;
                else if (dailyVitatly >= vCurTab.TypeParam)
                    stage = 1;
                else
                    stage = 2;
                break;
            case 1:
                var rechargeMoney = GetDailyRechargeMoney();
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)md) > 0)
                    stage = 0;
                else if (rechargeMoney > vCurTab.TypeParam)
                    stage = 1;
                else
                    stage = 2;
                break;
            case 2:
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)md) > 0)
                    stage = 0;
                else
                    stage = 1;
                break;
            default:
                break;
        }
        return stage;
    }

    //当日活跃度
    private int GetActivityVitatly()
    {
        int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
        ServerTimeHelper.GetCurDateTime();
        // The value packs stamp times 1000 plus the day's activity, so 12345060 gives stamp 12345
        // and activity 60. A stale non-zero stamp yields 0, and a zero stamp returns the raw
        // value's remainder.
        int nLastTime = nData / 1000;
        int today = TimeCheckHelp.CheckRefreshTime(nLastTime, ERefreshType.DailyAtFive);
        if (today != nLastTime && nLastTime != 0)
            return 0;
        return nData % 1000;
    }

    //当日充值钻石数
    private int GetDailyRechargeMoney()
    {
        int lastRechargeDateTag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastRechargeDate);
        int today = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        // Recharge recorded under any day tag other than the current daily stamp counts as 0.
        if (lastRechargeDateTag != today)
            return 0;
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeMoney);
    }
    #endregion

    /// <summary>
    /// 战力等级入口任务列表
    /// </summary>
    /// <returns></returns>
    public List<int> GetLevelMissionList()
    {
        // The list comes from `MyListPool` and is handed to the caller. Entries 50–53 are appended
        // in fixed order, each only when its activity or wish check passes, so the list may be
        // empty.
        List<int> missionList = MyListPool<int>.Get();

        //fight_magic（任务奖励）
        if (ActivityUtils.IsCanJoinActivity(EActivityType.AT_TaskReward))
        {
            missionList.Add(50);
        }

        //fight_limited_gift(限时礼包)
        if (ActivityUtils.IsCanJoinActivity(EActivityType.AT_LimitedGift))
        {
            missionList.Add(51);
        }

        //fight_gift(许愿直购)
        if (CheckRedPoint_Wish())
        {
            missionList.Add(52);
        }

        //fight_hottitle(热门头像)
        if (ActivityUtils.IsCanJoinActivity(EActivityType.AT_HotHead))
        {
            missionList.Add(53);
        }
        return missionList;
    }

    /// <summary>
    /// 各等级道具礼包入口任务列表
    /// </summary>
    /// <returns></returns>
    public List<int> GetItemMissionList()
    {
        // Entry 55 depends on the politics function-open bit, while 56 and 57 are always added, so
        // the list is never empty.
        List<int> missionList = MyListPool<int>.Get();
        //polit_mall(政务商店)
        if (GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionOpen.EFO_Politics))
        {
            missionList.Add(55);
        }
        //reacharge_activity(充值活动)
        missionList.Add(56);

        //new_recharge_activity(新.充值活动)
        missionList.Add(57);
        return missionList;
    }

    #region 充值档位礼包
    /// <summary>
    /// 档位礼包红点
    /// </summary>
    /// <returns></returns>
    public bool CheckRechargeGiftRedPoint()
    {
        // True for the first non-null tier whose `Glod` threshold is reached by total recharge
        // while its `Id` bit in `EMD_RechargeReward` is still clear.
        var sheetList = DataInstance<Tab_RechargeGift>.Instance.ListData;
        for (int i = 0; i < sheetList.Count; ++i)
        {
            var tabData = sheetList[i];
            if (tabData != null
                && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) >= tabData.Glod
                && !GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward).GetBitFlag(tabData.Id))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 新.充值活动
    public bool CheckActivityReCharge()
    {
        var tbServer = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // The window is half-open, so the start instant counts and the end instant does not; the
        // `EMD_ActivityOne` value must also equal exactly 1.
        if (now >= tbServer.ActivityRechargeStart && now < tbServer.ActivityRechargeEnd
            && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityOne) == 1)
        {
            return true;
        }
        return false;
    }
    #endregion


    #region 仙域全民活动
    public bool CheckActivityAllPeople()
    {
        var tbServer = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Within the window, any reward row whose bit in `EMD_ActivityThree` is clear and whose
        // `ScoreLimit` the current score reaches lights the badge.
        if (now >= tbServer.ActivityAllPeopleStart && now < tbServer.ActivityAllPeopleEnd)
        {
            var array = DataInstance<Tab_SYHXianYuQmlh>.Instance.ListData;
            int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityThreeScore);
            for (int i = 0; i < array.Count; ++i)
            {
                var tabData = array[i];
                if (GetTreasureRecord(tabData.ID) && count >= tabData.ScoreLimit)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True while bit `Index` of `EMD_ActivityThree` is clear.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityThree) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 一元充值活动
    public bool CheckOneRechargeRedPoint()
    {
        // Walks every mission data id from the begin id inclusive to the end id exclusive by its
        // integer value, so the ids in between must be contiguous; a positive remainder mod 100 in
        // any of them lights the badge.
        for (int i = (int)EMissionDataId.EMD_OneRechargeBeginTime; i < (int)EMissionDataId.EMD_OneRechargeEndTime; i++)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) % 100 > 0)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 消费活动
    public bool CheckOneConsumeRedPoint()
    {
        // Config row 102 supplies `RewardMD`, the mission data id whose stored value selects the
        // `Tab_SYHRechargeAndConsumeReward` row. A missing base row is logged, and either missing
        // row gives false.
        var tabData = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(102);
        if (tabData == null)
        {
            LogModule.ErrorLog("Tab_RechargeAndConsumeBase 102 為null");
            return false;
        }
        var tabReward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabData.RewardMD));
        if (tabReward == null)
            return false;
        // Threshold i in `GoldList` is claimable when the consumption count reaches it, it is
        // positive, and bit i of the stage record is clear. Zero or negative thresholds never
        // light the badge.
        for (int i = 0; i < tabReward.GoldList.Count; i++)
        {
            int nMDStage = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OneConsumeActivityStage);
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OneConsumeActivityCount) >= tabReward.GoldList[i]
                && tabReward.GoldList[i] > 0
                && !nMDStage.GetBitFlag(i))
            {
                return true;
            }
        }
        return false;
    }
    #endregion
}
