/*
 * Holds the client's copy of the server configuration and turns the server's raw numbers into
 * values the rest of the client can read. SetServerConfig copies one GC_ServerConfig packet into
 * the fields. Each activity time passes through ToServerTime, so a missing or malformed time
 * becomes DateTime.MinValue, the same value the fields start with. The other values are copied as
 * they arrive. GetCurSceneMirrorCount needs no packet: it combines ServerOpenDate with the
 * Tab_SceneMirror row of the running scene. A caller that reads these fields before
 * SetServerConfig has run sees the initial defaults: MinValue times, 0 ids, empty strings and
 * lists.
 */
using System;
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The server's configuration as the client reads it: activity time windows, activity and base Ids,
/// world levels, refresh types, guild battle times and server addresses. GameManager keeps one
/// (ServerCfg); GCServerConfigHandler fills it from GC_ServerConfig and the activity data classes
/// (e.g. ActivityZaDanData) set their own entries.
/// </summary>
public class ServerConfig
{
    // Activity times in server time. They stay DateTime.MinValue until the server config arrives,
    // so every activity counts as closed before that.
    #region 活动时间
    public DateTime AcRedBagEnd = DateTime.MinValue;
    public DateTime AcRedBagStart = DateTime.MinValue;
    public DateTime AcWGQiBaoEndTime = DateTime.MinValue;
    public DateTime AcWGQiBaoStartTime = DateTime.MinValue;
    public DateTime ActivityAllPeopleEnd = DateTime.MinValue;
    public DateTime ActivityAllPeopleStart = DateTime.MinValue;
    public DateTime ActivityAppleEndTime = DateTime.MinValue;
    public DateTime ActivityAppleStartTime = DateTime.MinValue;
    public DateTime ActivityEggEndTime = DateTime.MinValue;
    public DateTime ActivityEggStartTime = DateTime.MinValue;
    public DateTime ActivityFireWorksEnd = DateTime.MinValue;
    public DateTime ActivityFireWorksStart = DateTime.MinValue;
    public DateTime ActivityPrayEndTime = DateTime.MinValue;
    public DateTime ActivityPrayStartTime = DateTime.MinValue;
    public DateTime ActivityRankEnd = DateTime.MinValue;
    public DateTime ActivityRankStart = DateTime.MinValue;
    public DateTime ActivityRechargeEnd = DateTime.MinValue;
    public DateTime ActivityRechargeStart = DateTime.MinValue;
    public DateTime ActivityTreasureHuntEnd = DateTime.MinValue;
    public DateTime ActivityTreasureHuntStart = DateTime.MinValue;
    public DateTime BaiWanJiJieEndTime = DateTime.MinValue;
    /// <summary>
    /// Fields with a 2 or 3 suffix hold a second or third window for the same kind of activity, so
    /// several can run at once. SetServerConfig fills each from the packet field with the same
    /// suffix and keeps it apart from the unsuffixed one.
    /// </summary>
    public DateTime BaiWanJiJieEndTime2 = DateTime.MinValue;
    public DateTime BaiWanJiJieStartTime = DateTime.MinValue;
    public DateTime BaiWanJiJieStartTime2 = DateTime.MinValue;
    public DateTime BlackCardBonusEndTime = DateTime.MinValue;
    public DateTime BlackCardBonusStartTime = DateTime.MinValue;
    public DateTime BlackCardTicketEndTime = DateTime.MinValue;
    public DateTime BlackCardTicketStartTime = DateTime.MinValue;
    public DateTime CardJiBanActivityEndTime = DateTime.MinValue;
    public DateTime CardJiBanActivityStartTime = DateTime.MinValue;
    /// <summary>
    /// A third time for the card rank activity, next to its start and end. SetServerConfig converts
    /// it the same way from the packet field of the same name.
    /// </summary>
    public DateTime CardRankActivityContinueTime = DateTime.MinValue;
    public DateTime CardRankActivityEndTime = DateTime.MinValue;
    public DateTime CardRankActivityStartTime = DateTime.MinValue;
    public DateTime CardTreasureHuntEndTime = DateTime.MinValue;
    public DateTime CardTreasureHuntStartTime = DateTime.MinValue;
    public DateTime ChickenLittleEndTime = DateTime.MinValue;
    public DateTime ChickenLittleStartTime = DateTime.MinValue;
    public DateTime DZGDrawEndTime = DateTime.MinValue;
    public DateTime DZGDrawStartTime = DateTime.MinValue;
    public DateTime DailyRechargeEnd = DateTime.MinValue;
    public DateTime DailyRechargeStart = DateTime.MinValue;
    public DateTime ExpAddEndTime = DateTime.MinValue;
    public DateTime ExpAddEndTime2 = DateTime.MinValue;
    public DateTime ExpAddStartTime = DateTime.MinValue;
    public DateTime ExpAddStartTime2 = DateTime.MinValue;
    public DateTime FesCarnivalEndTime = DateTime.MinValue;
    public DateTime FesCarnivalStartTime = DateTime.MinValue;
    public DateTime FesRandomShopEndTime = DateTime.MinValue;
    public DateTime FesRandomShopStartTime = DateTime.MinValue;
    public DateTime FestivalDropEnd = DateTime.MinValue;
    public DateTime FestivalDropEnd2 = DateTime.MinValue;
    public DateTime FestivalDropEnd3 = DateTime.MinValue;
    public DateTime FestivalDropStart = DateTime.MinValue;
    public DateTime FestivalDropStart2 = DateTime.MinValue;
    public DateTime FestivalDropStart3 = DateTime.MinValue;
    public DateTime FestivalMonsterEnd = DateTime.MinValue;
    public DateTime FestivalMonsterStart = DateTime.MinValue;
    public DateTime FestivalShopEnd = DateTime.MinValue;
    public DateTime FestivalShopEnd2 = DateTime.MinValue;
    public DateTime FestivalShopEnd3 = DateTime.MinValue;
    public DateTime FestivalShopStart = DateTime.MinValue;
    public DateTime FestivalShopStart2 = DateTime.MinValue;
    public DateTime FestivalShopStart3 = DateTime.MinValue;
    public DateTime FestivalSignInEnd = DateTime.MinValue;
    public DateTime FestivalSignInEnd2 = DateTime.MinValue;
    public DateTime FestivalSignInStart = DateTime.MinValue;
    public DateTime FestivalSignInStart2 = DateTime.MinValue;
    public DateTime GreetingCardEndTime = DateTime.MinValue;
    public DateTime GreetingCardStartTime = DateTime.MinValue;
    public DateTime IapGiftEndTime = DateTime.MinValue;
    public DateTime IapGiftStartTime = DateTime.MinValue;
    public DateTime JianBaoGeEndTime = DateTime.MinValue;
    public DateTime JianBaoGeStartTime = DateTime.MinValue;
    public DateTime JuBaoPenEndTime = DateTime.MinValue;
    public DateTime JuBaoPenStartTime = DateTime.MinValue;
    public DateTime LevelRewardEnd = DateTime.MinValue;
    public DateTime LevelRewardStart = DateTime.MinValue;
    public DateTime LingYuanGouEnd = DateTime.MinValue;
    public DateTime LingYuanGouStart = DateTime.MinValue;
    public DateTime LuckyRollEndTime = DateTime.MinValue;
    public DateTime LuckyRollStartTime = DateTime.MinValue;
    public DateTime MarryPerfectLoverEnd = DateTime.MinValue;
    public DateTime MarryPerfectLoverStart = DateTime.MinValue;
    public DateTime MergeExpAddEndTime = DateTime.MinValue;
    public DateTime MergeExpAddStartTime = DateTime.MinValue;
    public DateTime MergeReChargeEndTime = DateTime.MinValue;
    public DateTime MergeReChargeStartTime = DateTime.MinValue;
    public DateTime MergeSignInEndTime = DateTime.MinValue;
    public DateTime MergeSignInStartTime = DateTime.MinValue;
    public DateTime MergeTotalRechargeEndTime = DateTime.MinValue;
    public DateTime MergeTotalRechargeStartTime = DateTime.MinValue;
    public DateTime MergeTouZiEndTime = DateTime.MinValue;
    public DateTime MergeTouZiStartTime = DateTime.MinValue;
    public DateTime MergeXianShiQiangGouEndTime = DateTime.MinValue;
    public DateTime MergeXianShiQiangGouStartTime = DateTime.MinValue;
    public DateTime MiBaoShopEndTime = DateTime.MinValue;
    public DateTime MiBaoShopStartTime = DateTime.MinValue;
    public DateTime MiJuanShopEndTime = DateTime.MinValue;
    public DateTime MiJuanShopStartTime = DateTime.MinValue;
    public DateTime NewIapGiftEndTime = DateTime.MinValue;
    public DateTime NiuDanJiEndTime = DateTime.MinValue;
    public DateTime NiuDanJiStartTime = DateTime.MinValue;
    public DateTime OneConsumeEndTime = DateTime.MinValue;
    public DateTime OneConsumeStartTime = DateTime.MinValue;
    public DateTime OneRechargeEndTime = DateTime.MinValue;
    public DateTime OneRechargeStartTime = DateTime.MinValue;
    public DateTime PetExpCriticalEndTime = DateTime.MinValue;
    public DateTime PetExpCriticalStartTime = DateTime.MinValue;
    public DateTime QiYuanBaoGeEndTime = DateTime.MinValue;
    public DateTime QiYuanBaoGeStartTime = DateTime.MinValue;
    public DateTime SealEnd = DateTime.MinValue;
    /// <summary>
    /// SetServerConfig does not assign this field. GetCurSceneMirrorCount counts days from its date
    /// part, so a mirror count depends on whatever code sets it.
    /// </summary>
    public DateTime ServerOpenDate = DateTime.MinValue;
    public DateTime StarCraftEndTime = DateTime.MinValue;
    public DateTime StarCraftStartTime = DateTime.MinValue;
    public DateTime StarWishEndTime = DateTime.MinValue;
    public DateTime StarWishStartTime = DateTime.MinValue;
    public DateTime TianXingBaoGeEndTime = DateTime.MinValue;
    public DateTime TianXingBaoGeStartTime = DateTime.MinValue;
    public DateTime TotalConsumeEndTime = DateTime.MinValue;
    public DateTime TotalConsumeStartTime = DateTime.MinValue;
    public DateTime TotalRechargeEndTime = DateTime.MinValue;
    public DateTime TotalRechargeStartTime = DateTime.MinValue;
    public DateTime TreasureHuntEndTime = DateTime.MinValue;
    public DateTime TreasureHuntStartTime = DateTime.MinValue;
    public DateTime TreasurePlaceEndTime = DateTime.MinValue;
    public DateTime TreasurePlaceStartTime = DateTime.MinValue;
    public DateTime WorldCupBeginTime = DateTime.MinValue;
    public DateTime WorldCupEndTime = DateTime.MinValue;
    public DateTime WorldCupNotActiveTime = DateTime.MinValue;
    public DateTime XianShiQiangGouEndTime = DateTime.MinValue;
    public DateTime XianShiQiangGouOpenTime = DateTime.MinValue;
    public DateTime XinWuExchangeEndTime = DateTime.MinValue;
    public DateTime XinWuExchangeStartTime = DateTime.MinValue;
    public DateTime YunGouEndTime = DateTime.MinValue;
    public DateTime YunGouStartTime = DateTime.MinValue;
    public DateTime ZhuTianBaoLunEndTime = DateTime.MinValue;
    public DateTime ZhuTianBaoLunStartTime = DateTime.MinValue;
    #endregion

    #region 活动Id、世界等级、刷新类型
    /// <summary>
    /// These ints stay 0 until SetServerConfig assigns them. A 0 is therefore what readers find
    /// both before the config arrives and when the server sends 0.
    /// </summary>
    public int AcRedBagId;
    public int AcWGQiBaoBaseId;
    public int ActivityAppleActivityId;
    public int ActivityAppleBaseId;
    public int ActivityAppleParam;
    public int ActivityAppleWorldLevel;
    public int ActivityEggActivityId;
    public int ActivityEggBaseId;
    public int ActivityEggParam;
    public int ActivityEggWorldLevel;
    public int ActivityIdDrop;
    public int ActivityIdDrop2;
    public int ActivityIdDrop3;
    public int ActivityIdExpAdd;
    public int ActivityIdExpAdd2;
    public int ActivityIdRecharge;
    public int ActivityPrayActivityId;
    public int ActivityPrayBaseId;
    public int ActivityPrayWorldLevel;
    public int ActivityRankWorldLvl;
    public int ActivityRechargeAwardIndex;
    public int ActivityRechargeWorldLvl;
    public int ActivityTreasureHuntId;
    public int AllPeopleActivityBaseId;
    /// <summary>
    /// Refresh types are copied as plain numbers. Their meaning lives in the code that reads them,
    /// not in this class.
    /// </summary>
    public int BaiWanJiJieRefreshType;
    public int BaiWanJiJieRefreshType2;
    public int CardTreasureHuntGroup;
    public int ChickenLittleId;
    public int DZGDrawActivityBaseId;
    public int DZGDrawActivityIndex;
    public int DailyRechargeActType;
    public int DailyRechargeWorldLvl;
    public int ExpAddActivityId;
    public int ExpAddActivityId2;
    public int FesCarnicalActBaseId;
    public int FesDropActivityBaseId;
    public int FesDropActivityBaseId2;
    public int FesDropActivityBaseId3;
    public int FesMonsterActivityBaseId;
    public int FesRandomShopActivityBaseId;
    public int FesShopActivityBaseId;
    public int FesShopActivityBaseId2;
    public int FesShopActivityBaseId3;
    public int FestivalShopActivityRefreshType3;
    public int FireWorkActivityBaseId;
    public int GreetingCardId;
    /// <summary>
    /// The four guild battle values are ints copied as they come. They do not go through
    /// ToServerTime, so they are not DateTimes and keep the packet's own unit.
    /// </summary>
    public int GuildBattleEndTwoRoundTime;
    public int GuildBattleNotBeginTime;
    public int GuildBattleOneRoundTime;
    public int GuildBattleReadyTime;
    /// <summary>
    /// This is an int flag, not a bool. SetServerConfig copies it from the packet's IsCanShowCDK.
    /// </summary>
    public int ISCanShowCDk;
    public int IapGiftId;
    public int JianActivityBaseId;
    public int JiuTianActivityBaseId;
    public int JuBaoPenId;
    public int LuckyRollABId;
    public int LuckyRollRefreshType;
    public int MarryPerfectActivityType;
    public int MergeExpAddActivityId;
    public int NewIapGiftId;
    public int NiuDanJiActivityBaseId;
    public int OneConsumeActivityBaseId;
    public int OneRechargeActivityBaseId;
    public int PlayMethodBroadcastLimit;
    public int QiYuanBaoGeFreshType;
    public int QiYuanBaoGeId;
    public int RankActivityBaseId;
    public int RechargeActivityBaseId;
    public int SealActivityBaseId;
    public int SignInActivityBaseId;
    public int SignInActivityBaseId2;
    public int StarCraftGroup;
    public int StarWishGroup;
    public int StarWishId;
    public int StarWishWorldLevel;
    public int TianXingActivityBaseId;
    public int TotalConsumeActivityBaseId;
    public int TotalRechargeActivityBaseId;
    public int TreasurePlaceNumOfIndex;
    public int TreasurePlaceWorldLvl;
    public int XianShiActivityBaseId;
    /// <summary>
    /// These two rates are longs copied from the packet without scaling. Any division into a
    /// multiplier happens where they are read.
    /// </summary>
    public long LevelSealDoubleRate;
    public long LevelSealOneHalfRate;
    #endregion

    #region 开关和地址
    public bool IsShenYuOpen;
    /// <summary>
    /// Both addresses start as string.Empty, and SetServerConfig replaces a null from the packet
    /// with string.Empty. Readers can therefore rely on the fields never being null.
    /// </summary>
    public string InternalServerIp = string.Empty;
    public string WorldServerHost = string.Empty;
    #endregion

    #region 活动触发数据
    /// <summary>
    /// ChongJiActivity holds the packet's trigger object as is and stays null until a packet
    /// carrying one arrives.
    /// </summary>
    public WELTATROActivityTrigger ChongJiActivity;
    /// <summary>
    /// Each list is created once with the object and never reassigned. SetServerConfig refills
    /// DirectBuyActivitys and DirectPurchaseActivities in place, so a reference kept elsewhere sees
    /// the new contents.
    /// </summary>
    public List<WELTATROActivityTrigger> DirectBuyActivitys = new List<WELTATROActivityTrigger>();
    public List<WELTATROActivityTrigger> DirectPurchaseActivities = new List<WELTATROActivityTrigger>();
    /// <summary>
    /// SetServerConfig neither clears nor fills MergeConsumeActivitys or NewRechargeActivities.
    /// Their contents come only from other code.
    /// </summary>
    public List<WELTATROActivityTrigger> MergeConsumeActivitys = new List<WELTATROActivityTrigger>();
    public List<WELTATROActivityTrigger> NewRechargeActivities = new List<WELTATROActivityTrigger>();
    #endregion

    /// <summary>
    /// Takes the server's configuration: every value the client keeps, under its name here. Times
    /// come as yyyyMMddHHmm numbers; a time not sent (0) leaves the activity closed.
    /// </summary>
    public void SetServerConfig(GC_ServerConfig packet)
    {
        // A null packet leaves every field exactly as it was, including values from an earlier
        // packet. Nothing is reset.
        if (packet == null)
        {
            return;
        }
        // Each time goes through ToServerTime, so a 0 or malformed number yields DateTime.MinValue
        // and the activity reads as closed. The assignments do not depend on each other, so their
        // order does not matter.
        AcRedBagEnd = ToServerTime(packet.TianCiHongFuEndTime);
        AcRedBagStart = ToServerTime(packet.TianCiHongFuStartTime);
        // The packet's names often differ from the field names, as here and in the IapGift,
        // DZGDraw, CardTreasureHunt and LuckyRoll lines. When tracing a value from the wire,
        // search for the right-hand name.
        AcWGQiBaoEndTime = ToServerTime(packet.WnGuQiBaoActEndTime);
        AcWGQiBaoStartTime = ToServerTime(packet.WnGuQiBaoActStartTime);
        ActivityAllPeopleEnd = ToServerTime(packet.ActivityAllPeopleEnd);
        ActivityAllPeopleStart = ToServerTime(packet.ActivityAllPeopleStart);
        ActivityFireWorksEnd = ToServerTime(packet.ActivityFireWorkEnd);
        ActivityFireWorksStart = ToServerTime(packet.ActivityFireWorkStart);
        ActivityRankEnd = ToServerTime(packet.ActivityRankEnd);
        ActivityRankStart = ToServerTime(packet.ActivityRankStart);
        ActivityRechargeEnd = ToServerTime(packet.ActivityRechargeEnd);
        ActivityRechargeStart = ToServerTime(packet.ActivityRechargeStart);
        BaiWanJiJieEndTime = ToServerTime(packet.BaiWanActivityEndTime);
        BaiWanJiJieEndTime2 = ToServerTime(packet.BaiWanActivityEndTime2);
        BaiWanJiJieStartTime = ToServerTime(packet.BaiWanActivityStartTime);
        BaiWanJiJieStartTime2 = ToServerTime(packet.BaiWanActivityStartTime2);
        BlackCardBonusEndTime = ToServerTime(packet.BlackCardBonusEndTime);
        BlackCardBonusStartTime = ToServerTime(packet.BlackCardBonusStartTime);
        BlackCardTicketEndTime = ToServerTime(packet.BlackCardTicketEndTime);
        BlackCardTicketStartTime = ToServerTime(packet.BlackCardTicketStartTime);
        CardJiBanActivityEndTime = ToServerTime(packet.CardJiBanActivityEndTime);
        CardJiBanActivityStartTime = ToServerTime(packet.CardJiBanActivityStartTime);
        CardRankActivityContinueTime = ToServerTime(packet.CardRankActivityContinueTime);
        CardRankActivityEndTime = ToServerTime(packet.CardRankActivityEndTime);
        CardRankActivityStartTime = ToServerTime(packet.CardRankActivityStartTime);
        CardTreasureHuntEndTime = ToServerTime(packet.CardXunBaoActivityEndTime);
        CardTreasureHuntStartTime = ToServerTime(packet.CardXunBaoActivityStartTime);
        ChickenLittleEndTime = ToServerTime(packet.ChickenLittleStopTime);
        ChickenLittleStartTime = ToServerTime(packet.ChickenLittleStartTime);
        DZGDrawEndTime = ToServerTime(packet.RongYaoLotteryEndTime);
        DZGDrawStartTime = ToServerTime(packet.RongYaoLotteryStartTime);
        DailyRechargeEnd = ToServerTime(packet.DailyRechargeEnd);
        DailyRechargeStart = ToServerTime(packet.DailyRechargeStart);
        ExpAddEndTime = ToServerTime(packet.ExpAddEndTime);
        ExpAddEndTime2 = ToServerTime(packet.ExpAddEndTime2);
        ExpAddStartTime = ToServerTime(packet.ExpAddStartTime);
        ExpAddStartTime2 = ToServerTime(packet.ExpAddStartTime2);
        FesCarnivalEndTime = ToServerTime(packet.FesCarnivalEndTime);
        FesCarnivalStartTime = ToServerTime(packet.FesCarnivalStartTime);
        FesRandomShopEndTime = ToServerTime(packet.FesRandomShopEndTime);
        FesRandomShopStartTime = ToServerTime(packet.FesRandomShopStartTime);
        FestivalDropEnd = ToServerTime(packet.FestivalDropEnd);
        FestivalDropEnd2 = ToServerTime(packet.FestivalDropEnd2);
        FestivalDropEnd3 = ToServerTime(packet.FestivalDropEnd3);
        FestivalDropStart = ToServerTime(packet.FestivalDropStart);
        FestivalDropStart2 = ToServerTime(packet.FestivalDropStart2);
        FestivalDropStart3 = ToServerTime(packet.FestivalDropStart3);
        FestivalMonsterEnd = ToServerTime(packet.FestivalMonsterEnd);
        FestivalMonsterStart = ToServerTime(packet.FestivalMonsterStart);
        FestivalShopEnd = ToServerTime(packet.FestivalShopEnd);
        FestivalShopEnd2 = ToServerTime(packet.FestivalShopEnd2);
        FestivalShopEnd3 = ToServerTime(packet.FestivalShopEnd3);
        FestivalShopStart = ToServerTime(packet.FestivalShopStart);
        FestivalShopStart2 = ToServerTime(packet.FestivalShopStart2);
        FestivalShopStart3 = ToServerTime(packet.FestivalShopStart3);
        FestivalSignInEnd = ToServerTime(packet.FestivalSignInEnd);
        FestivalSignInEnd2 = ToServerTime(packet.FestivalSignInEnd2);
        FestivalSignInStart = ToServerTime(packet.FestivalSignInStart);
        FestivalSignInStart2 = ToServerTime(packet.FestivalSignInStart2);
        GreetingCardEndTime = ToServerTime(packet.GreetingCardEndTime);
        GreetingCardStartTime = ToServerTime(packet.GreetingCardStartTime);
        IapGiftEndTime = ToServerTime(packet.DirectBuyGiftEndTime);
        IapGiftStartTime = ToServerTime(packet.DirectBuyGiftStartTime);
        JianBaoGeEndTime = ToServerTime(packet.JianBaoGeEndTime);
        JianBaoGeStartTime = ToServerTime(packet.JianBaoGeStartTime);
        JuBaoPenEndTime = ToServerTime(packet.JuBaoPenEndTime);
        JuBaoPenStartTime = ToServerTime(packet.JuBaoPenStartTime);
        LuckyRollEndTime = ToServerTime(packet.SetLuckyRollEndTime);
        LuckyRollStartTime = ToServerTime(packet.LuckyRollStartTime);
        MergeExpAddEndTime = ToServerTime(packet.MergeExpAddEndTime);
        MergeExpAddStartTime = ToServerTime(packet.MergeExpAddStartTime);
        MergeReChargeEndTime = ToServerTime(packet.MergeReChargeEndTime);
        MergeReChargeStartTime = ToServerTime(packet.MergeReChargeStartTime);
        MergeSignInEndTime = ToServerTime(packet.MergeSignInEndTime);
        MergeSignInStartTime = ToServerTime(packet.MergeSignInStartTime);
        MergeTotalRechargeEndTime = ToServerTime(packet.MergeTotalRechargeEndTime);
        MergeTotalRechargeStartTime = ToServerTime(packet.MergeTotalRechargeStartTime);
        MergeTouZiEndTime = ToServerTime(packet.MergeTouZiEndTime);
        MergeTouZiStartTime = ToServerTime(packet.MergeTouZiStartTime);
        MergeXianShiQiangGouEndTime = ToServerTime(packet.MergeXianShiQiangGouEndTime);
        MergeXianShiQiangGouStartTime = ToServerTime(packet.MergeXianShiQiangGouStartTime);
        MiBaoShopEndTime = ToServerTime(packet.MiBaoShopEndTime);
        MiBaoShopStartTime = ToServerTime(packet.MiBaoShopStartTime);
        MiJuanShopEndTime = ToServerTime(packet.MiJuanShopEndTime);
        MiJuanShopStartTime = ToServerTime(packet.MiJuanShopStartTime);
        NewIapGiftEndTime = ToServerTime(packet.NewDirectBuyGiftEndTime);
        NiuDanJiEndTime = ToServerTime(packet.NiuDanJiEndTime);
        NiuDanJiStartTime = ToServerTime(packet.NiuDanJiStartTime);
        OneConsumeEndTime = ToServerTime(packet.OneConsumeEndTime);
        OneConsumeStartTime = ToServerTime(packet.OneConsumeStartTime);
        OneRechargeEndTime = ToServerTime(packet.OneRechargeEndTime);
        OneRechargeStartTime = ToServerTime(packet.OneRechargeStartTime);
        QiYuanBaoGeEndTime = ToServerTime(packet.QiYuanBaoGeEndTime);
        QiYuanBaoGeStartTime = ToServerTime(packet.QiYuanBaoGeStartTime);
        StarCraftEndTime = ToServerTime(packet.StarCraftEndTime);
        StarCraftStartTime = ToServerTime(packet.StarCraftStartTime);
        StarWishEndTime = ToServerTime(packet.StarWishEndTime);
        StarWishStartTime = ToServerTime(packet.StarWishStartTime);
        TianXingBaoGeEndTime = ToServerTime(packet.TianXingBaoGeEndTime);
        TianXingBaoGeStartTime = ToServerTime(packet.TianXingBaoGeStartTime);
        TotalConsumeEndTime = ToServerTime(packet.TotalConsumeEndTime);
        TotalConsumeStartTime = ToServerTime(packet.TotalConsumeStartTime);
        TotalRechargeEndTime = ToServerTime(packet.TotalRechargeEndTime);
        TotalRechargeStartTime = ToServerTime(packet.TotalRechargeStartTime);
        TreasureHuntEndTime = ToServerTime(packet.TreasureHuntEndTime);
        TreasureHuntStartTime = ToServerTime(packet.TreasureHuntStartTime);
        TreasurePlaceEndTime = ToServerTime(packet.TreasurePlaceEndTime);
        TreasurePlaceStartTime = ToServerTime(packet.TreasurePlaceStartTime);
        WorldCupBeginTime = ToServerTime(packet.WorldCupBeginTime);
        WorldCupEndTime = ToServerTime(packet.WorldCupEndTime);
        WorldCupNotActiveTime = ToServerTime(packet.WorldCupNotActiveTime);
        XianShiQiangGouEndTime = ToServerTime(packet.XianShiQiangGouEndTime);
        // The field is named Open, but it is filled from the packet's XianShiQiangGouStartTime. It
        // is the start of that window.
        XianShiQiangGouOpenTime = ToServerTime(packet.XianShiQiangGouStartTime);
        XinWuExchangeEndTime = ToServerTime(packet.XinWuExchangeEndTime);
        XinWuExchangeStartTime = ToServerTime(packet.XinWuExchangeStartTime);
        YunGouEndTime = ToServerTime(packet.YunGouEndTime);
        YunGouStartTime = ToServerTime(packet.YunGouStartTime);
        ZhuTianBaoLunEndTime = ToServerTime(packet.ZhuTianBaoLunEndTime);
        ZhuTianBaoLunStartTime = ToServerTime(packet.ZhuTianBaoLunStartTime);
        // From here on ids, world levels, refresh types and other numbers are copied without
        // checks. A 0 from the server is stored as 0.
        AcRedBagId = packet.TianCiHongFuEffActivityBaseId;
        ActivityIdDrop = packet.ActivityIdDrop;
        ActivityIdDrop2 = packet.ActivityIdDrop2;
        ActivityIdDrop3 = packet.ActivityIdDrop3;
        // The packet field carries a doubled leading A in AActivityRankWorldLvl. It still fills
        // ActivityRankWorldLvl.
        ActivityRankWorldLvl = packet.AActivityRankWorldLvl;
        ActivityRechargeAwardIndex = packet.ActivityRechargeAwardIndex;
        ActivityRechargeWorldLvl = packet.ActivityRechargeWorldLvl;
        AllPeopleActivityBaseId = packet.AllPeopleActivityBaseId;
        BaiWanJiJieRefreshType = packet.BaiWanJiJieRefreshType;
        BaiWanJiJieRefreshType2 = packet.BaiWanJiJieRefreshType2;
        ChickenLittleId = packet.ChickenLittleActId;
        DZGDrawActivityBaseId = packet.RongYaoLotteryActivityBaseId;
        DailyRechargeActType = packet.DailyRechargeActType;
        DailyRechargeWorldLvl = packet.DailyRechargeWorldLvl;
        // The explicit cast means this packet field is not already an int. For an integral source,
        // C#'s default unchecked conversion keeps the low 32 bits and does not throw on a value
        // beyond int's range.
        ExpAddActivityId = (int)packet.ExpAddActivityId;
        ExpAddActivityId2 = packet.ExpAddActivityId2;
        FesCarnicalActBaseId = (int)packet.FesCarnivalActivityBaseId;
        FesDropActivityBaseId = packet.FesDropActivityBaseId;
        FesDropActivityBaseId2 = packet.FesDropActivityBaseId2;
        FesDropActivityBaseId3 = packet.FesDropActivityBaseId3;
        FesMonsterActivityBaseId = packet.FesMonsterActivityBaseId;
        FesRandomShopActivityBaseId = (int)packet.FesRandomShopActivityBaseId;
        FesShopActivityBaseId = packet.FesShopActivityBaseId;
        FesShopActivityBaseId2 = (int)packet.FesShopActivityBaseId2;
        FesShopActivityBaseId3 = (int)packet.FesShopActivityBaseId3;
        FestivalShopActivityRefreshType3 = packet.FesShopActivityRefreshType3;
        FireWorkActivityBaseId = packet.FireWorkActivityBaseId;
        // GuildBattleEndTwoRoundTime and GuildBattleOneRoundTime are filled from packet fields
        // named EndTwoStartTime and OneStartTime. The name pairs differ, but the values pass
        // through unchanged.
        GuildBattleEndTwoRoundTime = packet.GuildBattleEndTwoStartTime;
        GuildBattleNotBeginTime = packet.GuildBattleNotBeginTime;
        GuildBattleOneRoundTime = packet.GuildBattleOneStartTime;
        GuildBattleReadyTime = packet.GuildBattleReadyTime;
        ISCanShowCDk = packet.IsCanShowCDK;
        IapGiftId = packet.DirectBuyGiftActId;
        JianActivityBaseId = packet.JianActivityBaseId;
        JiuTianActivityBaseId = packet.JiuTianActivityBaseId;
        JuBaoPenId = packet.JuBaoPenActivityBaseId;
        LuckyRollABId = packet.LuckyRollABId;
        LuckyRollRefreshType = packet.LuckyRollRefreshType;
        MarryPerfectActivityType = packet.MarryActivityType;
        MergeExpAddActivityId = (int)packet.MergeExpAddActivityId;
        NewIapGiftId = packet.NewDirectBuyGiftActId;
        NiuDanJiActivityBaseId = packet.NiuDanJiActivityBaseId;
        OneConsumeActivityBaseId = packet.OneConsumeActivityBaseId;
        OneRechargeActivityBaseId = packet.OneRechargeActivityBaseId;
        PlayMethodBroadcastLimit = packet.PlayMethodBroadcastLimit;
        QiYuanBaoGeFreshType = packet.QiYuanBaoGeRefreshType;
        QiYuanBaoGeId = packet.QiYuanActivityBaseId;
        RankActivityBaseId = packet.RankActivityBaseId;
        RechargeActivityBaseId = packet.RechargeActivityBaseId;
        SignInActivityBaseId = packet.SignInActivityBaseId;
        SignInActivityBaseId2 = (int)packet.SignInActivityBaseId2;
        StarCraftGroup = packet.StarCraftGroup;
        StarWishGroup = packet.StarWishGroup;
        StarWishWorldLevel = packet.StarWishWorldLevel;
        TianXingActivityBaseId = packet.TianXingActivityBaseId;
        TotalConsumeActivityBaseId = packet.TotalConsumeActivityBaseId;
        TotalRechargeActivityBaseId = packet.TotalRechargeActivityBaseId;
        TreasurePlaceNumOfIndex = packet.TreasurePlaceNumOfIndex;
        TreasurePlaceWorldLvl = packet.TreasurePlaceWorldLvl;
        XianShiActivityBaseId = packet.XianShiActivityBaseId;
        LevelSealDoubleRate = packet.LevelSealDoubleRate;
        LevelSealOneHalfRate = packet.LevelSealOneHalfRate;
        IsShenYuOpen = packet.IsShenYuOpen;
        // The ?? guard keeps the non-null rule set by the field initializers, even when the packet
        // omits the address.
        InternalServerIp = packet.InternalServerIp ?? string.Empty;
        WorldServerHost = packet.WorldServerHost ?? string.Empty;
        // The reference is stored directly, so a packet without this trigger sets ChongJiActivity
        // to null rather than keeping the earlier one.
        ChongJiActivity = packet.ChongJiGiftActivity;
        // The prayer block is read only when the packet marks it as specified. Otherwise the five
        // prayer fields keep their previous values, or their defaults, instead of being cleared.
        if (packet.ActivityPraySpecified)
        {
            // The prayer's trigger, as the egg activity's: id, base, world level and its times (ticks).
            ActivityPrayActivityId = packet.ActivityPray.ActivityId;
            ActivityPrayBaseId = packet.ActivityPray.BaseId;
            ActivityPrayWorldLevel = packet.ActivityPray.WorldLv;
            // Unlike the other times, these are DateTime ticks passed to the DateTime constructor,
            // not yyyyMMddHHmm numbers. A tick value of 0 gives DateTime.MinValue, the same closed
            // state as ToServerTime's 0.
            ActivityPrayStartTime = new DateTime(packet.ActivityPray.StartTime);
            ActivityPrayEndTime = new DateTime(packet.ActivityPray.EndTime);
        }
        // Clearing first makes the list mirror only the latest packet. Without it, entries from an
        // earlier packet would pile up.
        DirectBuyActivitys.Clear();
        // A null list in the packet leaves DirectBuyActivitys empty after the Clear, not holding
        // the old triggers.
        if (packet.DirectBuyActivitys != null)
        {
            // AddRange copies the packet's element references into the existing list, so the
            // packet's own list object is not kept.
            DirectBuyActivitys.AddRange(packet.DirectBuyActivitys);
        }
        // This follows the same clear-then-refill rule as DirectBuyActivitys: the latest packet's
        // list, or empty when it sends none.
        DirectPurchaseActivities.Clear();
        if (packet.DirectPurchaseActivities != null)
        {
            DirectPurchaseActivities.AddRange(packet.DirectPurchaseActivities);
        }
    }

    /// <summary>
    /// A server time number yyyyMMddHHmm (202403091430 is 2024-03-09 14:30) as a DateTime;
    /// DateTime.MinValue for 0 or a number of another form.
    /// </summary>
    private static DateTime ToServerTime(long nTime)
    {
        // The bounds accept exactly the 12-digit numbers. 202403091430 passes, while 0, negative
        // values and the 8-digit 20240309 fall outside and become DateTime.MinValue without
        // calling the helper.
        if (nTime < 100000000000L || nTime > 999999999999L)
        {
            return DateTime.MinValue;
        }
        try
        {
            // A 12-digit number can still hold impossible parts, such as month 13 in 202413091430.
            // The conversion is left to TimeCheckHelp.SetTimeLongToDateTime.
            return TimeCheckHelp.SetTimeLongToDateTime(nTime);
        }
        catch (ArgumentOutOfRangeException)
        {
            // If the conversion throws ArgumentOutOfRangeException, the time becomes
            // DateTime.MinValue like any other unusable value. Any other exception type is not
            // caught and reaches SetServerConfig's caller.
            return DateTime.MinValue;
        }
    }

    /// <summary>
    /// How many mirrors (parallel copies) the running scene has today. Tab_SceneMirror pairs day
    /// gaps since the server opened with mirror counts; the count of the last gap that has been
    /// reached applies. 0 when the scene has no row or no gap has been reached yet.
    /// </summary>
    public int GetCurSceneMirrorCount()
    {
        // The Tab_SceneMirror row is looked up by the running scene's id. A scene without a row
        // has no mirrors, and the method returns 0.
        Tab_SceneMirror tab = DataInstance<Tab_SceneMirror>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tab == null)
        {
            return 0;
        }
        // Subtracting date parts ignores the time of day. If the server opened 2024-03-09 14:30
        // and it is now 2024-03-12 08:00, nDays is 3. While ServerOpenDate is still
        // DateTime.MinValue, nDays is very large and every listed gap counts as reached.
        int nDays = (ServerTimeHelper.GetCurDateTime().Date - ServerOpenDate.Date).Days;
        int nCount = 0;
        // Using the shorter length keeps both lists indexable when the table rows differ in
        // length. Extra entries in the longer list are ignored.
        int nCountList = Math.Min(tab.DayGapList.Count, tab.MirrorCountList.Count);
        for (int i = 0; i < nCountList; i++)
        {
            // The loop never breaks, so the last entry in list order whose gap has been reached
            // wins. With DayGapList 0,3,7, MirrorCountList 1,2,4 and nDays 5, the count becomes 1,
            // then 2, and stays 2 because 7 > 5. If the gaps were not ascending, a later smaller
            // gap could override a larger one.
            if (nDays >= tab.DayGapList[i])
            {
                nCount = tab.MirrorCountList[i];
            }
        }
        // The result is 0 when no gap has been reached, for example when the server clock is
        // before the opening date and nDays is negative while all gaps are zero or more.
        return nCount;
    }
}
