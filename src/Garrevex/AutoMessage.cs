/*
 * Protocol-buffer message contracts for protobuf-net, one class per message, each tagged with its
 * own Message number from 2043 to 2066. Most scalar members share one pattern: a public backing
 * field, a private HasVal flag that only the property setter raises, and a read-only XxxSpecified
 * property that reports that flag. protobuf-net checks XxxSpecified to decide whether to write a
 * member, so only values that were assigned go on the wire. Because ProtoMember sits on the
 * property, decoding also goes through the setter and marks each field it reads as present.
 * Repeated members are lists created empty at construction, and several classes nest lists of
 * other classes from this file.
 */
using System.Collections.Generic;
using ProtoBuf; 


namespace Garrevex 
{
    /// <summary>
	/// 顶级机缘信息返回
	/// </summary>
	[Message(2043)]
	[ProtoContract]
	public class WELTATRODestinyLevelUpData
	{
		/// <summary>
		/// Presence flag for Id. It starts false and only the Id setter sets it to true; no code
		/// here ever clears it, so once Id is assigned it stays marked present.
		/// </summary>
		private bool IdHasVal;
	    /// <summary>
	    /// This public backing field holds the value but does not touch IdHasVal. Writing _Id
	    /// directly changes Id without making IdSpecified true, so that value is not written.
	    /// </summary>
	    public int _Id;
	    /// <summary>
	    /// ProtoMember is on the property, not on _Id, so protobuf-net reads and writes through the
	    /// accessors. A decoded field 1 therefore raises IdHasVal just as a manual assignment does.
	    /// </summary>
	    [ProtoMember(1, IsRequired = false)]
	    public int Id
	    {
	        get { return _Id; }
	        set { _Id = value; IdHasVal = true; }
	    }

		private bool LevelHasVal;
	    public int _Level;
	    [ProtoMember(2, IsRequired = false)]
	    public int Level
	    {
	        get { return _Level; }
	        set { _Level = value; LevelHasVal = true; }
	    }

		/// <summary>
		/// Repeated int field 3, created empty so it is never null on a new instance. If field 3 is
		/// absent on the wire, the list stays empty; no flag is needed because an empty list writes
		/// nothing.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public List<int> DestinyTemperList = new List<int>();

		[ProtoMember(4, IsRequired = false)]
		public List<int> DestinyCultureList = new List<int>();

		/// <summary>
		/// Same flag pattern as Id and Level; TotalCount is field 5, after the two int lists at 3
		/// and 4.
		/// </summary>
		private bool TotalCountHasVal;
	    public int _TotalCount;
	    [ProtoMember(5, IsRequired = false)]
	    public int TotalCount
	    {
	        get { return _TotalCount; }
	        set { _TotalCount = value; TotalCountHasVal = true; }
	    }

	
		/// <summary>
		/// These getters return the HasVal flags, so for an untouched instance all three are false
		/// and nothing scalar is written. For example, after new WELTATRODestinyLevelUpData { Level
		/// = 0 }, LevelSpecified is true and Level 0 is written, while Id and TotalCount stay
		/// unspecified and are left out.
		/// </summary>
		public bool IdSpecified { get { var val = Id; return IdHasVal; } }
		public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }
		public bool TotalCountSpecified { get { var val = TotalCount; return TotalCountHasVal; } }
	}
	

	/// <summary>
	/// 顶级太古遗物信息返回
	/// </summary>
	[Message(2044)]
	[ProtoContract]
	public class WELTATROTaiGuRelicData
	{
		/// <summary>
		/// Same presence pattern as WELTATRODestinyLevelUpData. The flag is true only after the
		/// RefStatus setter runs.
		/// </summary>
		private bool RefStatusHasVal;
	    public int _RefStatus;
	    [ProtoMember(1, IsRequired = false)]
	    public int RefStatus
	    {
	        get { return _RefStatus; }
	        set { _RefStatus = value; RefStatusHasVal = true; }
	    }

		/// <summary>
		/// Repeated nested message; each element is serialized as a RelicShopData under field 2.
		/// This list has no Specified property, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public List<RelicShopData> RelicShopData = new List<RelicShopData>();

	
		/// <summary>
		/// Only RefStatus takes part in the presence check; RelicShopData relies on being empty or
		/// not.
		/// </summary>
		public bool RefStatusSpecified { get { var val = RefStatus; return RefStatusHasVal; } }
	}
	

	/// <summary>
	/// Element type of WELTATROTaiGuRelicData.RelicShopData, with its own Message number. Every one
	/// of its five scalars uses the setter-flag pattern, so each is written only if it was assigned
	/// or decoded.
	/// </summary>
	[Message(2045)]
	[ProtoContract]
	public class RelicShopData
	{
		private bool TabIdHasVal;
	    public int _TabId;
	    [ProtoMember(1, IsRequired = false)]
	    public int TabId
	    {
	        get { return _TabId; }
	        set { _TabId = value; TabIdHasVal = true; }
	    }

		private bool BuyCountHasVal;
	    public int _BuyCount;
	    [ProtoMember(2, IsRequired = false)]
	    public int BuyCount
	    {
	        get { return _BuyCount; }
	        set { _BuyCount = value; BuyCountHasVal = true; }
	    }

		private bool PushCountHasVal;
	    public int _PushCount;
	    [ProtoMember(3, IsRequired = false)]
	    public int PushCount
	    {
	        get { return _PushCount; }
	        set { _PushCount = value; PushCountHasVal = true; }
	    }

		/// <summary>
		/// ItemValidTime and CoolingTime below are 64-bit long fields, unlike the int counts above;
		/// changing either to int would change the property type that callers read.
		/// </summary>
		private bool ItemValidTimeHasVal;
	    public long _ItemValidTime;
	    [ProtoMember(4, IsRequired = false)]
	    public long ItemValidTime
	    {
	        get { return _ItemValidTime; }
	        set { _ItemValidTime = value; ItemValidTimeHasVal = true; }
	    }

		private bool CoolingTimeHasVal;
	    public long _CoolingTime;
	    [ProtoMember(5, IsRequired = false)]
	    public long CoolingTime
	    {
	        get { return _CoolingTime; }
	        set { _CoolingTime = value; CoolingTimeHasVal = true; }
	    }

	
		/// <summary>
		/// Each Specified here mirrors one setter. Setting only BuyCount = 0 and PushCount = 3
		/// makes BuyCountSpecified and PushCountSpecified true, so both are written, 0 included,
		/// while TabId, ItemValidTime and CoolingTime stay false and are skipped.
		/// </summary>
		public bool TabIdSpecified { get { var val = TabId; return TabIdHasVal; } }
		public bool BuyCountSpecified { get { var val = BuyCount; return BuyCountHasVal; } }
		public bool PushCountSpecified { get { var val = PushCount; return PushCountHasVal; } }
		public bool ItemValidTimeSpecified { get { var val = ItemValidTime; return ItemValidTimeHasVal; } }
		public bool CoolingTimeSpecified { get { var val = CoolingTime; return CoolingTimeHasVal; } }
	}
	

	/// <summary>
	/// Holds no scalar members and therefore no flags or Specified properties; only its two lists
	/// say what is present.
	/// </summary>
	[Message(2046)]
	[ProtoContract]
	public class WELTATROSevenStartData
	{
		/// <summary>
		/// A repeated nested message. Each element is serialized as its own
		/// WELTATROSevenStartLevelUpData.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<WELTATROSevenStartLevelUpData> SevenStartLevelData = new List<WELTATROSevenStartLevelUpData>();

		/// <summary>
		/// Plain repeated ints under field 2, kept separate from the nested messages in field 1.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public List<int> SevenStartList = new List<int>();

	}
	

	/// <summary>
	/// Element type of WELTATROSevenStartData.SevenStartLevelData; its two ints use the same
	/// presence pattern as WELTATRODestinyLevelUpData.
	/// </summary>
	[Message(2047)]
	[ProtoContract]
	public class WELTATROSevenStartLevelUpData
	{
		private bool IdHasVal;
	    public int _Id;
	    [ProtoMember(1, IsRequired = false)]
	    public int Id
	    {
	        get { return _Id; }
	        set { _Id = value; IdHasVal = true; }
	    }

		private bool LevelHasVal;
	    public int _Level;
	    [ProtoMember(2, IsRequired = false)]
	    public int Level
	    {
	        get { return _Level; }
	        set { _Level = value; LevelHasVal = true; }
	    }

	
		public bool IdSpecified { get { var val = Id; return IdHasVal; } }
		public bool LevelSpecified { get { var val = Level; return LevelHasVal; } }
	}
	

	/// <summary>
	/// 请求夺宝活动内容返回
	/// </summary>
	[Message(2048)]
	[ProtoContract]
	public class WELTATROQianKunDuoBaoData
	{
		/// <summary>
		/// Integral is field 1; the class mixes three scalars (1, 4, 6) with three int lists (2, 3,
		/// 5), and only the scalars get flags.
		/// </summary>
		private bool IntegralHasVal;
	    public int _Integral;
	    [ProtoMember(1, IsRequired = false)]
	    public int Integral
	    {
	        get { return _Integral; }
	        set { _Integral = value; IntegralHasVal = true; }
	    }

		/// <summary>
		/// Repeated int fields 2, 3 and 5 start empty and need no Specified property.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public List<int> RewList = new List<int>();

		[ProtoMember(3, IsRequired = false)]
		public List<int> FunIntegralCount = new List<int>();

		/// <summary>
		/// Field 4; RewIndexSpecified reports whether this setter ran, so an index of 0 that was
		/// assigned is still written.
		/// </summary>
		private bool RewIndexHasVal;
	    public int _RewIndex;
	    [ProtoMember(4, IsRequired = false)]
	    public int RewIndex
	    {
	        get { return _RewIndex; }
	        set { _RewIndex = value; RewIndexHasVal = true; }
	    }

		[ProtoMember(5, IsRequired = false)]
		public List<int> ProgressList = new List<int>();

		/// <summary>
		/// Quality is field 6 and follows the same setter-flag rule.
		/// </summary>
		private bool QualityHasVal;
	    public int _Quality;
	    [ProtoMember(6, IsRequired = false)]
	    public int Quality
	    {
	        get { return _Quality; }
	        set { _Quality = value; QualityHasVal = true; }
	    }

	
		public bool IntegralSpecified { get { var val = Integral; return IntegralHasVal; } }
		public bool RewIndexSpecified { get { var val = RewIndex; return RewIndexHasVal; } }
		public bool QualitySpecified { get { var val = Quality; return QualityHasVal; } }
	}
	

	/// <summary>
	/// 夺宝抽奖历史
	/// </summary>
	[Message(2049)]
	[ProtoContract]
	public class WELTATROHistoryDuoBaoData
	{
		/// <summary>
		/// String members also get flags, but here the Specified check adds a null test, so an
		/// assigned null is not treated as present.
		/// </summary>
		private bool NameHasVal;
	    public string _Name;
	    [ProtoMember(1, IsRequired = false)]
	    public string Name
	    {
	        get { return _Name; }
	        set { _Name = value; NameHasVal = true; }
	    }

		private bool ItemNameHasVal;
	    public string _ItemName;
	    [ProtoMember(2, IsRequired = false)]
	    public string ItemName
	    {
	        get { return _ItemName; }
	        set { _ItemName = value; ItemNameHasVal = true; }
	    }

		private bool ItemIdHasVal;
	    public int _ItemId;
	    [ProtoMember(3, IsRequired = false)]
	    public int ItemId
	    {
	        get { return _ItemId; }
	        set { _ItemId = value; ItemIdHasVal = true; }
	    }

	
		/// <summary>
		/// Both string checks need the value to be non-null and the flag set; after Name = null,
		/// NameHasVal is true but NameSpecified is false. ItemId, an int, has no null case and
		/// relies on the flag alone.
		/// </summary>
		public bool NameSpecified { get { var val = Name; return Name != null && NameHasVal; } }
		public bool ItemNameSpecified { get { var val = ItemName; return ItemName != null && ItemNameHasVal; } }
		public bool ItemIdSpecified { get { var val = ItemId; return ItemIdHasVal; } }
	}
	

	/// <summary>
	/// 获取经卷抽卡活动信息
	/// </summary>
	[Message(2050)]
	[ProtoContract]
	public class WELTATROCardActivityData
	{
		/// <summary>
		/// Four repeated int lists under fields 1 to 4, each created empty.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<int> CardXunBaoCountList = new List<int>();

		[ProtoMember(2, IsRequired = false)]
		public List<int> CardFlopRewardList = new List<int>();

		[ProtoMember(3, IsRequired = false)]
		public List<int> CardJiBanRewardList = new List<int>();

		[ProtoMember(4, IsRequired = false)]
		public List<int> CardActTabId = new List<int>();

		/// <summary>
		/// CardRankStatu is the only scalar in this class and it is IsRequired = true, unlike the
		/// optional scalars in earlier classes; it still keeps the setter flag and a Specified
		/// property.
		/// </summary>
		private bool CardRankStatuHasVal;
	    public int _CardRankStatu;
	    [ProtoMember(5, IsRequired = true)]
	    public int CardRankStatu
	    {
	        get { return _CardRankStatu; }
	        set { _CardRankStatu = value; CardRankStatuHasVal = true; }
	    }

		/// <summary>
		/// Fields 6 and 7 are two more repeated int lists, declared after the required field 5.
		/// </summary>
		[ProtoMember(6, IsRequired = false)]
		public List<int> GetItemCardIdList = new List<int>();

		[ProtoMember(7, IsRequired = false)]
		public List<int> GetItemCardNumList = new List<int>();

	
		/// <summary>
		/// Reports whether CardRankStatu was assigned or decoded; an untouched instance returns
		/// false.
		/// </summary>
		public bool CardRankStatuSpecified { get { var val = CardRankStatu; return CardRankStatuHasVal; } }
	}
	

	/// <summary>
	/// 返回姻缘活动商店信息
	/// </summary>
	[Message(2051)]
	[ProtoContract]
	public class WELTATROMarryActivityShopData
	{
		/// <summary>
		/// Repeated nested MarryShopData under field 1, created empty.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<MarryShopData> MarryShopData = new List<MarryShopData>();

		/// <summary>
		/// ShopEndTime is a 64-bit value with the usual flag; it is written only once set.
		/// </summary>
		private bool ShopEndTimeHasVal;
	    public long _ShopEndTime;
	    [ProtoMember(2, IsRequired = false)]
	    public long ShopEndTime
	    {
	        get { return _ShopEndTime; }
	        set { _ShopEndTime = value; ShopEndTimeHasVal = true; }
	    }

	
		public bool ShopEndTimeSpecified { get { var val = ShopEndTime; return ShopEndTimeHasVal; } }
	}
	

	/// <summary>
	/// Element type of WELTATROMarryActivityShopData.MarryShopData, with the same two members and
	/// field numbers as RelicShopData's first two and as AncientShopData.
	/// </summary>
	[Message(2052)]
	[ProtoContract]
	public class MarryShopData
	{
		private bool TabIdHasVal;
	    public int _TabId;
	    [ProtoMember(1, IsRequired = false)]
	    public int TabId
	    {
	        get { return _TabId; }
	        set { _TabId = value; TabIdHasVal = true; }
	    }

		private bool BuyCountHasVal;
	    public int _BuyCount;
	    [ProtoMember(2, IsRequired = false)]
	    public int BuyCount
	    {
	        get { return _BuyCount; }
	        set { _BuyCount = value; BuyCountHasVal = true; }
	    }

	
		public bool TabIdSpecified { get { var val = TabId; return TabIdHasVal; } }
		public bool BuyCountSpecified { get { var val = BuyCount; return BuyCountHasVal; } }
	}
	

	/// <summary>
	/// 确认额外字段填充
	/// </summary>
	[Message(2053)]
	[ProtoContract]
	public class WELTATROExtraField
	{
		/// <summary>
		/// Repeated int field 1; the three strings after it are all IsRequired = true.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<int> DailyMissIndex = new List<int>();

		/// <summary>
		/// Presence for ClientVersion; the setter raises it, including when the value assigned is
		/// null.
		/// </summary>
		private bool ClientVersionHasVal;
	    public string _ClientVersion;
	    [ProtoMember(2, IsRequired = true)]
	    public string ClientVersion
	    {
	        get { return _ClientVersion; }
	        set { _ClientVersion = value; ClientVersionHasVal = true; }
	    }

		private bool ModelInformationHasVal;
	    public string _ModelInformation;
	    [ProtoMember(3, IsRequired = true)]
	    public string ModelInformation
	    {
	        get { return _ModelInformation; }
	        set { _ModelInformation = value; ModelInformationHasVal = true; }
	    }

		private bool DeviceInformationHasVal;
	    public string _DeviceInformation;
	    [ProtoMember(4, IsRequired = true)]
	    public string DeviceInformation
	    {
	        get { return _DeviceInformation; }
	        set { _DeviceInformation = value; DeviceInformationHasVal = true; }
	    }

	
		/// <summary>
		/// Returns false for a null ClientVersion even when it was assigned, the same as the
		/// optional strings in WELTATROHistoryDuoBaoData.
		/// </summary>
		public bool ClientVersionSpecified { get { var val = ClientVersion; return ClientVersion != null && ClientVersionHasVal; } }
		/// <summary>
		/// ModelInformation and DeviceInformation use the same null-plus-flag test as
		/// ClientVersion; a string that was assigned but is null is reported as not specified.
		/// </summary>
		public bool ModelInformationSpecified { get { var val = ModelInformation; return ModelInformation != null && ModelInformationHasVal; } }
		public bool DeviceInformationSpecified { get { var val = DeviceInformation; return DeviceInformation != null && DeviceInformationHasVal; } }
	}
	

	/// <summary>
	/// 姻缘每日任务信息返回
	/// </summary>
	[Message(2054)]
	[ProtoContract]
	public class WELTATROMarryDailyMission
	{
		/// <summary>
		/// Repeated nested message; each element is a WELTATROMarryMissionUnit, serialized under
		/// field 1.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<WELTATROMarryMissionUnit> MarryMissionUnits = new List<WELTATROMarryMissionUnit>();

	}
	

	/// <summary>
	/// 姻缘完成任务数据包，双方都需要发送
	/// </summary>
	[Message(2055)]
	[ProtoContract]
	public class WELTATROMarryMissionUnit
	{
		/// <summary>
		/// All four ints in this class are IsRequired = true, fields 1 to 4, and each still has its
		/// own setter flag.
		/// </summary>
		private bool MissionIdHasVal;
	    public int _MissionId;
	    [ProtoMember(1, IsRequired = true)]
	    public int MissionId
	    {
	        get { return _MissionId; }
	        set { _MissionId = value; MissionIdHasVal = true; }
	    }

		private bool TargetNumHasVal;
	    public int _TargetNum;
	    [ProtoMember(2, IsRequired = true)]
	    public int TargetNum
	    {
	        get { return _TargetNum; }
	        set { _TargetNum = value; TargetNumHasVal = true; }
	    }

		private bool CompTimesHasVal;
	    public int _CompTimes;
	    [ProtoMember(3, IsRequired = true)]
	    public int CompTimes
	    {
	        get { return _CompTimes; }
	        set { _CompTimes = value; CompTimesHasVal = true; }
	    }

		private bool DataIdHasVal;
	    public int _DataId;
	    [ProtoMember(4, IsRequired = true)]
	    public int DataId
	    {
	        get { return _DataId; }
	        set { _DataId = value; DataIdHasVal = true; }
	    }

	
		/// <summary>
		/// Each Specified returns its flag; decoding a message that carries only MissionId and
		/// CompTimes leaves TargetNumSpecified and DataIdSpecified false.
		/// </summary>
		public bool MissionIdSpecified { get { var val = MissionId; return MissionIdHasVal; } }
		public bool TargetNumSpecified { get { var val = TargetNum; return TargetNumHasVal; } }
		public bool CompTimesSpecified { get { var val = CompTimes; return CompTimesHasVal; } }
		public bool DataIdSpecified { get { var val = DataId; return DataIdHasVal; } }
	}
	

	/// <summary>
	/// 姻缘相关进度返回
	/// </summary>
	[Message(2056)]
	[ProtoContract]
	public class WELTATROMarryRewardData
	{
		/// <summary>
		/// MarryLovePoints is declared first but carries tag 2; the wire tags, not the order of
		/// declaration, identify fields, so reordering the source does not change the format.
		/// </summary>
		private bool MarryLovePointsHasVal;
	    public int _MarryLovePoints;
	    [ProtoMember(2, IsRequired = true)]
	    public int MarryLovePoints
	    {
	        get { return _MarryLovePoints; }
	        set { _MarryLovePoints = value; MarryLovePointsHasVal = true; }
	    }

		/// <summary>
		/// Tag 1 is this repeated int list, declared after the tag 2 scalar.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<int> MarryRewardState = new List<int>();

	
		/// <summary>
		/// Only MarryLovePoints has a presence check; MarryRewardState relies on being empty or
		/// not.
		/// </summary>
		public bool MarryLovePointsSpecified { get { var val = MarryLovePoints; return MarryLovePointsHasVal; } }
	}
	

	/// <summary>
	/// 经卷寻宝活动信息返回
	/// </summary>
	[Message(2057)]
	[ProtoContract]
	public class WELTATROAncientSealData
	{
		/// <summary>
		/// Each element decodes into a separate WELTATROAncientSealUnit. The scalar members of those
		/// units are all IsRequired = true.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<WELTATROAncientSealUnit> AncientSealUnits = new List<WELTATROAncientSealUnit>();

		/// <summary>
		/// UserLevel and LockStatus, fields 2 and 3, are required ints that follow the nested list
		/// in field 1.
		/// </summary>
		private bool UserLevelHasVal;
	    public int _UserLevel;
	    [ProtoMember(2, IsRequired = true)]
	    public int UserLevel
	    {
	        get { return _UserLevel; }
	        set { _UserLevel = value; UserLevelHasVal = true; }
	    }

		private bool LockStatusHasVal;
	    public int _LockStatus;
	    [ProtoMember(3, IsRequired = true)]
	    public int LockStatus
	    {
	        get { return _LockStatus; }
	        set { _LockStatus = value; LockStatusHasVal = true; }
	    }

	
		/// <summary>
		/// Both return the flags raised by the UserLevel and LockStatus setters.
		/// </summary>
		public bool UserLevelSpecified { get { var val = UserLevel; return UserLevelHasVal; } }
		public bool LockStatusSpecified { get { var val = LockStatus; return LockStatusHasVal; } }
	}
	

	/// <summary>
	/// Element type of WELTATROAncientSealData.AncientSealUnits; it mixes three repeated int lists
	/// (1, 3, 5) with five required ints (2, 4, 6, 7, 8).
	/// </summary>
	[Message(2058)]
	[ProtoContract]
	public class WELTATROAncientSealUnit
	{
		/// <summary>
		/// Fields 1, 3 and 5 are lists created empty; they have no flags.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<int> TreasureLattice = new List<int>();

		/// <summary>
		/// TreasureProgress is field 2; like the other scalars here it is IsRequired = true and
		/// keeps a setter flag.
		/// </summary>
		private bool TreasureProgressHasVal;
	    public int _TreasureProgress;
	    [ProtoMember(2, IsRequired = true)]
	    public int TreasureProgress
	    {
	        get { return _TreasureProgress; }
	        set { _TreasureProgress = value; TreasureProgressHasVal = true; }
	    }

		[ProtoMember(3, IsRequired = false)]
		public List<int> TreasureRewardState = new List<int>();

		private bool TreasureLevelHasVal;
	    public int _TreasureLevel;
	    [ProtoMember(4, IsRequired = true)]
	    public int TreasureLevel
	    {
	        get { return _TreasureLevel; }
	        set { _TreasureLevel = value; TreasureLevelHasVal = true; }
	    }

		[ProtoMember(5, IsRequired = false)]
		public List<int> TreasureMaxReward = new List<int>();

		/// <summary>
		/// UserPoint, BaseCount and ExportPoint are fields 6 to 8, each following the same
		/// setter-flag rule.
		/// </summary>
		private bool UserPointHasVal;
	    public int _UserPoint;
	    [ProtoMember(6, IsRequired = true)]
	    public int UserPoint
	    {
	        get { return _UserPoint; }
	        set { _UserPoint = value; UserPointHasVal = true; }
	    }

		private bool BaseCountHasVal;
	    public int _BaseCount;
	    [ProtoMember(7, IsRequired = true)]
	    public int BaseCount
	    {
	        get { return _BaseCount; }
	        set { _BaseCount = value; BaseCountHasVal = true; }
	    }

		private bool ExportPointHasVal;
	    public int _ExportPoint;
	    [ProtoMember(8, IsRequired = true)]
	    public int ExportPoint
	    {
	        get { return _ExportPoint; }
	        set { _ExportPoint = value; ExportPointHasVal = true; }
	    }

	
		/// <summary>
		/// Five Specified properties, one for each scalar; none covers the three lists.
		/// </summary>
		public bool TreasureProgressSpecified { get { var val = TreasureProgress; return TreasureProgressHasVal; } }
		public bool TreasureLevelSpecified { get { var val = TreasureLevel; return TreasureLevelHasVal; } }
		public bool UserPointSpecified { get { var val = UserPoint; return UserPointHasVal; } }
		public bool BaseCountSpecified { get { var val = BaseCount; return BaseCountHasVal; } }
		public bool ExportPointSpecified { get { var val = ExportPoint; return ExportPointHasVal; } }
	}
	

	/// <summary>
	/// 境界修炼等级返回
	/// </summary>
	[Message(2059)]
	[ProtoContract]
	public class WELTATRORealmPracticeData
	{
		/// <summary>
		/// Two optional ints, fields 1 and 2, with the usual presence flags.
		/// </summary>
		private bool RealmPracticeIdHasVal;
	    public int _RealmPracticeId;
	    [ProtoMember(1, IsRequired = false)]
	    public int RealmPracticeId
	    {
	        get { return _RealmPracticeId; }
	        set { _RealmPracticeId = value; RealmPracticeIdHasVal = true; }
	    }

		private bool RealmPracticeLevelHasVal;
	    public int _RealmPracticeLevel;
	    [ProtoMember(2, IsRequired = false)]
	    public int RealmPracticeLevel
	    {
	        get { return _RealmPracticeLevel; }
	        set { _RealmPracticeLevel = value; RealmPracticeLevelHasVal = true; }
	    }

	
		/// <summary>
		/// Each returns true only once its setter has run, so a fresh instance reports both as
		/// unspecified.
		/// </summary>
		public bool RealmPracticeIdSpecified { get { var val = RealmPracticeId; return RealmPracticeIdHasVal; } }
		public bool RealmPracticeLevelSpecified { get { var val = RealmPracticeLevel; return RealmPracticeLevelHasVal; } }
	}
	

	/// <summary>
	/// 返回古神钱庄活动信息
	/// </summary>
	[Message(2060)]
	[ProtoContract]
	public class WELTATROAncientSealShopData
	{
		/// <summary>
		/// Repeated nested AncientShopData under field 1, created empty.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<AncientShopData> AncientShopData = new List<AncientShopData>();

		/// <summary>
		/// Raised only by the ShopEndTime setter.
		/// </summary>
		private bool ShopEndTimeHasVal;
	    /// <summary>
	    /// 64-bit, the same as ShopEndTime in WELTATROMarryActivityShopData.
	    /// </summary>
	    public long _ShopEndTime;
	    [ProtoMember(2, IsRequired = false)]
	    public long ShopEndTime
	    {
	        get { return _ShopEndTime; }
	        set { _ShopEndTime = value; ShopEndTimeHasVal = true; }
	    }

	
		public bool ShopEndTimeSpecified { get { var val = ShopEndTime; return ShopEndTimeHasVal; } }
	}
	

	/// <summary>
	/// Element type of WELTATROAncientSealShopData.AncientShopData: TabId and BuyCount as fields 1
	/// and 2, both optional.
	/// </summary>
	[Message(2061)]
	[ProtoContract]
	public class AncientShopData
	{
		private bool TabIdHasVal;
	    public int _TabId;
	    [ProtoMember(1, IsRequired = false)]
	    public int TabId
	    {
	        get { return _TabId; }
	        set { _TabId = value; TabIdHasVal = true; }
	    }

		private bool BuyCountHasVal;
	    public int _BuyCount;
	    [ProtoMember(2, IsRequired = false)]
	    public int BuyCount
	    {
	        get { return _BuyCount; }
	        set { _BuyCount = value; BuyCountHasVal = true; }
	    }

	
		public bool TabIdSpecified { get { var val = TabId; return TabIdHasVal; } }
		public bool BuyCountSpecified { get { var val = BuyCount; return BuyCountHasVal; } }
	}
	

	/// <summary>
	/// 装备融合请求返回
	/// </summary>
	[Message(2062)]
	[ProtoContract]
	public class WELTATROEquipFusionData
	{
		/// <summary>
		/// Optional int field 1, spelled FustionBaseId throughout; renaming it would change the
		/// matching FustionBaseIdSpecified name protobuf-net looks for.
		/// </summary>
		private bool FustionBaseIdHasVal;
	    public int _FustionBaseId;
	    [ProtoMember(1, IsRequired = false)]
	    public int FustionBaseId
	    {
	        get { return _FustionBaseId; }
	        set { _FustionBaseId = value; FustionBaseIdHasVal = true; }
	    }

		/// <summary>
		/// Repeated int field 2, created empty.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public List<int> EquipFusionIdList = new List<int>();

	
		public bool FustionBaseIdSpecified { get { var val = FustionBaseId; return FustionBaseIdHasVal; } }
	}
	

	/// <summary>
	/// 七日签到返回
	/// </summary>
	[Message(2063)]
	[ProtoContract]
	public class WELTATROChickenFightReward
	{
		/// <summary>
		/// Three repeated int lists and no scalars, so the class has no flags or Specified
		/// properties.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public List<int> ChickenTaskId = new List<int>();

		[ProtoMember(2, IsRequired = false)]
		public List<int> ChickenRewardState = new List<int>();

		[ProtoMember(3, IsRequired = false)]
		public List<int> ChickenProgress = new List<int>();

	}
	

	/// <summary>
	/// 七日签到神秘宝箱领取返回
	/// </summary>
	[Message(2064)]
	[ProtoContract]
	public class WELTATROChickenMysteryGift
	{
		/// <summary>
		/// MysteryGiftPoint is required field 1; the flag still records whether it was set.
		/// </summary>
		private bool MysteryGiftPointHasVal;
	    public int _MysteryGiftPoint;
	    [ProtoMember(1, IsRequired = true)]
	    public int MysteryGiftPoint
	    {
	        get { return _MysteryGiftPoint; }
	        set { _MysteryGiftPoint = value; MysteryGiftPointHasVal = true; }
	    }

		/// <summary>
		/// Repeated int field 2, created empty.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public List<int> MysteryGiftRewardStatus = new List<int>();

	
		public bool MysteryGiftPointSpecified { get { var val = MysteryGiftPoint; return MysteryGiftPointHasVal; } }
	}
	

	/// <summary>
	/// 装备融合请求返回
	/// </summary>
	[Message(2065)]
	[ProtoContract]
	public class WELTATROChickenLittleData
	{
		/// <summary>
		/// The class's only member, an int marked IsRequired = true with a setter flag.
		/// </summary>
		private bool TransformedChickenTimeHasVal;
	    public int _TransformedChickenTime;
	    [ProtoMember(1, IsRequired = true)]
	    public int TransformedChickenTime
	    {
	        get { return _TransformedChickenTime; }
	        set { _TransformedChickenTime = value; TransformedChickenTimeHasVal = true; }
	    }

	
		/// <summary>
		/// Returns false until TransformedChickenTime has been assigned or decoded.
		/// </summary>
		public bool TransformedChickenTimeSpecified { get { var val = TransformedChickenTime; return TransformedChickenTimeHasVal; } }
	}
	

	/// <summary>
	/// 活动大厅数据
	/// </summary>
	[Message(2066)]
	[ProtoContract]
	public class WELTATROActivityCommonData
	{
		/// <summary>
		/// Four optional ints, fields 1 to 4, in two pairs that share the suffixes BsseId and
		/// WordLevel; each has its own flag.
		/// </summary>
		private bool TianCiHongFuBsseIdHasVal;
	    public int _TianCiHongFuBsseId;
	    [ProtoMember(1, IsRequired = false)]
	    public int TianCiHongFuBsseId
	    {
	        get { return _TianCiHongFuBsseId; }
	        set { _TianCiHongFuBsseId = value; TianCiHongFuBsseIdHasVal = true; }
	    }

		private bool TianCiHongFuWordLevelHasVal;
	    public int _TianCiHongFuWordLevel;
	    [ProtoMember(2, IsRequired = false)]
	    public int TianCiHongFuWordLevel
	    {
	        get { return _TianCiHongFuWordLevel; }
	        set { _TianCiHongFuWordLevel = value; TianCiHongFuWordLevelHasVal = true; }
	    }

		private bool StarWishBsseIdHasVal;
	    public int _StarWishBsseId;
	    [ProtoMember(3, IsRequired = false)]
	    public int StarWishBsseId
	    {
	        get { return _StarWishBsseId; }
	        set { _StarWishBsseId = value; StarWishBsseIdHasVal = true; }
	    }

		private bool StarWishWordLevelHasVal;
	    public int _StarWishWordLevel;
	    [ProtoMember(4, IsRequired = false)]
	    public int StarWishWordLevel
	    {
	        get { return _StarWishWordLevel; }
	        set { _StarWishWordLevel = value; StarWishWordLevelHasVal = true; }
	    }

	
		/// <summary>
		/// One Specified per scalar; setting only StarWishWordLevel = 5 makes
		/// StarWishWordLevelSpecified true and leaves the other three false, so only field 4 is
		/// written.
		/// </summary>
		public bool TianCiHongFuBsseIdSpecified { get { var val = TianCiHongFuBsseId; return TianCiHongFuBsseIdHasVal; } }
		public bool TianCiHongFuWordLevelSpecified { get { var val = TianCiHongFuWordLevel; return TianCiHongFuWordLevelHasVal; } }
		public bool StarWishBsseIdSpecified { get { var val = StarWishBsseId; return StarWishBsseIdHasVal; } }
		public bool StarWishWordLevelSpecified { get { var val = StarWishWordLevel; return StarWishWordLevelHasVal; } }
	}
	
}
