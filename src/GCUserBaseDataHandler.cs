/*
 * Applies the login snapshot carried by a GC_UserBaseData message. Most fields go into
 * GameManager.gameManager.PlayerDataPool in one of four ways: assigned directly, cleared and
 * refilled, appended to, or handed to a sub-object's Init or Fill method. A few parts go to other
 * managers, such as guild, destiny, seven-star, billing and racing. UI events fire along the way,
 * and the saved last and current GUIDs are rotated. Red-point flags are set at the end. Some calls
 * read values assigned earlier in this same method, so the order of steps matters.
 */
using System.Collections.Generic;
using Games.Mission;
using Garrevex;
using UnityEngine;
using Games.ImpactModle;


public class GCUserBaseDataHandler
{
    public static void Execute(object msg)
    {
        GC_UserBaseData MsgUserBaseData = msg as GC_UserBaseData;
        if (MsgUserBaseData == null)
        {
            return;
        }

        // DeviceActivationMonitor is called with the base-data step constant before any of the
        // message is applied.
        GameStatics.DeviceActivationMonitor(GameStatics.AD_USER_VERSION_GUIDE_STEP_GETPLAYERBASEDATA);

        var playerdatapool = GameManager.gameManager.PlayerDataPool;
        playerdatapool.CardExpandData.Init(MsgUserBaseData.XianYuZhiYiData);
        playerdatapool.KneadFaceData.CreateMainPlayer(MsgUserBaseData.KneadFaceFinalData);
        playerdatapool.PartnerKneadfaceData = MsgUserBaseData.PartnerKneadfaceData;
        playerdatapool.PartnerHairId = MsgUserBaseData.PartnerHair;
        playerdatapool.AttrData.CurExp = MsgUserBaseData.Exp;
        playerdatapool.AttrData.OffLineExp = MsgUserBaseData.OffLineExp;
        playerdatapool.BagSizeYBUnlock = MsgUserBaseData.BagSizeYBUnlocked;
        playerdatapool.WarehouseSizeUnLocked = MsgUserBaseData.WarehouseSizeUnlocked;
        playerdatapool.CuiTiExp = MsgUserBaseData.CuiTiExp;
        playerdatapool.CuiTiLvl = MsgUserBaseData.CuiTiLvl;
        playerdatapool.TattoolLvl = MsgUserBaseData.TattoolLvl;
        playerdatapool.AttrData.CurHp = MsgUserBaseData.CurHp;
        // Fired right after CurHp is assigned, before most other fields of this message are
        // applied.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
        playerdatapool.Poses = MsgUserBaseData.Poses;
        playerdatapool.StarSoulData.InitStarSoulData(MsgUserBaseData.StarSoulLevel, MsgUserBaseData.StarSoulCurExp,
            MsgUserBaseData.StarSoulData, MsgUserBaseData.StarSoulAndHunJiangData);

        // Emptied here, well before its refill loop further down, so the list ends up holding only
        // this message's entries.
        playerdatapool.SmeltBodyList.Clear();
        playerdatapool.NextFreeWishTick = MsgUserBaseData.NextFreeWishTick;
        playerdatapool.NextFreeXHWishTick = MsgUserBaseData.NextFreeXHWishTick;
        playerdatapool.CollectActivityEnd = MsgUserBaseData.CollectActivityEnd;
        playerdatapool.JingXiXianGouData = MsgUserBaseData.JingXiXianGouData;

        playerdatapool.MaxExpCS = MsgUserBaseData.ExpCSBestRecord;
        playerdatapool.BenYuanData.FillBenYuanData(MsgUserBaseData.BenYuanData.BagList, MsgUserBaseData.BenYuanData.EquipList);
        playerdatapool.LingBaoData.FillLingBaoData(MsgUserBaseData.LingBaoData);
        playerdatapool.JieYuanData.FillJieYuanData(MsgUserBaseData.JieYuanData);
        playerdatapool.JieSoulStoneData.Init(MsgUserBaseData.JieSoulStone);
        playerdatapool.XingyunData.InitXingYunData(MsgUserBaseData.XingYunUserData);
        playerdatapool.JiLingData.InitJiLing(MsgUserBaseData.JiLingData);
        // Each entry's m_LevelID and m_CurExp are copied into a new WELTATROSmeltBody. An empty
        // SmeltBody leaves the list empty.
        for(int i=0;i<MsgUserBaseData.SmeltBody.Count;i++)
        {
            var weltatro = new WELTATROSmeltBody();
            weltatro.m_LevelID = MsgUserBaseData.SmeltBody[i].m_LevelID;
            weltatro.m_CurExp = MsgUserBaseData.SmeltBody[i].m_CurExp;
            playerdatapool.SmeltBodyList.Add(weltatro);
        }

        playerdatapool.OffLineReward = MsgUserBaseData.OffLineData;

        // Same clear-and-copy pattern as SmeltBodyList, using level id and current experience.
        playerdatapool.SmeltBodyElementList.Clear();
        for(int i=0;i<MsgUserBaseData.SmeltBodyElement.Count;i++)
        {
            var weltatro = new WELTATROSmeltBodyElement();
            weltatro.m_LevelID = MsgUserBaseData.SmeltBodyElement[i].m_LevelID;
            weltatro.m_CurExp = MsgUserBaseData.SmeltBodyElement[i].m_CurExp;
            playerdatapool.SmeltBodyElementList.Add(weltatro);
        }

        //神装信息
        playerdatapool.GodEquipStrengthenList.Clear();
        for(int i=0;i<MsgUserBaseData.GodEquipStrengthen.Count;i++)
        {
            // Only m_LevelID and m_HopeExp are carried over for each god-equipment strengthen
            // entry.
            var weltatro = new WELTATROGodEquipStr();
            weltatro.m_LevelID = MsgUserBaseData.GodEquipStrengthen[i].m_LevelID;
            weltatro.m_HopeExp = MsgUserBaseData.GodEquipStrengthen[i].m_HopeExp;
            playerdatapool.GodEquipStrengthenList.Add(weltatro);
        }

        //装备强化等级
        playerdatapool.EquipStrengthenLvl.Clear();
        // The equipment level, experience, ShenBing and BaoShi lists are cleared and refilled
        // element by element, so their order follows the message.
        for(int i=0;i<MsgUserBaseData.EquipStrengthenLvl.Count;i++)
        {
            playerdatapool.EquipStrengthenLvl.Add(MsgUserBaseData.EquipStrengthenLvl[i]);
        }

        //装备强化经验
        playerdatapool.EquipStrengthenExp.Clear();
        for(int i=0;i<MsgUserBaseData.EquipStrengthenExp.Count;i++)
        {
            playerdatapool.EquipStrengthenExp.Add(MsgUserBaseData.EquipStrengthenExp[i]);
        }

        playerdatapool.EquipShenBingLevel.Clear();
        for (int i = 0; i < MsgUserBaseData.EquipShenBingLevel.Count; i++)
        {
            playerdatapool.EquipShenBingLevel.Add(MsgUserBaseData.EquipShenBingLevel[i]);
        }

        playerdatapool.EquipBaoShiLevel.Clear();
        for (int i = 0; i < MsgUserBaseData.EquipBaoShiLevel.Count; i++)
        {
            playerdatapool.EquipBaoShiLevel.Add(MsgUserBaseData.EquipBaoShiLevel[i]);
        }

        // VIP values come from the nested VipInfo. VipInfo.VIPLvl is read again near the end for
        // the chat timer cleanup.
        playerdatapool.VipLvl = MsgUserBaseData.VipInfo.VIPLvl;
        playerdatapool.VipExp = MsgUserBaseData.VipInfo.VIPExp;
        playerdatapool.VipTime = MsgUserBaseData.VipInfo.VIPTime;
        playerdatapool.OldVipLvl = MsgUserBaseData.OldVipLvl;

        playerdatapool.GodEngineryExp.Clear();
        // The GodEnginery, shop and purchase lists are cleared and refilled with AddRange.
        // GC_TimeLimitActivity_Ret replies later replace the same shop lists.
        playerdatapool.GodEngineryExp.AddRange(MsgUserBaseData.GodEngineryExp);
        //随机商店
        playerdatapool.RandomShopData.Clear();
        playerdatapool.RandomShopData.AddRange(MsgUserBaseData.RandomShopInfo);
        playerdatapool.LimitShopInfo.Clear();
        playerdatapool.LimitShopInfo.AddRange(MsgUserBaseData.LimitItemInfo);
        playerdatapool.PurchaseInfo.Clear();
        playerdatapool.PurchaseInfo.AddRange(MsgUserBaseData.PurchaseInfo);
        playerdatapool.CurPur.Clear();
        playerdatapool.CurPur.AddRange(MsgUserBaseData.CurRandomPurchaseInfo);

		playerdatapool.GodEngineryLvl.Clear();
		playerdatapool.GodEngineryLvl.AddRange(MsgUserBaseData.GodEngineryLvl);

        playerdatapool.SetLvlGiftLimit(MsgUserBaseData.LvlGiftLimit);
        playerdatapool.SetActRankData(MsgUserBaseData.ActRankData);

        playerdatapool.FreeRunesTreasureTime = MsgUserBaseData.FreeRunesTreasureTime;

        // Appended without a Clear, so entries already in the list are kept alongside the new
        // ones.
        playerdatapool.EquipXiLianAttrAndValue.AddRange(MsgUserBaseData.EquipXiLianAttrAndValue);
        playerdatapool.BagSizeDefault = MsgUserBaseData.BagSizeDefault;

        // TotalBagSize is read only after both BagSizeYBUnlock and BagSizeDefault have been
        // assigned in this method. Event_UpdateBagSize fires once the backpack has been resized.
        playerdatapool.BackPack.SetContainerSize(playerdatapool.TotalBagSize);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBagSize);

        playerdatapool.CurrentGuildContribute = MsgUserBaseData.CurContribute;
        playerdatapool.GuildId = MsgUserBaseData.GuildId;
        playerdatapool.GuildAlert = MsgUserBaseData.GuildAlert;
        // Both red-point events fire only if at least one guild alert is set. Inside this branch
        // the bool passed is always true; with neither alert set, nothing fires.
        if(MsgUserBaseData.GuildAlert.MemberAlert || MsgUserBaseData.GuildAlert.GroupAlert)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, MsgUserBaseData.GuildAlert.MemberAlert || MsgUserBaseData.GuildAlert.GroupAlert, null);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
        }
        playerdatapool.FrozenContribute = MsgUserBaseData.FrozenContribute;
        // The applied and invited guild id lists, and the inlay data below, are appended to rather
        // than cleared first.
        playerdatapool.ApplyGuildId.AddRange(MsgUserBaseData.ApplyGuildId);
        playerdatapool.InviteGuildId.AddRange(MsgUserBaseData.InviteGuildId);
        GameManager.gameManager.GuildManager.GetGuildBlessInfoMsg();
        playerdatapool.InlayData.m_Data.AddRange(MsgUserBaseData.EquipInlayData);
        playerdatapool.InlayData.GongZhenLevelList = MsgUserBaseData.EquipGongZhenLevel;

        playerdatapool.InitChangeShenTongInfo(MsgUserBaseData.ChangeShenTongInfo);

        // Realm big and small levels arrive as integers and are cast to eBigLevel and eSmallLevel.
        // The call passes true first and 0 last.
        playerdatapool.RealmData.UpdateData(true, (eBigLevel)MsgUserBaseData.m_RealmBigLevel, (eSmallLevel)MsgUserBaseData.m_RealmSmallLevel, MsgUserBaseData.m_RealmExp, 0);
        playerdatapool.RealmData.InitRealmPracticeData(MsgUserBaseData.RealmPracticeDataList);

        // Wing levels are cast to their enums the same way. The wing units are filled separately,
        // further down.
        playerdatapool.WingData.InitData((eWingBigLevel)MsgUserBaseData.WingBigLvl, (eWingSmallLevel)MsgUserBaseData.WingSmallLvl, MsgUserBaseData.WingExp, MsgUserBaseData.WingId);

        playerdatapool.LifeSkillData.InitData(MsgUserBaseData.LifeSkillIds, MsgUserBaseData.Vitality);

        playerdatapool.CreateTime = MsgUserBaseData.CreatePlayerTime;

        playerdatapool.PetData.Init(MsgUserBaseData.PetData);

        playerdatapool.PetSoulStoneData.Init(MsgUserBaseData.PetSoulStone);

        playerdatapool.SelStarSkyIndex = MsgUserBaseData.SelStarSkyIndex;
        playerdatapool.ZhenFaData.InitData(MsgUserBaseData.ZhenFaData, MsgUserBaseData.SelfZhenFaId);

        playerdatapool.CurStorySceneId = MsgUserBaseData.CurStorySceneId;

        playerdatapool.TeamShipData.AddData(MsgUserBaseData.TeamShipData);
        playerdatapool.TeamShipData.SetSelectedIndex(MsgUserBaseData.SelectTeamShipId);

        playerdatapool.BloodData.InitBloodData(MsgUserBaseData.BloodData);
        playerdatapool.AvatarData.Init(MsgUserBaseData.AvatarData);
        playerdatapool.GuildFormationList = MsgUserBaseData.Formation;
        playerdatapool.LastDeathTime = MsgUserBaseData.LastDeathTime;
        playerdatapool.WingData.InitWingUnits(MsgUserBaseData.WingUnits);
        // The warehouse is sized from TotalWarehouseSize, which is read after
        // WarehouseSizeUnLocked was assigned near the top of the method.
        playerdatapool.WarehouseData.InitWarehouseData(playerdatapool.TotalWarehouseSize);
        playerdatapool.SilenceTime = MsgUserBaseData.SilenceTime;
        playerdatapool.PassiveSkillList.Clear();
        playerdatapool.PassiveSkillList.AddRange(MsgUserBaseData.PassiveSkillList);
        playerdatapool.RealmAddAttributeID.Clear();
        playerdatapool.RealmAddAttributeID.AddRange(MsgUserBaseData.RealmAddAttributeID);
        playerdatapool.ProcessingChangeJobLevel = MsgUserBaseData.ProcessingChangeJobLevel;
        playerdatapool.ProcessingChangeJobStage = MsgUserBaseData.ProcessingChangeJobStage;
        playerdatapool.ChangeJobEightUserData = MsgUserBaseData.ChangeJobEightUserData;
        playerdatapool.FillEquipSuiStoneData(MsgUserBaseData.EquipSuitStoneDat);
        playerdatapool.FillEquipFusionData(MsgUserBaseData.EquipFusionData);
        playerdatapool.FillStarWishBottleData(MsgUserBaseData.StarWishBottleData);
        playerdatapool.FillGreetingCardList(MsgUserBaseData.GreetingCardList);
        playerdatapool.RuneData.Init(MsgUserBaseData.RuneData);
        // Rune spar and rune experience are stored as money types, taken from the same RuneData
        // block that was just passed to Init. The JuHun block below is handled the same way.
        playerdatapool.Money.SetMoney(MONEYTYPE.MONEYTYPE_RuneSpar, MsgUserBaseData.RuneData.RuneSpar);
        playerdatapool.Money.SetMoney(MONEYTYPE.MONEYTYPE_RuneExp, MsgUserBaseData.RuneData.RuneExp);
        playerdatapool.ScenePoint = MsgUserBaseData.ScenePoint;
        playerdatapool.JuHunData.InitJuHunData(MsgUserBaseData.JuHunData.EquipList,MsgUserBaseData.JuHunData.EquipCore,MsgUserBaseData.JuHunData.JuHunBagList);
        playerdatapool.Money.SetMoney(MONEYTYPE.MONEYTYPE_JuHunExp, MsgUserBaseData.JuHunData.JuHunExp);
        playerdatapool.Money.SetMoney(MONEYTYPE.MONEYTYPE_JuHunStone, MsgUserBaseData.JuHunData.JuHunStone);
        playerdatapool.Money.SetMoney(MONEYTYPE.MONEYTYPE_JuHunSpar, MsgUserBaseData.JuHunData.JuHunSpar);
        playerdatapool.RechargeGiftTime = MsgUserBaseData.RechargeGiftTime;
        // Each active ShenTong id goes through AddShenTongId, and each impact entry is wrapped in
        // a new ClientImpactInfo and appended. Neither target is cleared here.
        for (var i = 0; i < MsgUserBaseData.ActiveShenTongId.Count; i++)
        {
            playerdatapool.AddShenTongId(MsgUserBaseData.ActiveShenTongId[i]);
        }

        for (var i = 0; i < MsgUserBaseData.ImpactData.Count; i++)
        {
            playerdatapool.ClientImpactInfo.Add(new ClientImpactInfo(MsgUserBaseData.ImpactData[i]));
        }

        //设置月卡状态
        playerdatapool.YueKaStage = MsgUserBaseData.YueKaStage;
        playerdatapool.TianFuData.Init(MsgUserBaseData.TianFuData.UnUsePoint, MsgUserBaseData.TianFuData.TianFuUnitList);
        playerdatapool.ShenShouData.Init(MsgUserBaseData.ShenShouData);
        playerdatapool.ArtifactData.Init(MsgUserBaseData.ArtifactData);
        playerdatapool.BlessingExp = MsgUserBaseData.LevelSealdata.StoreExp;
        playerdatapool.curBlessingExp = MsgUserBaseData.LevelSealdata.Exp;
        playerdatapool.BlessingLevel = MsgUserBaseData.LevelSealdata.Level;

        playerdatapool.XingHunData.FillXingHunData(MsgUserBaseData.XingHunData);
        playerdatapool.XingHunData.FillZhuanJingData(MsgUserBaseData.ZhuanJingData.UnitList, MsgUserBaseData.ZhuanJingData.ZhuanJingPoint);
        playerdatapool.XingHunData.FillTeZhiData(MsgUserBaseData.TeZhiData.TeZhiBagList, MsgUserBaseData.TeZhiData.TeZhiEquipList, MsgUserBaseData.TeZhiData.StrengthenData, MsgUserBaseData.TeZhiData.TeZhiPoint);

        playerdatapool.EmotionData.Init(MsgUserBaseData.EmotionData);
        playerdatapool.LingGangData.Init(MsgUserBaseData.LingGangData);
        playerdatapool.ShenShouData.InitShouHuangXiData(MsgUserBaseData.ShouHuangXiData);
        playerdatapool.ZheKouShangDianData.AddRange(MsgUserBaseData.ZheKouShangDianData);
        playerdatapool.ChangeJobData.InitChangeJob6ItemList(MsgUserBaseData.ChangeJobSixUserData);
        //自动穿快捷键
        playerdatapool.BagSetUpData = MsgUserBaseData.AutoBindData;
        playerdatapool.ShenZhuangData.Init(MsgUserBaseData.ShenZhuangData);

        // The current favorite and equipped suit indices are assigned only when the message marks
        // them as specified; otherwise the previous values stay. Activation entries are added one
        // by one in message order.
        if (MsgUserBaseData.CurrentFavIndexSpecified)
        {
            playerdatapool.SuitEquipData.CurrentFavIndex = MsgUserBaseData.CurrentFavIndex;
        }
        for (int i = 0; i < MsgUserBaseData.EquipFavActiveData.Count; i++)
        {
            playerdatapool.SuitEquipData.AddCollectionSuitEquipData(MsgUserBaseData.EquipFavActiveData[i]);
        }
        if (MsgUserBaseData.CurrentEquipIndexSpecified)
        {
            playerdatapool.SuitEquipData.CurrentEquipIndex = MsgUserBaseData.CurrentEquipIndex;
        }
        for (int i = 0; i < MsgUserBaseData.EquipActiveData.Count; i++)
        {
            playerdatapool.SuitEquipData.AddEquipSuitEquipData(MsgUserBaseData.EquipActiveData[i]);
        }
        playerdatapool.CombatUpData.InitData(MsgUserBaseData.RealmFinishTargets);

        playerdatapool.TotalOnlineBeforeRecharge = MsgUserBaseData.TotalOnlineBeforeRecharge;

        playerdatapool.FirstRechargeTime = MsgUserBaseData.FirstRechargeDate;

        // LingYuanGouData and YuanShenData are applied only when present, and the LingGang XuLing
        // data only when it is specified.
        if (MsgUserBaseData.LingYuanGouData != null)
        {
            playerdatapool.LingYuanGouData = MsgUserBaseData.LingYuanGouData.data;
        }

        playerdatapool.MarryBaseData.InitMarryXinWuInfo(MsgUserBaseData.MarryXinWuInfo);
        playerdatapool.MarryBaseData.InitPartnerGiftInfo(MsgUserBaseData.MarryGiftPatInfo);
        playerdatapool.MarryBaseData.InitMyGiftInfo(MsgUserBaseData.MarryGiftInfo);

        if (MsgUserBaseData.LingGangXuLingDataSpecified)
        {
            playerdatapool.LingGangData.SyncLGXuLingData(MsgUserBaseData.LingGangXuLingData);
        }
        GameManager.gameManager.TheDestinyManager.SetDestinySvrData(MsgUserBaseData.DestinyData);

        CEventManager.Instance.FireEvent(EEventType.Event_BlessingRoleRed);
        if (MsgUserBaseData.YuanShenData != null)//元神数据
        {
            playerdatapool.YuanShenData.InitYuanShenData(MsgUserBaseData.YuanShenData);
        }

        playerdatapool.ShenShiData.Init(MsgUserBaseData.ShenShiData.UsedPoint, MsgUserBaseData.ShenShiData.ShenShiUnitList, MsgUserBaseData.ShenShiData.ShenShiSystemList);
        playerdatapool.YuanShenData.InitShenZhiJingData(MsgUserBaseData.ShenZhiJingData);

        //初始化七星数据
        GameManager.gameManager.SevenStarData.SyncSevenStarData(MsgUserBaseData.SevenStartData);

        // The server's RemoteVersion is passed to GameManager.CheckUpdate partway through the data
        // load.
        GameManager.Instance.CheckUpdate(MsgUserBaseData.RemoteVersion);

        playerdatapool.LongTimeTickStruct = MsgUserBaseData.LongTimeTickStruct;

        playerdatapool.ShenWangDianData.UpdateData(MsgUserBaseData.Dreamland);

        playerdatapool.QiYuanBaoGeFreeEndTime = MsgUserBaseData.QiYuanBaoGeFreeEndTime;

        // FanLiFuData may be absent, so its suits are read only when it is present.
        playerdatapool.CollectSuitData = MsgUserBaseData.FanLiFuData;
        if (MsgUserBaseData.FanLiFuData != null)
        {
            playerdatapool.RongYaoAwakeData = MsgUserBaseData.FanLiFuData.RongYaoSuits;
        }
        // Each BaiWan list is cleared and then replaced by the matching FanLiFuData list. If
        // FanLiFuData is null, all three stay empty while RongYaoAwakeData keeps its earlier
        // value.
        playerdatapool.BaiWanGetItemList.Clear();
        if (MsgUserBaseData.FanLiFuData != null)
        {
            playerdatapool.BaiWanGetItemList = MsgUserBaseData.FanLiFuData.BaiWanJiJieItems;
        }
        playerdatapool.BaiWanGetItemList2.Clear();
        if (MsgUserBaseData.FanLiFuData != null)
        {
            playerdatapool.BaiWanGetItemList2 = MsgUserBaseData.FanLiFuData.BaiWanJiJieItems2;
        }
        playerdatapool.BaiWanHaoLiRewardList.Clear();
        if (MsgUserBaseData.FanLiFuData != null)
        {
            playerdatapool.BaiWanHaoLiRewardList = MsgUserBaseData.FanLiFuData.RewardIndexList;
        }
        //控制充值档位
        Singleton<BillingManager>.Instance.InitBillingOnLogin();
        // The GUIDs rotate on each message. With no saved LastGuid (zero or less), both become the
        // incoming Guid; otherwise the old CurGuid becomes LastGuid. Example: LastGuid 5, CurGuid
        // 7 and Guid 9 give LastGuid 7 and CurGuid 9.
        if (PlayerPreferenceData.LastGuid <= 0L)
        {
            PlayerPreferenceData.LastGuid = MsgUserBaseData.Guid;
        }
        else
        {
            PlayerPreferenceData.LastGuid = PlayerPreferenceData.CurGuid;
        }
        PlayerPreferenceData.CurGuid = MsgUserBaseData.Guid;
        // The auction and friend load flags are reset to 0 on every base-data message.
        PlayerPreferenceData.IsLoadAuction = 0;
        PlayerPreferenceData.IsLoadFriend = 0;

        // Chat timers are cleaned with the current Time.time and the newly received VIP level.
        GameManager.gameManager.ChatManager.CleanUpChatTimer(Time.time, 0, MsgUserBaseData.VipInfo.VIPLvl);

        // Runs after nearly all player data above has been applied.
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();

        // The offline-reward red point is raised only when OCMinutes is 0, while the tower red
        // point is raised on every message.
        if (GameManager.Instance.PlayerDataPool.OCMinutes == 0)
            GameManager.gameManager.PlayerDataPool.IsOfflineRewardRedPoint = true;
		GameManager.gameManager.PlayerDataPool.IsTowerRedPoint = true;

        // XingYu racing data is initialized only when StarCraftUserData is marked as specified.
        if (MsgUserBaseData.StarCraftUserDataSpecified)
        {
            GameManager.gameManager.XingYuRacingManager.InitXingYuData(MsgUserBaseData.StarCraftUserData);
        }
    }
}
