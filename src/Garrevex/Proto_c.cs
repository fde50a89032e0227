/*
 * Defines protobuf-net message contracts that a game server and client exchange. The messages
 * cover recharge tasks, beast bag and equipment data, ladder standings and missions, server
 * monitoring counters, limited-purchase entries and world-cup betting and ranks. Each class
 * carries a distinct MessageAttribute id running from 1969 to 1987, and each member has a
 * ProtoMember tag that fixes its place on the wire. Every scalar or message-typed property follows
 * one pattern: the setter stores into a public backing field and raises a private HasVal flag, and
 * a companion XSpecified getter reports that flag. Nested messages are reached through List<T>
 * fields or message-typed properties, for example WELTATROWorldCupData → WELTATROWorldCupMatchData
 * → WELTATROWorldCupBetUnit.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;


namespace Garrevex
{
    /// <summary>
    /// Recharge message with id 1969. Tags 1 and 2 are marked required and tags 3 through 11 are
    /// optional. A sender fills the members through their setters so that the matching Specified
    /// getters turn true.
    /// </summary>
    [global::MessageAttribute(1969)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATRORechargeTask
    {
        /// <summary>
        /// Every property in this file works like this one: assigning it stores the value in the
        /// backing field and marks it as set. Reading it just returns the backing field, which is 0
        /// if nothing was ever assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long Charguid {
            get { return _Charguid; }
            set { _Charguid = value; CharguidHasVal = true; }
        }
        /// <summary>
        /// Returns only the HasVal flag; the property read before it has no effect on the result. A
        /// caller that set Charguid = 0 gets true here, while a fresh instance gets false, so an
        /// explicit zero can be told apart from "never assigned". protobuf-net follows the
        /// XSpecified naming convention when deciding whether to write a member.
        /// </summary>
        public bool CharguidSpecified
        {
            get { var _ = Charguid; return CharguidHasVal; }
        }
        /// <summary>
        /// Only the setter raises this flag, and nothing in the class lowers it again. Once a
        /// member has been assigned it stays marked, even if it is later set back to its default
        /// value.
        /// </summary>
        private bool CharguidHasVal;
        /// <summary>
        /// The backing field is public, but writing it directly skips the flag. For example,
        /// _Charguid = 42 leaves CharguidSpecified false, so set values through Charguid instead.
        /// </summary>
        public long _Charguid;

        /// <summary>
        /// Price is the second required tag, stored as a 32-bit int. Any int, including zero or a
        /// negative number, is accepted by the setter without checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int Price {
            get { return _Price; }
            set { _Price = value; PriceHasVal = true; }
        }
        public bool PriceSpecified
        {
            get { var _ = Price; return PriceHasVal; }
        }
        private bool PriceHasVal;
        public int _Price;

        /// <summary>
        /// The first optional string. Tags 3 through 6 all follow this string pattern, with a
        /// Specified check that also tests the value for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, IsPacked = false)]
        public string Account {
            get { return _Account; }
            set { _Account = value; AccountHasVal = true; }
        }
        /// <summary>
        /// Both conditions must hold. Account = "x" gives true. Account = null still raises the
        /// flag but gives false, because the null test fails. A never-assigned Account gives false
        /// because the flag is false.
        /// </summary>
        public bool AccountSpecified
        {
            get { return (Account != null && AccountHasVal); }
        }
        private bool AccountHasVal;
        public string _Account;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, IsPacked = false)]
        public string ChannelId {
            get { return _ChannelId; }
            set { _ChannelId = value; ChannelIdHasVal = true; }
        }
        public bool ChannelIdSpecified
        {
            get { return (ChannelId != null && ChannelIdHasVal); }
        }
        private bool ChannelIdHasVal;
        public string _ChannelId;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, IsPacked = false)]
        public string BingoOrderId {
            get { return _BingoOrderId; }
            set { _BingoOrderId = value; BingoOrderIdHasVal = true; }
        }
        public bool BingoOrderIdSpecified
        {
            get { return (BingoOrderId != null && BingoOrderIdHasVal); }
        }
        private bool BingoOrderIdHasVal;
        public string _BingoOrderId;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, IsPacked = false)]
        public string ChannelOrderId {
            get { return _ChannelOrderId; }
            set { _ChannelOrderId = value; ChannelOrderIdHasVal = true; }
        }
        public bool ChannelOrderIdSpecified
        {
            get { return (ChannelOrderId != null && ChannelOrderIdHasVal); }
        }
        private bool ChannelOrderIdHasVal;
        public string _ChannelOrderId;

        /// <summary>
        /// For a bool member, assigning false still counts as specified. IsYuanBao = false makes
        /// IsYuanBaoSpecified true, which lets a sender state false explicitly instead of leaving
        /// the member out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, IsPacked = false)]
        public bool IsYuanBao {
            get { return _IsYuanBao; }
            set { _IsYuanBao = value; IsYuanBaoHasVal = true; }
        }
        public bool IsYuanBaoSpecified
        {
            get { var _ = IsYuanBao; return IsYuanBaoHasVal; }
        }
        private bool IsYuanBaoHasVal;
        public bool _IsYuanBao;

        /// <summary>
        /// The wire identifies this member by tag 8 alone. Renaming the property keeps
        /// compatibility, but changing the number breaks peers that still use the old tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, IsPacked = false)]
        public int nCoin {
            get { return _nCoin; }
            set { _nCoin = value; nCoinHasVal = true; }
        }
        public bool nCoinSpecified
        {
            get { var _ = nCoin; return nCoinHasVal; }
        }
        private bool nCoinHasVal;
        public int _nCoin;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, IsPacked = false)]
        public int nExtraCoin {
            get { return _nExtraCoin; }
            set { _nExtraCoin = value; nExtraCoinHasVal = true; }
        }
        public bool nExtraCoinSpecified
        {
            get { var _ = nExtraCoin; return nExtraCoinHasVal; }
        }
        private bool nExtraCoinHasVal;
        public int _nExtraCoin;

        /// <summary>
        /// Tags 10 and 11 are optional ints with the same flag behaviour. Zero is a valid assigned
        /// value and is distinct from unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, IsPacked = false)]
        public int RmbId {
            get { return _RmbId; }
            set { _RmbId = value; RmbIdHasVal = true; }
        }
        public bool RmbIdSpecified
        {
            get { var _ = RmbId; return RmbIdHasVal; }
        }
        private bool RmbIdHasVal;
        public int _RmbId;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, IsPacked = false)]
        public int VouchNum {
            get { return _VouchNum; }
            set { _VouchNum = value; VouchNumHasVal = true; }
        }
        public bool VouchNumSpecified
        {
            get { var _ = VouchNum; return VouchNumHasVal; }
        }
        private bool VouchNumHasVal;
        public int _VouchNum;
    }

    #region "WELTATROShenShouData"
    /// <summary>
    /// Holds a bag list of items, a list of equipped units (each with its own item list), a
    /// selection list of int ids, a required maximum selection count and a required guid. Nothing
    /// in the class checks SelectList against MaxSelectCount; any such limit has to be enforced by
    /// the code that fills or reads it.
    /// </summary>
    [global::MessageAttribute(1970)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROShenShouData
    {
        /// <summary>
        /// Created empty at construction, so readers can enumerate it without a null check. An
        /// empty list adds nothing to the encoded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, IsPacked = false)]
        public List<WELTATROShenShouItem> BagList = new List<WELTATROShenShouItem>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, IsPacked = false)]
        public List<WELTATROShenShouUnit> EquipedList = new List<WELTATROShenShouUnit>();

        /// <summary>
        /// MaxSelectCount is held as a plain int. The setter does not compare it with
        /// SelectList.Count, so a list of 5 entries next to a maximum of 3 is representable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int MaxSelectCount {
            get { return _MaxSelectCount; }
            set { _MaxSelectCount = value; MaxSelectCountHasVal = true; }
        }
        public bool MaxSelectCountSpecified
        {
            get { var _ = MaxSelectCount; return MaxSelectCountHasVal; }
        }
        private bool MaxSelectCountHasVal;
        public int _MaxSelectCount;

        /// <summary>
        /// Unpacked repeated ints: each element is written as its own tag-4 entry. For example, [3,
        /// 7] becomes two separate field-4 values rather than one length-prefixed block. Order is
        /// kept on decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, IsPacked = false)]
        public List<int> SelectList = new List<int>();

        /// <summary>
        /// Tag 5 follows the tag-4 list. It is a 64-bit id, so values beyond int range fit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, IsPacked = false)]
        public long ShenShouGuid {
            get { return _ShenShouGuid; }
            set { _ShenShouGuid = value; ShenShouGuidHasVal = true; }
        }
        public bool ShenShouGuidSpecified
        {
            get { var _ = ShenShouGuid; return ShenShouGuidHasVal; }
        }
        private bool ShenShouGuidHasVal;
        public long _ShenShouGuid;
    }

    /// <summary>
    /// An equipped unit: a required int Id and the items attached to it. It reuses
    /// WELTATROShenShouItem, the same type that the bag list holds.
    /// </summary>
    [global::MessageAttribute(1971)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROShenShouUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int Id {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var _ = Id; return IdHasVal; }
        }
        private bool IdHasVal;
        public int _Id;

        /// <summary>
        /// Starts as an empty list. Whether an item may appear both here and in the bag list is not
        /// constrained by this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, IsPacked = false)]
        public List<WELTATROShenShouItem> Equipment = new List<WELTATROShenShouItem>();
    }

    /// <summary>
    /// A single item. Tags 1 through 5 are required scalars, and tag 6 is an unpacked list of ints.
    /// A reader gets a 0 for any required scalar the sender never assigned, unless it checks the
    /// matching Specified getter.
    /// </summary>
    [global::MessageAttribute(1972)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROShenShouItem
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int Id {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var _ = Id; return IdHasVal; }
        }
        private bool IdHasVal;
        public int _Id;

        /// <summary>
        /// A 64-bit per-instance id, kept separate from the int Id at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public long Guid {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var _ = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal;
        public long _Guid;

        /// <summary>
        /// StarCount, Level and Exp are independent ints. Nothing here ties Exp to Level or caps
        /// StarCount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int StarCount {
            get { return _StarCount; }
            set { _StarCount = value; StarCountHasVal = true; }
        }
        public bool StarCountSpecified
        {
            get { var _ = StarCount; return StarCountHasVal; }
        }
        private bool StarCountHasVal;
        public int _StarCount;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, IsPacked = false)]
        public int Level {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var _ = Level; return LevelHasVal; }
        }
        private bool LevelHasVal;
        public int _Level;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, IsPacked = false)]
        public int Exp {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { var _ = Exp; return ExpHasVal; }
        }
        private bool ExpHasVal;
        public int _Exp;

        /// <summary>
        /// A flat, unpacked int list. The contract keeps only element order, so any grouping of
        /// these values must be agreed between writer and reader outside this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, IsPacked = false)]
        public List<int> AttrAndValue = new List<int>();
    }
    #endregion

    // 天行豹哥排行榜
    #region WELTATROTianXingBaoGeRank
    [global::MessageAttribute(1973)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROTianXingBaoGeRecord
    {
        /// <summary>
        /// A rank record with a required 64-bit player id and a required name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long PlayerId {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }
        public bool PlayerIdSpecified
        {
            get { var _ = PlayerId; return PlayerIdHasVal; }
        }
        private bool PlayerIdHasVal;
        public long _PlayerId;

        /// <summary>
        /// Although the attribute marks it required, the Specified getter still reports false when
        /// PlayerName is null. Assigning null therefore leaves it unspecified, just as an optional
        /// string would be.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public string PlayerName {
            get { return _PlayerName; }
            set { _PlayerName = value; PlayerNameHasVal = true; }
        }
        public bool PlayerNameSpecified
        {
            get { return (PlayerName != null && PlayerNameHasVal); }
        }
        private bool PlayerNameHasVal;
        public string _PlayerName;
    }

    #endregion

    #region 天道
    /// <summary>
    /// 玩家天道数据
    /// </summary>
    [global::MessageAttribute(1974)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLadderData
    {
        /// <summary>
        /// 天道积分
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int Score {
            // Score is tag 1 of this message. Like every int here, any value including negatives
            // is stored as given.
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }
        public bool ScoreSpecified
        {
            get { var _ = Score; return ScoreHasVal; }
        }
        /// <summary>
        /// This flag is separate from the one with the same name in WELTATROMySeasonRankData and
        /// WELTATROUserLadderRecord, since each class has its own private flag.
        /// </summary>
        private bool ScoreHasVal;
        public int _Score;
        /// <summary>
        /// 声望
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int Honor {
            get { return _Honor; }
            set { _Honor = value; HonorHasVal = true; }
        }
        public bool HonorSpecified
        {
            get { var _ = Honor; return HonorHasVal; }
        }
        private bool HonorHasVal;
        public int _Honor;
        /// <summary>
        /// 声望奖励领取状态LadderHonorAwrdFlag
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int HonorBonusFlag {
            // HonorBonusFlag is stored as a plain int. This class does not interpret its bits, so
            // any decoding lives elsewhere.
            get { return _HonorBonusFlag; }
            set { _HonorBonusFlag = value; HonorBonusFlagHasVal = true; }
        }
        public bool HonorBonusFlagSpecified
        {
            get { var _ = HonorBonusFlag; return HonorBonusFlagHasVal; }
        }
        private bool HonorBonusFlagHasVal;
        public int _HonorBonusFlag;
        /// <summary>
        /// 时间信息，用8位十进制整数表示
        /// 8=存储结构字段个数
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, IsPacked = false)]
        public int DateInfo {
            get { return _DateInfo; }
            set { _DateInfo = value; DateInfoHasVal = true; }
        }
        public bool DateInfoSpecified
        {
            get { var _ = DateInfo; return DateInfoHasVal; }
        }
        private bool DateInfoHasVal;
        /// <summary>
        /// The summary describes an eight-digit decimal value; the largest such value, 99999999,
        /// fits well inside int's maximum of 2147483647. The setter does not enforce the digit
        /// count.
        /// </summary>
        public int _DateInfo;
        /// <summary>
        /// 天道任务列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, IsPacked = false)]
        public List<WELTATROLadderMissionUnit> LadderMission = new List<WELTATROLadderMissionUnit>();
        /// <summary>
        /// 今日天道胜利数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, IsPacked = false)]
        public int WinCount {
            // WinCount is tag 5 but is declared after the tag-6 mission list. The wire identifies
            // fields by tag number, so source order has no effect on encoding.
            get { return _WinCount; }
            set { _WinCount = value; WinCountHasVal = true; }
        }
        public bool WinCountSpecified
        {
            get { var _ = WinCount; return WinCountHasVal; }
        }
        private bool WinCountHasVal;
        public int _WinCount;
        /// <summary>
        /// 近期胜率相关字段（功能：近20场胜率、周榜使用的积分等）
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, IsPacked = false)]
        public List<WELTATROMySeasonRankData> MySeasonRankData = new List<WELTATROMySeasonRankData>();
        /// <summary>
        /// 进入天道总次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, IsPacked = false)]
        public int CombatCount {
            // CombatCount is tag 7 and CombatWinCount is tag 8, both declared after the tag-9
            // list. Nothing checks that the win count stays at or below CombatCount.
            get { return _CombatCount; }
            set { _CombatCount = value; CombatCountHasVal = true; }
        }
        public bool CombatCountSpecified
        {
            get { var _ = CombatCount; return CombatCountHasVal; }
        }
        private bool CombatCountHasVal;
        public int _CombatCount;
        /// <summary>
        /// 天道总胜利次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, IsPacked = false)]
        public int CombatWinCount {
            get { return _CombatWinCount; }
            set { _CombatWinCount = value; CombatWinCountHasVal = true; }
        }
        public bool CombatWinCountSpecified
        {
            get { var _ = CombatWinCount; return CombatWinCountHasVal; }
        }
        private bool CombatWinCountHasVal;
        public int _CombatWinCount;
        /// <summary>
        /// 玩家当前连胜记录
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, IsPacked = false)]
        public int WinningStreak {
            // An int counter with no bounds check. A value of zero set through the setter still
            // counts as specified.
            get { return _WinningStreak; }
            set { _WinningStreak = value; WinningStreakHasVal = true; }
        }
        public bool WinningStreakSpecified
        {
            get { var _ = WinningStreak; return WinningStreakHasVal; }
        }
        private bool WinningStreakHasVal;
        public int _WinningStreak;
        /// <summary>
        /// 天道赛季匹配度
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, IsPacked = false)]
        public int SeasonMatch {
            // Tag 11 is the highest tag in this message, and tag 9 is the season-rank list. New
            // members need an unused tag number.
            get { return _SeasonMatch; }
            set { _SeasonMatch = value; SeasonMatchHasVal = true; }
        }
        public bool SeasonMatchSpecified
        {
            get { var _ = SeasonMatch; return SeasonMatchHasVal; }
        }
        private bool SeasonMatchHasVal;
        public int _SeasonMatch;
    }
    /// <summary>
    /// Per-season score entry used inside WELTATROLadderData; both fields are required.
    /// </summary>
    [global::MessageAttribute(1975)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROMySeasonRankData
    {
        /// <summary>
        /// Entries in the tag-9 list of WELTATROLadderData are not keyed, so nothing prevents two
        /// entries from sharing the same SeasonId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int SeasonId {
            get { return _SeasonId; }
            set { _SeasonId = value; SeasonIdHasVal = true; }
        }
        public bool SeasonIdSpecified
        {
            get { var _ = SeasonId; return SeasonIdHasVal; }
        }
        private bool SeasonIdHasVal;
        public int _SeasonId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int Score {
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }
        public bool ScoreSpecified
        {
            get { var _ = Score; return ScoreHasVal; }
        }
        private bool ScoreHasVal;
        public int _Score;
    }

    /// <summary>
    /// 任务Unit
    /// </summary>
    [global::MessageAttribute(1976)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLadderMissionUnit
    {
        /// <summary>
        /// 任务类型
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int MissionType {
            get { return _MissionType; }
            set { _MissionType = value; MissionTypeHasVal = true; }
        }
        public bool MissionTypeSpecified
        {
            // Identical in effect to the other Specified getters. The this qualifier changes
            // nothing, and the result is the flag alone.
            get { var _ = this.MissionType; return MissionTypeHasVal; }
        }
        private bool MissionTypeHasVal;
        public int _MissionType;
        /// <summary>
        /// 任务当前进度
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int CurProgress {
            get { return _CurProgress; }
            set { _CurProgress = value; CurProgressHasVal = true; }
        }
        public bool CurProgressSpecified
        {
            get { var _ = CurProgress; return CurProgressHasVal; }
        }
        private bool CurProgressHasVal;
        public int _CurProgress;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int MissionTarget {
            // The setter does not compare MissionTarget with CurProgress, so progress above the
            // target is representable.
            get { return _MissionTarget; }
            set { _MissionTarget = value; MissionTargetHasVal = true; }
        }
        public bool MissionTargetSpecified
        {
            get { var _ = MissionTarget; return MissionTargetHasVal; }
        }
        private bool MissionTargetHasVal;
        public int _MissionTarget;
        /// <summary>
        /// 是否领取
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, IsPacked = false)]
        public bool IsAward {
            // The bool is required. Assigning false still raises IsAwardHasVal, so an explicit
            // false counts as specified.
            get { return _IsAward; }
            set { _IsAward = value; IsAwardHasVal = true; }
        }
        public bool IsAwardSpecified
        {
            get { var _ = IsAward; return IsAwardHasVal; }
        }
        private bool IsAwardHasVal;
        public bool _IsAward;
    }

    /// <summary>
    /// [8494]比我高一级的玩家的积分
    /// </summary>
    [global::MessageAttribute(1977)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROUserLadderRecord
    {
        /// <summary>
        /// 玩家guid
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long PlayerGuid {
            // A required 64-bit guid. Together with AwardTableId and Score it forms one ladder
            // record.
            get { return _PlayerGuid; }
            set { _PlayerGuid = value; PlayerGuidHasVal = true; }
        }
        public bool PlayerGuidSpecified
        {
            get { var _ = PlayerGuid; return PlayerGuidHasVal; }
        }
        private bool PlayerGuidHasVal;
        public long _PlayerGuid;
        /// <summary>
        /// 玩家等级Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int AwardTableId {
            // AwardTableId is an int id. The lookup of what it refers to happens outside this
            // contract.
            get { return _AwardTableId; }
            set { _AwardTableId = value; AwardTableIdHasVal = true; }
        }
        public bool AwardTableIdSpecified
        {
            get { var _ = AwardTableId; return AwardTableIdHasVal; }
        }
        private bool AwardTableIdHasVal;
        public int _AwardTableId;
        /// <summary>
        /// 积分
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int Score {
            // An int score that is independent of WELTATROLadderData.Score; each record carries
            // its own copy.
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }
        public bool ScoreSpecified
        {
            get { var _ = Score; return ScoreHasVal; }
        }
        private bool ScoreHasVal;
        public int _Score;
    }
    #endregion "天道"

    #region 监控数据
    /// <summary>
    /// 监控数据列表
    /// </summary>
    [global::MessageAttribute(1978)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROMonitorData
    {
        /// <summary>
        /// Starts as an empty list of monitor units. An empty list encodes to nothing for tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, IsPacked = false)]
        public List<WELTATROMonitorUnit> MonitorList = new List<WELTATROMonitorUnit>();
        /// <summary>
        /// 服务器启动时长，单位分钟
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int Time {
            // Minutes stored as an int. For example, 30 days of uptime is 43200 minutes, far below
            // the int limit.
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified
        {
            get { var _ = Time; return TimeHasVal; }
        }
        private bool TimeHasVal;
        public int _Time;
        /// <summary>
        /// 战场监控等级[8782]
        /// 1：检测经常性高于战场等级40的角色
        /// 2：检测经常性高于战场等级45的角色
        /// 3：检测经常性高于战场等级50的角色
        /// 4：退出战场并断线检测经常性高于战场等级40的角色
        /// 5：退出战场并断线检测经常性高于战场等级45的角色
        /// 6：退出战场并断线检测经常性高于战场等级50的角色
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int Level {
            // The setter accepts any int. The range listed in the summary is not checked here, so
            // callers must validate it.
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { var _ = Level; return LevelHasVal; }
        }
        private bool LevelHasVal;
        public int _Level;
    }
    /// <summary>
    /// A single monitored value: a required int type id, a required 64-bit value and an optional
    /// 64-bit delta.
    /// </summary>
    [global::MessageAttribute(1979)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROMonitorUnit
    {
        /// <summary>
        /// 监控类型
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int Id {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var _ = Id; return IdHasVal; }
        }
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 监控值
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public long Value {
            // Value is 64-bit, so counters that grow past 2147483647 are still held without
            // overflow.
            get { return _Value; }
            set { _Value = value; ValueHasVal = true; }
        }
        public bool ValueSpecified
        {
            get { var _ = Value; return ValueHasVal; }
        }
        private bool ValueHasVal;
        public long _Value;
        /// <summary>
        /// 比前一批的增量
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, IsPacked = false)]
        public long DelValue {
            // Unlike Id and Value, this member is optional. A unit built without calling this
            // setter has DelValueSpecified false, so the delta can be left out of the encoded
            // message.
            get { return _DelValue; }
            set { _DelValue = value; DelValueHasVal = true; }
        }
        public bool DelValueSpecified
        {
            get { var _ = DelValue; return DelValueHasVal; }
        }
        private bool DelValueHasVal;
        public long _DelValue;
    }
    #endregion "监控数据"

    #region 限购相关数据
    /// <summary>
    /// 精英限购数据
    /// </summary>
    [global::MessageAttribute(1980)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROJingXiXianGouUnit
    {
        /// <summary>
        /// TYPE_JING_YING_XIAN_GOU = 5
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int Id {
            // A required int id. The existing summary names one constant value, but the setter
            // accepts any int.
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { var _ = Id; return IdHasVal; }
        }
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 下架时间
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public long DelTime {
            // A 64-bit time value. This class does not fix its unit or epoch.
            get { return _DelTime; }
            set { _DelTime = value; DelTimeHasVal = true; }
        }
        public bool DelTimeSpecified
        {
            get { var _ = DelTime; return DelTimeHasVal; }
        }
        private bool DelTimeHasVal;
        public long _DelTime;

        /// <summary>
        /// The only optional member in this message. TypeSpecified remains false until the setter
        /// is called, even though reading Type returns 0 meanwhile.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, IsPacked = false)]
        public int Type {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { var _ = Type; return TypeHasVal; }
        }
        private bool TypeHasVal;
        public int _Type;
    }
    #endregion

    #region 世界杯
    /// <summary>
    /// Groups a current match, the previous match and a rank list. The two match properties are
    /// message-typed and marked required. The rank list starts empty.
    /// </summary>
    [global::MessageAttribute(1981)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupData
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public WELTATROWorldCupMatchData CurMatchData {
            // For a message-typed member, the Specified getter below needs both the flag and a
            // non-null value. CurMatchData = null raises the flag, but CurMatchDataSpecified stays
            // false.
            get { return _CurMatchData; }
            set { _CurMatchData = value; CurMatchDataHasVal = true; }
        }
        public bool CurMatchDataSpecified
        {
            get { return (CurMatchData != null && CurMatchDataHasVal); }
        }
        private bool CurMatchDataHasVal;
        public WELTATROWorldCupMatchData _CurMatchData;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public WELTATROWorldCupLastMatchData LastMatchData {
            get { return _LastMatchData; }
            set { _LastMatchData = value; LastMatchDataHasVal = true; }
        }
        public bool LastMatchDataSpecified
        {
            // The same null-and-flag test as CurMatchDataSpecified, applied to the last-match
            // record.
            get { return (LastMatchData != null && LastMatchDataHasVal); }
        }
        private bool LastMatchDataHasVal;
        public WELTATROWorldCupLastMatchData _LastMatchData;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, IsPacked = false)]
        public List<WELTATROWorldCupRankUnit> RankList = new List<WELTATROWorldCupRankUnit>();
    }

    /// <summary>
    /// Two independent repeated fields. Nothing in this class keeps PlayerGuid.Count equal to
    /// PlayerName.Count, so code that matches them by index must check both lengths.
    /// </summary>
    [global::MessageAttribute(1982)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROTianDaoShengYuanRank
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, IsPacked = false)]
        public List<long> PlayerGuid = new List<long>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, IsPacked = false)]
        public List<string> PlayerName = new List<string>();
    }

    /// <summary>
    /// One match with a required int id and three unpacked bet lists, all starting empty. The same
    /// character guid could appear in more than one list, because the contract has no cross-list
    /// check.
    /// </summary>
    [global::MessageAttribute(1983)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupMatchData
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int MatchId {
            get { return _MatchId; }
            set { _MatchId = value; MatchIdHasVal = true; }
        }
        public bool MatchIdSpecified
        {
            get { var _ = MatchId; return MatchIdHasVal; }
        }
        private bool MatchIdHasVal;
        public int _MatchId;

        /// <summary>
        /// Each list entry is a WELTATROWorldCupBetUnit with a 64-bit guid and an int point value.
        /// Tags 2, 3 and 4 keep the three lists apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, IsPacked = false)]
        public List<WELTATROWorldCupBetUnit> Team1WinList = new List<WELTATROWorldCupBetUnit>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, IsPacked = false)]
        public List<WELTATROWorldCupBetUnit> Team2WinList = new List<WELTATROWorldCupBetUnit>();

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, IsPacked = false)]
        public List<WELTATROWorldCupBetUnit> DrawList = new List<WELTATROWorldCupBetUnit>();
    }

    /// <summary>
    /// The previous match, with a required id and a list of per-character results that uses the
    /// separate WELTATROWorldCupBetLastUnit contract.
    /// </summary>
    [global::MessageAttribute(1984)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupLastMatchData
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public int MatchId {
            get { return _MatchId; }
            set { _MatchId = value; MatchIdHasVal = true; }
        }
        public bool MatchIdSpecified
        {
            get { var _ = MatchId; return MatchIdHasVal; }
        }
        private bool MatchIdHasVal;
        public int _MatchId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, IsPacked = false)]
        public List<WELTATROWorldCupBetLastUnit> ResultData = new List<WELTATROWorldCupBetLastUnit>();
    }

    [global::MessageAttribute(1985)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupBetUnit
    {
        /// <summary>
        /// A required 64-bit character guid. Setting it to 0 through the setter still counts as
        /// specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long CharGuid {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }
        public bool CharGuidSpecified
        {
            get { var _ = CharGuid; return CharGuidHasVal; }
        }
        private bool CharGuidHasVal;
        public long _CharGuid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int WorldCupPoint {
            // An int point value. The setter does not bound it, so negatives are stored as given.
            get { return _WorldCupPoint; }
            set { _WorldCupPoint = value; WorldCupPointHasVal = true; }
        }
        public bool WorldCupPointSpecified
        {
            get { var _ = WorldCupPoint; return WorldCupPointHasVal; }
        }
        private bool WorldCupPointHasVal;
        public int _WorldCupPoint;
    }

    /// <summary>
    /// Same shape as WELTATROWorldCupBetUnit but a separate contract, so the two can change apart while
    /// staying on distinct message ids.
    /// </summary>
    [global::MessageAttribute(1986)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupBetLastUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long CharGuid {
            // Same flag behaviour as WELTATROWorldCupBetUnit.CharGuid, but the property lives in a
            // different contract with its own id.
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }
        public bool CharGuidSpecified
        {
            get { var _ = CharGuid; return CharGuidHasVal; }
        }
        private bool CharGuidHasVal;
        public long _CharGuid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public int WorldCupPoint {
            get { return _WorldCupPoint; }
            set { _WorldCupPoint = value; WorldCupPointHasVal = true; }
        }
        public bool WorldCupPointSpecified
        {
            get { var _ = WorldCupPoint; return WorldCupPointHasVal; }
        }
        private bool WorldCupPointHasVal;
        public int _WorldCupPoint;
    }

    /// <summary>
    /// One rank row with a required guid, name and point value. Row order in RankList is whatever
    /// the sender writes, since this class does no sorting.
    /// </summary>
    [global::MessageAttribute(1987)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWorldCupRankUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, IsPacked = false)]
        public long CharGuid {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }
        public bool CharGuidSpecified
        {
            get { var _ = CharGuid; return CharGuidHasVal; }
        }
        private bool CharGuidHasVal;
        public long _CharGuid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, IsPacked = false)]
        public string CharName {
            get { return _CharName; }
            set { _CharName = value; CharNameHasVal = true; }
        }
        public bool CharNameSpecified
        {
            // True only for a non-null name that was assigned through the setter. A null CharName
            // reads as unspecified despite the required marking.
            get { return (CharName != null && CharNameHasVal); }
        }
        private bool CharNameHasVal;
        public string _CharName;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, IsPacked = false)]
        public int WorldCupPoint {
            // The third required member. A score of 0 set through the setter is reported as
            // specified, which tells it apart from a row built without a score.
            get { return _WorldCupPoint; }
            set { _WorldCupPoint = value; WorldCupPointHasVal = true; }
        }
        public bool WorldCupPointSpecified
        {
            get { var _ = WorldCupPoint; return WorldCupPointHasVal; }
        }
        private bool WorldCupPointHasVal;
        public int _WorldCupPoint;
    }
    #endregion
}
