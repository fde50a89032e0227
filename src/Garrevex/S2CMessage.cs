/*
 * Defines protobuf-net contracts for a run of messages, each class tagged with a distinct number
 * from 1532 to 1562 in declaration order and holding data only, with no behavior. Every non-list
 * member follows one pattern: a public backing field, a private HasVal flag that only the property
 * setter raises, and a Specified property that reports that flag, with object-typed members also
 * requiring a non-null value. protobuf-net reads these Specified properties to decide whether to
 * write a member, so a value reaches the wire only when it was assigned through its property.
 * Deserialization assigns through the same attributed properties, so members present in received
 * data report Specified as true. Repeated members are plain lists created empty at construction,
 * and peers stay compatible through the ProtoMember tag numbers, not through declaration order.
 */
using ProtoBuf;

namespace Garrevex
{
	//==============================战场信息
	[Message(1532)]
	[ProtoContract]
	public class GC_BossBattlefieldInfo
	{
		/// <summary>
		/// Raised only by the MyRank setter. Writing _MyRank directly leaves this false, so
		/// MyRankSpecified stays false and tag 2 is left out even when _MyRank holds, say, 5.
		/// </summary>
		private bool MyRankHasVal;
		public int _MyRank;
		[ProtoMember(2, IsRequired = false)]
		public int MyRank { get { return _MyRank; } set { _MyRank = value; MyRankHasVal = true; } }
		/// <summary>
		/// Reflects assignment, not value: after MyRank = 0 this is true, while on an instance
		/// whose MyRank was never set it is false, although _MyRank reads 0 in both cases.
		/// </summary>
		public bool MyRankSpecified { get { return MyRankHasVal; } }
		private bool MyDamageHasVal;
		public long _MyDamage;
		[ProtoMember(3, IsRequired = false)]
		public long MyDamage { get { return _MyDamage; } set { _MyDamage = value; MyDamageHasVal = true; } }
		public bool MyDamageSpecified { get { return MyDamageHasVal; } }
		private bool BossMaxHpHasVal;
		public long _BossMaxHp;
		[ProtoMember(4, IsRequired = false)]
		public long BossMaxHp { get { return _BossMaxHp; } set { _BossMaxHp = value; BossMaxHpHasVal = true; } }
		public bool BossMaxHpSpecified { get { return BossMaxHpHasVal; } }
		/// <summary>
		/// Current HP follows the same flag rule as _BossMaxHp. Each of the two reports Specified
		/// on its own, so a message may carry either one without the other.
		/// </summary>
		private bool BossCcurHpHasVal;
		public long _BossCcurHp;
		[ProtoMember(5, IsRequired = false)]
		public long BossCcurHp { get { return _BossCcurHp; } set { _BossCcurHp = value; BossCcurHpHasVal = true; } }
		public bool BossCcurHpSpecified { get { return BossCcurHpHasVal; } }
		private bool RedDamageHasVal;
		public long _RedDamage;
		[ProtoMember(6, IsRequired = false)]
		public long RedDamage { get { return _RedDamage; } set { _RedDamage = value; RedDamageHasVal = true; } }
		public bool RedDamageSpecified { get { return RedDamageHasVal; } }
		private bool BlueDamageHasVal;
		public long _BlueDamage;
		[ProtoMember(7, IsRequired = false)]
		public long BlueDamage { get { return _BlueDamage; } set { _BlueDamage = value; BlueDamageHasVal = true; } }
		public bool BlueDamageSpecified { get { return BlueDamageHasVal; } }
		/// <summary>
		/// The three kill-count members (tags 8 to 10) are independent ints, so nothing here ties
		/// the red and blue counts to NormalBossMaxCount. A receiver should check each Specified
		/// flag instead of assuming all three arrive together.
		/// </summary>
		private bool NormalBossMaxCountHasVal;
		public int _NormalBossMaxCount;
		[ProtoMember(8, IsRequired = false)]
		public int NormalBossMaxCount { get { return _NormalBossMaxCount; } set { _NormalBossMaxCount = value; NormalBossMaxCountHasVal = true; } }
		public bool NormalBossMaxCountSpecified { get { return NormalBossMaxCountHasVal; } }
		private bool RedKillNormalBossCountHasVal;
		public int _RedKillNormalBossCount;
		[ProtoMember(9, IsRequired = false)]
		public int RedKillNormalBossCount { get { return _RedKillNormalBossCount; } set { _RedKillNormalBossCount = value; RedKillNormalBossCountHasVal = true; } }
		public bool RedKillNormalBossCountSpecified { get { return RedKillNormalBossCountHasVal; } }
		private bool BuleKillNormalBossCountHasVal;
		public int _BuleKillNormalBossCount;
		[ProtoMember(10, IsRequired = false)]
		public int BuleKillNormalBossCount { get { return _BuleKillNormalBossCount; } set { _BuleKillNormalBossCount = value; BuleKillNormalBossCountHasVal = true; } }
		public bool BuleKillNormalBossCountSpecified { get { return BuleKillNormalBossCountHasVal; } }
		/// <summary>
		/// Tag 1 is declared after tag 10. protobuf-net matches members by tag number, so moving
		/// this line changes nothing, but renumbering it would stop peers from reading it. The list
		/// has no Specified flag: an empty list adds nothing to the output, and received items are
		/// appended to the list created here.
		/// </summary>
		[ProtoMember(1)]
		public System.Collections.Generic.List<WorldBossDamageUnit> RankList = new System.Collections.Generic.List<WorldBossDamageUnit>();
        private bool WorldBossIdHasVal;
        public int _WorldBossId;
        /// <summary>
        /// This is the only member of the class marked IsRequired = true. WorldBossIdSpecified
        /// still depends only on whether the setter ran.
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        public int WorldBossId { get { return _WorldBossId; } set { _WorldBossId = value; WorldBossIdHasVal = true; } }
        public bool WorldBossIdSpecified { get { return WorldBossIdHasVal; } }
    }

	[Message(1533)]
	[ProtoContract]
	public class GC_BattlefieldBossIcon
	{
		private bool IconStateHasVal;
		public bool _IconState;
		[ProtoMember(1, IsRequired = false)]
		public bool IconState { get { return _IconState; } set { _IconState = value; IconStateHasVal = true; } }
		/// <summary>
		/// _IconState is false by default, so this flag is the only way to tell an explicitly sent
		/// false from a message that carried no icon state.
		/// </summary>
		public bool IconStateSpecified { get { return IconStateHasVal; } }
	}

	/// <summary>
	/// The three int members and the object member carry separate flags, so a sync message may fill
	/// in any subset of them.
	/// </summary>
	[Message(1534)]
	[ProtoContract]
	public class SS_SyncBattlefieldPlayerData
	{
		private bool TypeHasVal;
		public int _Type;
		[ProtoMember(1, IsRequired = false)]
		public int Type { get { return _Type; } set { _Type = value; TypeHasVal = true; } }
		public bool TypeSpecified { get { return TypeHasVal; } }
		private bool PlayerGuidHasVal;
		public long _PlayerGuid;
		[ProtoMember(2, IsRequired = false)]
		public long PlayerGuid { get { return _PlayerGuid; } set { _PlayerGuid = value; PlayerGuidHasVal = true; } }
		public bool PlayerGuidSpecified { get { return PlayerGuidHasVal; } }
		private bool BattleCampHasVal;
		public int _BattleCamp;
		[ProtoMember(3, IsRequired = false)]
		public int BattleCamp { get { return _BattleCamp; } set { _BattleCamp = value; BattleCampHasVal = true; } }
		public bool BattleCampSpecified { get { return BattleCampHasVal; } }
		private bool BattlefieldPlayerDataHasVal;
		public WELTATROBattlefieldPlayerData _BattlefieldPlayerData;
		[ProtoMember(4, IsRequired = false)]
		public WELTATROBattlefieldPlayerData BattlefieldPlayerData { get { return _BattlefieldPlayerData; } set { _BattlefieldPlayerData = value; BattlefieldPlayerDataHasVal = true; } }
		/// <summary>
		/// Unlike the int members, this also needs a non-null object. After BattlefieldPlayerData =
		/// null the flag is set but this returns false, so nothing is written for tag 4.
		/// </summary>
		public bool BattlefieldPlayerDataSpecified { get { return BattlefieldPlayerData != null && BattlefieldPlayerDataHasVal; } }
	}

    //魂力
    [Message(1535)]
    [ProtoContract]
    public class CG_UnlockingSoulPower
    {
        private bool UnLockIdHasVal;
        public int _UnLockId;
        [ProtoMember(1, IsRequired = false)]
        public int UnLockId { get { return _UnLockId; } set { _UnLockId = value; UnLockIdHasVal = true; } }
        public bool UnLockIdSpecified { get { return UnLockIdHasVal; } }
    }
    /// <summary>
    /// The reply wraps one WELTATROSoulPowerData object. SoulPowerDataSpecified uses the same
    /// null-plus-flag rule as BattlefieldPlayerData above.
    /// </summary>
    [Message(1536)]
    [ProtoContract]
    public class GC_UnlockingSoulPower
    {
        private bool SoulPowerDataHasVal;
        public WELTATROSoulPowerData _SoulPowerData;
        [ProtoMember(1, IsRequired = false)]
        public WELTATROSoulPowerData SoulPowerData { get { return _SoulPowerData; } set { _SoulPowerData = value; SoulPowerDataHasVal = true; } }
        public bool SoulPowerDataSpecified { get { return SoulPowerData != null && SoulPowerDataHasVal; } }
    }
    [Message(1537)]
    [ProtoContract]
    public class CG_UpOrLockSoulPower
    {
        /// <summary>
        /// Type and TableId have independent flags. A sender that sets only Type leaves
        /// TableIdSpecified false, and the receiver then sees _TableId as 0.
        /// </summary>
        private bool TypeHasVal;
        public int _Type;
        [ProtoMember(1, IsRequired = false)]
        public int Type { get { return _Type; } set { _Type = value; TypeHasVal = true; } }
        public bool TypeSpecified { get { return TypeHasVal; } }
        private bool TableIdHasVal;
        public int _TableId;
        [ProtoMember(2, IsRequired = false)]
        public int TableId { get { return _TableId; } set { _TableId = value; TableIdHasVal = true; } }
        public bool TableIdSpecified { get { return TableIdHasVal; } }

    }
    [Message(1538)]
    [ProtoContract]
    public class CG_DecomposeSoulPower
    {
        /// <summary>
        /// A plain List keeps duplicates, so the same id added twice is sent twice. An empty list
        /// sends no tag-1 data at all.
        /// </summary>
        [ProtoMember(1)]
        public System.Collections.Generic.List<long> DecomposeIdList = new System.Collections.Generic.List<long>();
    }
 
    //兴運在手
    [Message(1539)]
    [ProtoContract]
    public class CG_XingYunUserData_Ask
    {
    }
    [Message(1540)]
    [ProtoContract]
    public class GC_XingYunUserData_Ret
    {
        private bool XingYunUserDataHasVal;
        public WELTATROXingYunUserData _XingYunUserData;
        /// <summary>
        /// This is IsRequired = true, yet XingYunUserDataSpecified stays false until a non-null
        /// object is assigned through the property, including on a freshly constructed reply.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public WELTATROXingYunUserData XingYunUserData { get { return _XingYunUserData; } set { _XingYunUserData = value; XingYunUserDataHasVal = true; } }
        public bool XingYunUserDataSpecified { get { return XingYunUserData != null && XingYunUserDataHasVal; } }
    }
    [Message(1541)]
    [ProtoContract]
    public class CG_XingYunExtra_Ask
    {
        /// <summary>
        /// Optional. When the setter is never called, RepleaceGuideEventIdSpecified is false and
        /// _RepleaceGuideEventId reads 0.
        /// </summary>
        private bool RepleaceGuideEventIdHasVal;
        public int _RepleaceGuideEventId;
        [ProtoMember(1, IsRequired = false)]
        public int RepleaceGuideEventId { get { return _RepleaceGuideEventId; } set { _RepleaceGuideEventId = value; RepleaceGuideEventIdHasVal = true; } }
        public bool RepleaceGuideEventIdSpecified { get { return RepleaceGuideEventIdHasVal; } }
    }
    
    [Message(1542)]
    [ProtoContract]
    public class GC_XingYunExtra_Ret
    {
        private bool XingYunExtraDataHasVal;
        public WELTATROExtractXingYunGuideEventData _XingYunExtraData;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROExtractXingYunGuideEventData XingYunExtraData { get { return _XingYunExtraData; } set { _XingYunExtraData = value; XingYunExtraDataHasVal = true; } }
        public bool XingYunExtraDataSpecified { get { return XingYunExtraData != null && XingYunExtraDataHasVal; } }
        /// <summary>
        /// XingYunBlessEvent is the only member of this class not marked IsRequired. A reply with
        /// no bless event keeps it null, and its Specified property then returns false.
        /// </summary>
        private bool XingYunBlessEventHasVal;
        public WELTATROXingYunBlessEventData _XingYunBlessEvent;
        [ProtoMember(2, IsRequired = false)]
        public WELTATROXingYunBlessEventData XingYunBlessEvent { get { return _XingYunBlessEvent; } set { _XingYunBlessEvent = value; XingYunBlessEventHasVal = true; } }
        public bool XingYunBlessEventSpecified { get { return XingYunBlessEvent != null && XingYunBlessEventHasVal; } }
        private bool XingYunCurLuckyValueHasVal;
        public int _XingYunCurLuckyValue;
        [ProtoMember(3, IsRequired = true)]
        public int XingYunCurLuckyValue { get { return _XingYunCurLuckyValue; } set { _XingYunCurLuckyValue = value; XingYunCurLuckyValueHasVal = true; } }
        public bool XingYunCurLuckyValueSpecified { get { return XingYunCurLuckyValueHasVal; } }
        private bool XingYunExtraCountHasVal;
        public int _XingYunExtraCount;
        [ProtoMember(4, IsRequired = true)]
        public int XingYunExtraCount { get { return _XingYunExtraCount; } set { _XingYunExtraCount = value; XingYunExtraCountHasVal = true; } }
        public bool XingYunExtraCountSpecified { get { return XingYunExtraCountHasVal; } }
        /// <summary>
        /// Holds the same element type as the single XingYunExtraData at tag 1, but under its own
        /// tag. The single object and the list are separate members that the code does not link.
        /// </summary>
        [ProtoMember(5)]
        public System.Collections.Generic.List<WELTATROExtractXingYunGuideEventData> XingYunExtraGuideEventList = new System.Collections.Generic.List<WELTATROExtractXingYunGuideEventData>();
    }

    /// <summary>
    /// Has no members, so an instance serializes to an empty protobuf body. It differs from other
    /// empty requests only by its class and Message number.
    /// </summary>
    [Message(1543)]
    [ProtoContract]
    public class CG_XingYunGetBlessEventReward_Ask
    {
    }
    [Message(1544)]
    [ProtoContract]
    public class GC_XingYunGetBlessEventReward_Ret
    {
        private bool IsSuccessHasVal;
        public bool _IsSuccess;
        /// <summary>
        /// Specified separates an explicit IsSuccess = false from a reply where the value was never
        /// assigned; _IsSuccess is false in both.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public bool IsSuccess { get { return _IsSuccess; } set { _IsSuccess = value; IsSuccessHasVal = true; } }
        public bool IsSuccessSpecified { get { return IsSuccessHasVal; } }
    }
    [Message(1545)]
    [ProtoContract]
    public class CG_XingYunAcceptGuideEvent_Ask
    {
        private bool GuideEventIdHasVal;
        public int _GuideEventId;
        [ProtoMember(1, IsRequired = true)]
        public int GuideEventId { get { return _GuideEventId; } set { _GuideEventId = value; GuideEventIdHasVal = true; } }
        public bool GuideEventIdSpecified { get { return GuideEventIdHasVal; } }
    }
    [Message(1546)]
    [ProtoContract]
    public class GC_XingYunAcceptGuideEvent_Ret
    {
        /// <summary>
        /// Tag numbers are per class. Here the daily fortune is tag 1 and the total fortune tag 2,
        /// while GC_XingYunGuideEventFinishState_Ret carries members with the same names under
        /// different tags.
        /// </summary>
        private bool XingYunDailyFortuneHasVal;
        public int _XingYunDailyFortune;
        [ProtoMember(1, IsRequired = true)]
        public int XingYunDailyFortune { get { return _XingYunDailyFortune; } set { _XingYunDailyFortune = value; XingYunDailyFortuneHasVal = true; } }
        public bool XingYunDailyFortuneSpecified { get { return XingYunDailyFortuneHasVal; } }
        private bool XingYunTotalFortuneHasVal;
        public int _XingYunTotalFortune;
        [ProtoMember(2, IsRequired = true)]
        public int XingYunTotalFortune { get { return _XingYunTotalFortune; } set { _XingYunTotalFortune = value; XingYunTotalFortuneHasVal = true; } }
        public bool XingYunTotalFortuneSpecified { get { return XingYunTotalFortuneHasVal; } }
        private bool XingYunGuideEventIdHasVal;
        public int _XingYunGuideEventId;
        [ProtoMember(3, IsRequired = true)]
        public int XingYunGuideEventId { get { return _XingYunGuideEventId; } set { _XingYunGuideEventId = value; XingYunGuideEventIdHasVal = true; } }
        public bool XingYunGuideEventIdSpecified { get { return XingYunGuideEventIdHasVal; } }
    }
    [Message(1547)]
    [ProtoContract]
    public class CG_XingYunGetMissionReward_Ask
    {
        private bool MissionIdHasVal;
        public int _MissionId;
        [ProtoMember(1, IsRequired = true)]
        public int MissionId { get { return _MissionId; } set { _MissionId = value; MissionIdHasVal = true; } }
        public bool MissionIdSpecified { get { return MissionIdHasVal; } }
    }
    /// <summary>
    /// Carries MissionId at tag 1, the same shape as the request above. The reply can therefore
    /// echo back the id that was asked for.
    /// </summary>
    [Message(1548)]
    [ProtoContract]
    public class GC_XingYunGetMissionReward_Ret
    {
        private bool MissionIdHasVal;
        public int _MissionId;
        [ProtoMember(1, IsRequired = true)]
        public int MissionId { get { return _MissionId; } set { _MissionId = value; MissionIdHasVal = true; } }
        public bool MissionIdSpecified { get { return MissionIdHasVal; } }
    }
    [Message(1549)]
    [ProtoContract]
    public class GC_XingYunGuideEventFinishState_Ret
    {
        /// <summary>
        /// In this class the total fortune is tag 1, the event state tag 2 and the daily fortune
        /// tag 3. Code that copies these values from GC_XingYunAcceptGuideEvent_Ret must go by
        /// member name, since the tag numbers differ.
        /// </summary>
        private bool XingYunTotalFortuneHasVal;
        public int _XingYunTotalFortune;
        [ProtoMember(1, IsRequired = true)]
        public int XingYunTotalFortune { get { return _XingYunTotalFortune; } set { _XingYunTotalFortune = value; XingYunTotalFortuneHasVal = true; } }
        public bool XingYunTotalFortuneSpecified { get { return XingYunTotalFortuneHasVal; } }
        private bool XingYunGuideEventStateHasVal;
        public bool _XingYunGuideEventState;
        [ProtoMember(2, IsRequired = true)]
        public bool XingYunGuideEventState { get { return _XingYunGuideEventState; } set { _XingYunGuideEventState = value; XingYunGuideEventStateHasVal = true; } }
        public bool XingYunGuideEventStateSpecified { get { return XingYunGuideEventStateHasVal; } }
        private bool XingYunDailyFortuneHasVal;
        public int _XingYunDailyFortune;
        [ProtoMember(3, IsRequired = true)]
        public int XingYunDailyFortune { get { return _XingYunDailyFortune; } set { _XingYunDailyFortune = value; XingYunDailyFortuneHasVal = true; } }
        public bool XingYunDailyFortuneSpecified { get { return XingYunDailyFortuneHasVal; } }
    }
    [Message(1550)]
    [ProtoContract]
    public class GC_UseItemAddXingYunFortuneValue_Ret
    {
        private bool XingYunCurFortuneValueHasVal;
        public int _XingYunCurFortuneValue;
        [ProtoMember(1, IsRequired = true)]
        public int XingYunCurFortuneValue { get { return _XingYunCurFortuneValue; } set { _XingYunCurFortuneValue = value; XingYunCurFortuneValueHasVal = true; } }
        public bool XingYunCurFortuneValueSpecified { get { return XingYunCurFortuneValueHasVal; } }
    }
    [Message(1551)]
    [ProtoContract]
    public class GC_XingYunMissionData_Ret
    {
        /// <summary>
        /// Every mission entry travels in this one repeated field. An empty list yields a message
        /// with no body bytes.
        /// </summary>
        [ProtoMember(1)]
        public System.Collections.Generic.List<WELTATROXingYunMissionData> XingYunMissionList = new System.Collections.Generic.List<WELTATROXingYunMissionData>();
    }

    //仙誉之益
    [Message(1552)]
    [ProtoContract]
    public class CG_XianYuZhiYiUnlockOrLevel
    {
        private bool TabIdHasVal;
        public int _TabId;
        [ProtoMember(1, IsRequired = false)]
        public int TabId { get { return _TabId; } set { _TabId = value; TabIdHasVal = true; } }
        public bool TabIdSpecified { get { return TabIdHasVal; } }
        /// <summary>
        /// The bool flag follows the setter like the others. Sending IsCostCastCard = false
        /// explicitly gives Specified true, while omitting it gives false; _IsCostCastCard reads
        /// false either way.
        /// </summary>
        private bool IsCostCastCardHasVal;
        public bool _IsCostCastCard;
        [ProtoMember(2, IsRequired = false)]
        public bool IsCostCastCard { get { return _IsCostCastCard; } set { _IsCostCastCard = value; IsCostCastCardHasVal = true; } }
        public bool IsCostCastCardSpecified { get { return IsCostCastCardHasVal; } }
    }
    [Message(1553)]
    [ProtoContract]
    public class GC_XianYuZhiYiUnlockOrLevel
    {
        private bool XianYuZhiYiDataHasVal;
        public WELTATROXianYuZhiYiData _XianYuZhiYiData;
        [ProtoMember(1, IsRequired = false)]
        public WELTATROXianYuZhiYiData XianYuZhiYiData { get { return _XianYuZhiYiData; } set { _XianYuZhiYiData = value; XianYuZhiYiDataHasVal = true; } }
        public bool XianYuZhiYiDataSpecified { get { return XianYuZhiYiData != null && XianYuZhiYiDataHasVal; } }
    }
    [Message(1554)]
    [ProtoContract]
    public class CG_DecomposeXianYuZhiYi
    {
        [ProtoMember(1)]
        public System.Collections.Generic.List<long> DecomposeList = new System.Collections.Generic.List<long>();
    }
    /// <summary>
    /// Same layout as CG_DecomposeXianYuZhiYi: one List&lt;long&gt; at tag 1. The same bytes decode
    /// into either class, and only the class and its Message number differ.
    /// </summary>
    [Message(1555)]
    [ProtoContract]
    public class GC_DecomposeXianYuZhiYi
    {
        [ProtoMember(1)]
        public System.Collections.Generic.List<long> DecomposeList = new System.Collections.Generic.List<long>();
    }
    //六轉
    [Message(1556)]
    [ProtoContract]
    public class CG_ChangeJobSixRequest_Ask
    {
        private bool TypeHasVal;
        public int _Type;
        /// <summary>
        /// Type is marked required, and Index below is optional.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Type { get { return _Type; } set { _Type = value; TypeHasVal = true; } }
        public bool TypeSpecified { get { return TypeHasVal; } }
        /// <summary>
        /// Because Index is optional, a request may carry only Type. A receiver that reads Index
        /// without checking IndexSpecified gets 0.
        /// </summary>
        private bool IndexHasVal;
        public int _Index;
        [ProtoMember(2, IsRequired = false)]
        public int Index { get { return _Index; } set { _Index = value; IndexHasVal = true; } }
        public bool IndexSpecified { get { return IndexHasVal; } }
    }
    [Message(1557)]
    [ProtoContract]
    public class GC_ChangeJobSixUnlockItem_Ret
    {
        private bool ChangeJobSixItemHasVal;
        public WELTATROChangeJobSixItemData _ChangeJobSixItem;
        [ProtoMember(1, IsRequired = false)]
        public WELTATROChangeJobSixItemData ChangeJobSixItem { get { return _ChangeJobSixItem; } set { _ChangeJobSixItem = value; ChangeJobSixItemHasVal = true; } }
        /// <summary>
        /// The item object is optional and Type is required, so a reply can report a Type with
        /// ChangeJobSixItem left null. In that case ChangeJobSixItemSpecified returns false.
        /// </summary>
        public bool ChangeJobSixItemSpecified { get { return ChangeJobSixItem != null && ChangeJobSixItemHasVal; } }
        private bool TypeHasVal;
        public int _Type;
        [ProtoMember(2, IsRequired = true)]
        public int Type { get { return _Type; } set { _Type = value; TypeHasVal = true; } }
        public bool TypeSpecified { get { return TypeHasVal; } }
    }
    [Message(1558)]
    [ProtoContract]
    public class CG_BaoLunLuckyDraw
    {
        private bool nDrawTypeHasVal;
        public int _nDrawType;
        [ProtoMember(1, IsRequired = true)]
        public int nDrawType { get { return _nDrawType; } set { _nDrawType = value; nDrawTypeHasVal = true; } }
        public bool nDrawTypeSpecified { get { return nDrawTypeHasVal; } }
    }
    [Message(1559)]
    [ProtoContract]
    public class GC_BaoLunLuckyDraw
    {
        /// <summary>
        /// The list is created empty, so it is never null on a new instance. Notices are appended
        /// on deserialization, and the order in which they are added is preserved on the wire.
        /// </summary>
        [ProtoMember(1)]
        public System.Collections.Generic.List<BaoLunDrawNotice> addGlobalList = new System.Collections.Generic.List<BaoLunDrawNotice>();
        private bool BaoLunDataHasVal;
        public WELTATROZhuTianBaoLunData _BaoLunData;
        [ProtoMember(2, IsRequired = true)]
        public WELTATROZhuTianBaoLunData BaoLunData { get { return _BaoLunData; } set { _BaoLunData = value; BaoLunDataHasVal = true; } }
        public bool BaoLunDataSpecified { get { return BaoLunData != null && BaoLunDataHasVal; } }
    }
    
    /// <summary>
    /// An empty request, serialized with no body. The matching reply is GC_GetBaoLunData.
    /// </summary>
    [Message(1560)]
    [ProtoContract]
    public class CG_GetBaoLunData
    {
    }
    /// <summary>
    /// Same wire layout as GC_BaoLunLuckyDraw: a BaoLunDrawNotice list at tag 1 and a
    /// WELTATROZhuTianBaoLunData at tag 2. Only the C# names of the list members differ, and those
    /// names do not appear on the wire.
    /// </summary>
    [Message(1561)]
    [ProtoContract]
    public class GC_GetBaoLunData
    {
        [ProtoMember(1)]
        public System.Collections.Generic.List<BaoLunDrawNotice> GlobalNoticeList = new System.Collections.Generic.List<BaoLunDrawNotice>();
        private bool BaoLunDataHasVal;
        public WELTATROZhuTianBaoLunData _BaoLunData;
        [ProtoMember(2, IsRequired = true)]
        public WELTATROZhuTianBaoLunData BaoLunData { get { return _BaoLunData; } set { _BaoLunData = value; BaoLunDataHasVal = true; } }
        public bool BaoLunDataSpecified { get { return BaoLunData != null && BaoLunDataHasVal; } }
    }
    [Message(1562)]
    [ProtoContract]
    public class GC_AddBaoLunTotalYuanBaoNum
    {
        /// <summary>
        /// All three ints here are IsRequired = true, and each keeps its own flag. A sender that
        /// sets only MoneyNum leaves DrawUseNumSpecified and TotalDrawNumSpecified false, with both
        /// values reading 0.
        /// </summary>
        private bool MoneyNumHasVal;
        public int _MoneyNum;
        [ProtoMember(1, IsRequired = true)]
        public int MoneyNum { get { return _MoneyNum; } set { _MoneyNum = value; MoneyNumHasVal = true; } }
        public bool MoneyNumSpecified { get { return MoneyNumHasVal; } }
        private bool DrawUseNumHasVal;
        public int _DrawUseNum;
        [ProtoMember(2, IsRequired = true)]
        public int DrawUseNum { get { return _DrawUseNum; } set { _DrawUseNum = value; DrawUseNumHasVal = true; } }
        public bool DrawUseNumSpecified { get { return DrawUseNumHasVal; } }
        private bool TotalDrawNumHasVal;
        public int _TotalDrawNum;
        [ProtoMember(3, IsRequired = true)]
        public int TotalDrawNum { get { return _TotalDrawNum; } set { _TotalDrawNum = value; TotalDrawNumHasVal = true; } }
        public bool TotalDrawNumSpecified { get { return TotalDrawNumHasVal; } }
    }
}
