/*
 * Declares protobuf-net data contracts that nest into one another, each class marked ProtoContract
 * and given its own Message number from 2121 to 2134. WELTATROWorldServerData holds a
 * WELTATROShenYuData, which in turn holds flag entries, a WELTATROShenYuRankData of user and
 * server rank lists, and a WELTATROShenYuWeeklyRank. Every scalar and string member follows one
 * pattern: a public backing field, a private HasVal flag that only the property setter raises, and
 * a read-only Specified property that reports that flag, plus a non-null check for reference
 * types. The ProtoMember attributes sit on the properties rather than the backing fields, so
 * values read from the wire pass through the setters and mark themselves present. Repeated members
 * are plain List fields created empty, and each member's wire tag comes from its ProtoMember
 * number, not from where it is declared.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// WELTATROShenZhuangData pairs one required int at tag 1 with a repeated int list at tag 2;
    /// the list has no HasVal flag, so its Count is the only sign of content.
    /// </summary>
    [Message(2121)][ProtoContract]
	public class WELTATROShenZhuangData
	{
		/// <summary>设置<see cref="ShenZhuangPoint"/>是否有值</summary>
		public bool ShenZhuangPointSpecified {
            // Reports only whether the setter has run, not whether the value differs from zero: a
            // fresh instance gives false while ShenZhuangPoint reads 0, and after ShenZhuangPoint
            // = 0 it gives true with the same value.
            get{ int __val = this.ShenZhuangPoint; return ShenZhuangPointHasVal; }
        }
		/// <summary>
		/// Only the ShenZhuangPoint setter writes this flag, and only to true, so once any value is
		/// assigned the member stays marked present for the rest of the object's life.
		/// </summary>
		private bool ShenZhuangPointHasVal;
		/// <summary>神装积分</summary>
		public int _ShenZhuangPoint;
		/// <summary>神装积分</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShenZhuangPoint
		{
			get{return _ShenZhuangPoint;}
			// Writing _ShenZhuangPoint directly stores the value without raising the flag, so
			// ShenZhuangPointSpecified keeps its earlier answer; assign through this setter
			// whenever presence must be recorded.
			set {_ShenZhuangPoint = value; ShenZhuangPointHasVal = true; }
		}
		/// <summary>神装等级</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<int> ShenZhuangLevelList = new System.Collections.Generic.List<int>();
	}
    /// <summary>
    /// WELTATROWorldServerData is the outer container here; its two members are optional
    /// sub-messages at tags 1 and 2, and each tracks its presence separately.
    /// </summary>
    [Message(2122)][ProtoContract]
	public class WELTATROWorldServerData
	{
		/// <summary>设置<see cref="ShenYuData"/>是否有值</summary>
		public bool ShenYuDataSpecified {
            // A reference member counts as present only when it was assigned and is not null:
            // after ShenYuData = null the flag is true, but this still returns false.
            get{ WELTATROShenYuData __val = this.ShenYuData; return __val != null && ShenYuDataHasVal; }
        }
		private bool ShenYuDataHasVal;
		/// <summary>神域</summary>
		public WELTATROShenYuData _ShenYuData;
		/// <summary>设置<see cref="StarCraftData"/>是否有值</summary>
		public bool StarCraftDataSpecified {
            // StarCraftData uses the same two-part test, so the two sub-messages are independent:
            // setting only ShenYuData leaves StarCraftDataSpecified false.
            get{ WELTATROStarCraftData __val = this.StarCraftData; return __val != null && StarCraftDataHasVal; }
        }
		private bool StarCraftDataHasVal;
		/// <summary>星盘</summary>
		public WELTATROStarCraftData _StarCraftData;
		/// <summary>神域</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public WELTATROShenYuData ShenYuData
		{
			get{return _ShenYuData;}
			// The setter stores the reference itself, so later changes made through the assigned
			// WELTATROShenYuData instance show up here as well.
			set {_ShenYuData = value; ShenYuDataHasVal = true; }
		}
		/// <summary>星盘</summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public WELTATROStarCraftData StarCraftData
		{
			get{return _StarCraftData;}
			// Like every setter in this file, this raises the flag even when the same reference is
			// assigned again; the flag records that an assignment happened, not that the value
			// changed.
			set {_StarCraftData = value; StarCraftDataHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROShenYuData gathers three side scores, a match time, a camp, last-week results and
    /// their claim time, flag entries, rank data and a weekly rank. Its tags run from 1 to 10 but
    /// are declared out of order, so the ProtoMember number, not the member's position in the
    /// class, fixes its place on the wire.
    /// </summary>
    [Message(2123)][ProtoContract]
	public class WELTATROShenYuData
	{
		/// <summary>设置<see cref="RedPoint"/>是否有值</summary>
		public bool RedPointSpecified {
            // As with every int member in this class, presence is the HasVal flag alone; RedPoint,
            // BluePoint and YellowPoint each have their own flag, so setting one leaves the other
            // two unspecified.
            get{ int __val = this.RedPoint; return RedPointHasVal; }
        }
		private bool RedPointHasVal;
		/// <summary>红方积分</summary>
		public int _RedPoint;
		/// <summary>设置<see cref="BluePoint"/>是否有值</summary>
		public bool BluePointSpecified {
            get{ int __val = this.BluePoint; return BluePointHasVal; }
        }
		private bool BluePointHasVal;
		/// <summary>蓝方积分</summary>
		public int _BluePoint;
		/// <summary>设置<see cref="YellowPoint"/>是否有值</summary>
		public bool YellowPointSpecified {
            get{ int __val = this.YellowPoint; return YellowPointHasVal; }
        }
		private bool YellowPointHasVal;
		/// <summary>黄方积分</summary>
		public int _YellowPoint;
		/// <summary>设置<see cref="MatchTime"/>是否有值</summary>
		public bool MatchTimeSpecified {
            // MatchTime is a plain int; the class does no conversion or range check, so any value
            // the setter receives is stored and reported as specified.
            get{ int __val = this.MatchTime; return MatchTimeHasVal; }
        }
		private bool MatchTimeHasVal;
		/// <summary>比赛时间</summary>
		public int _MatchTime;
		/// <summary>设置<see cref="Camp"/>是否有值</summary>
		public bool CampSpecified {
            get{ int __val = this.Camp; return CampHasVal; }
        }
		private bool CampHasVal;
		/// <summary>阵营</summary>
		public int _Camp;
		/// <summary>设置<see cref="TakeLastWeekResultTime"/>是否有值</summary>
		public bool TakeLastWeekResultTimeSpecified {
            // TakeLastWeekResultTime has its field and flag here, but its property is the last one
            // in the class and carries tag 7.
            get{ int __val = this.TakeLastWeekResultTime; return TakeLastWeekResultTimeHasVal; }
        }
		private bool TakeLastWeekResultTimeHasVal;
		/// <summary>领上周积分时间</summary>
		public int _TakeLastWeekResultTime;
		/// <summary>设置<see cref="RankData"/>是否有值</summary>
		public bool RankDataSpecified {
            // RankData uses the reference test, so it is present only when a non-null
            // WELTATROShenYuRankData has been assigned through the setter.
            get{ WELTATROShenYuRankData __val = this.RankData; return __val != null && RankDataHasVal; }
        }
		private bool RankDataHasVal;
		/// <summary>排行榜</summary>
		public WELTATROShenYuRankData _RankData;
		/// <summary>设置<see cref="WeeklyRankData"/>是否有值</summary>
		public bool WeeklyRankDataSpecified {
            // WeeklyRankData follows the same rule as RankData. WELTATROShenYuWeeklyRank declares no
            // members, so a set value carries only its presence.
            get{ WELTATROShenYuWeeklyRank __val = this.WeeklyRankData; return __val != null && WeeklyRankDataHasVal; }
        }
		private bool WeeklyRankDataHasVal;
		/// <summary>周排行榜</summary>
		public WELTATROShenYuWeeklyRank _WeeklyRankData;
		/// <summary>红方积分</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RedPoint
		{
			get{return _RedPoint;}
			set {_RedPoint = value; RedPointHasVal = true; }
		}
		/// <summary>蓝方积分</summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BluePoint
		{
			get{return _BluePoint;}
			set {_BluePoint = value; BluePointHasVal = true; }
		}
		/// <summary>黄方积分</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int YellowPoint
		{
			get{return _YellowPoint;}
			set {_YellowPoint = value; YellowPointHasVal = true; }
		}
		/// <summary>比赛时间</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MatchTime
		{
			get{return _MatchTime;}
			set {_MatchTime = value; MatchTimeHasVal = true; }
		}
		/// <summary>名次数据</summary>
		[ProtoBuf.ProtoMember(6)]
		public System.Collections.Generic.List<int> LastWeekResult = new System.Collections.Generic.List<int>();
		/// <summary>旗子数据</summary>
		[ProtoBuf.ProtoMember(8)]
		public System.Collections.Generic.List<WELTATROShenYuFlagData> FlagData = new System.Collections.Generic.List<WELTATROShenYuFlagData>();
		/// <summary>阵营</summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Camp
		{
			// Camp carries tag 5 although it is declared after tags 6 and 8; moving the
			// declaration leaves the wire format unchanged, but changing the number does not.
			get{return _Camp;}
			set {_Camp = value; CampHasVal = true; }
		}
		/// <summary>排行榜</summary>
		[ProtoBuf.ProtoMember(9, IsRequired = false)]
		public WELTATROShenYuRankData RankData
		{
			get{return _RankData;}
			// RankData and the WeeklyRankData member below are the only optional members of this
			// class (IsRequired = false), at tags 9 and 10; the scalar members are all required.
			set {_RankData = value; RankDataHasVal = true; }
		}
		/// <summary>周排行榜</summary>
		[ProtoBuf.ProtoMember(10, IsRequired = false)]
		public WELTATROShenYuWeeklyRank WeeklyRankData
		{
			get{return _WeeklyRankData;}
			set {_WeeklyRankData = value; WeeklyRankDataHasVal = true; }
		}
		/// <summary>玩家看领取上周积分的时间</summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int TakeLastWeekResultTime
		{
			get{return _TakeLastWeekResultTime;}
			// Setting TakeLastWeekResultTime completes the required range of tags 1 to 7; the
			// lists at tags 6 and 8 have no flags and start empty.
			set {_TakeLastWeekResultTime = value; TakeLastWeekResultTimeHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROShenYuFlagData is the element type of WELTATROShenYuData.FlagData; each entry
    /// carries a camp, two long times and an optional Index.
    /// </summary>
    [Message(2124)][ProtoContract]
	public class WELTATROShenYuFlagData
	{
		/// <summary>设置<see cref="Camp"/>是否有值</summary>
		public bool CampSpecified {
            get{ int __val = this.Camp; return CampHasVal; }
        }
		private bool CampHasVal;
		/// <summary>阵营</summary>
		public int _Camp;
		/// <summary>设置<see cref="CaptureTime"/>是否有值</summary>
		public bool CaptureTimeSpecified {
            // CaptureTime and ChangeCampTime are long, unlike the int times in WELTATROShenYuData,
            // so they can hold values above int.MaxValue (2147483647) without truncation.
            get{ long __val = this.CaptureTime; return CaptureTimeHasVal; }
        }
		private bool CaptureTimeHasVal;
		/// <summary>占领时间</summary>
		public long _CaptureTime;
		/// <summary>设置<see cref="ChangeCampTime"/>是否有值</summary>
		public bool ChangeCampTimeSpecified {
            get{ long __val = this.ChangeCampTime; return ChangeCampTimeHasVal; }
        }
		private bool ChangeCampTimeHasVal;
		/// <summary>冷却时间</summary>
		public long _ChangeCampTime;
		/// <summary>设置<see cref="Index"/>是否有值</summary>
		public bool IndexSpecified {
            // Index is the only optional member of this class (IsRequired = false), yet its
            // Specified test is the same flag check used for the required members.
            get{ int __val = this.Index; return IndexHasVal; }
        }
		private bool IndexHasVal;
		/// <summary>索引</summary>
		public int _Index;
		/// <summary>阵营</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Camp
		{
			get{return _Camp;}
			set {_Camp = value; CampHasVal = true; }
		}
		/// <summary>
		/// CaptureTime is the required tag 2 and follows the same setter pattern, raising
		/// CaptureTimeHasVal on every assignment, including one made during deserialization.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long CaptureTime
		{
			get{return _CaptureTime;}
			set {_CaptureTime = value; CaptureTimeHasVal = true; }
		}
		/// <summary>冷却时间</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long ChangeCampTime
		{
			get{return _ChangeCampTime;}
			set {_ChangeCampTime = value; ChangeCampTimeHasVal = true; }
		}
		/// <summary>索引</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Index
		{
			get{return _Index;}
			set {_Index = value; IndexHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROShenYuUserData holds one player's totals: twelve required int members at tags 1 to
    /// 11 and 13, a repeated int list at tag 12, and two optional ints at tags 14 and 15.
    /// </summary>
    [Message(2125)][ProtoContract]
	public class WELTATROShenYuUserData
	{
		/// <summary>设置<see cref="Point"/>是否有值</summary>
		public bool PointSpecified {
            // Each of the fourteen scalar members has its own flag, so a partly filled record
            // shows exactly which members were assigned: setting only Point and KillPoint leaves
            // the other twelve Specified properties false.
            get{ int __val = this.Point; return PointHasVal; }
        }
		private bool PointHasVal;
		/// <summary>积分</summary>
		public int _Point;
		/// <summary>设置<see cref="Time"/>是否有值</summary>
		public bool TimeSpecified {
            get{ int __val = this.Time; return TimeHasVal; }
        }
		private bool TimeHasVal;
		/// <summary>时间</summary>
		public int _Time;
		/// <summary>设置<see cref="FlagPoint"/>是否有值</summary>
		public bool FlagPointSpecified {
            get{ int __val = this.FlagPoint; return FlagPointHasVal; }
        }
		private bool FlagPointHasVal;
		/// <summary>夺旗积分</summary>
		public int _FlagPoint;
		/// <summary>设置<see cref="KillPoint"/>是否有值</summary>
		public bool KillPointSpecified {
            get{ int __val = this.KillPoint; return KillPointHasVal; }
        }
		private bool KillPointHasVal;
		/// <summary>击杀积分</summary>
		public int _KillPoint;
		/// <summary>设置<see cref="DieCount"/>是否有值</summary>
		public bool DieCountSpecified {
            get{ int __val = this.DieCount; return DieCountHasVal; }
        }
		private bool DieCountHasVal;
		/// <summary>阵亡次数</summary>
		public int _DieCount;
		/// <summary>设置<see cref="FirstGetPointTime"/>是否有值</summary>
		public bool FirstGetPointTimeSpecified {
            // FirstGetPointTime is stored as an int, like the other times in this class; no
            // conversion happens in the setter.
            get{ int __val = this.FirstGetPointTime; return FirstGetPointTimeHasVal; }
        }
		private bool FirstGetPointTimeHasVal;
		/// <summary>今天获得过积分</summary>
		public int _FirstGetPointTime;
		/// <summary>设置<see cref="DayGetPoint"/>是否有值</summary>
		public bool DayGetPointSpecified {
            get{ int __val = this.DayGetPoint; return DayGetPointHasVal; }
        }
		private bool DayGetPointHasVal;
		/// <summary>今日获得积分</summary>
		public int _DayGetPoint;
		/// <summary>设置<see cref="CaptureFlagCount"/>是否有值</summary>
		public bool CaptureFlagCountSpecified {
            get{ int __val = this.CaptureFlagCount; return CaptureFlagCountHasVal; }
        }
		private bool CaptureFlagCountHasVal;
		/// <summary>占领旗子数量</summary>
		public int _CaptureFlagCount;
		/// <summary>设置<see cref="KillCount"/>是否有值</summary>
		public bool KillCountSpecified {
            get{ int __val = this.KillCount; return KillCountHasVal; }
        }
		private bool KillCountHasVal;
		/// <summary>击杀次数</summary>
		public int _KillCount;
		/// <summary>设置<see cref="LastWeekPoint"/>是否有值</summary>
		public bool LastWeekPointSpecified {
            get{ int __val = this.LastWeekPoint; return LastWeekPointHasVal; }
        }
		private bool LastWeekPointHasVal;
		/// <summary>上周积分</summary>
		public int _LastWeekPoint;
		/// <summary>设置<see cref="LastWeekRefreshTime"/>是否有值</summary>
		public bool LastWeekRefreshTimeSpecified {
            get{ int __val = this.LastWeekRefreshTime; return LastWeekRefreshTimeHasVal; }
        }
		private bool LastWeekRefreshTimeHasVal;
		/// <summary>上次刷新时间</summary>
		public int _LastWeekRefreshTime;
		/// <summary>设置<see cref="ShenYuMoney"/>是否有值</summary>
		public bool ShenYuMoneySpecified {
            get{ int __val = this.ShenYuMoney; return ShenYuMoneyHasVal; }
        }
		private bool ShenYuMoneyHasVal;
		/// <summary>神域币</summary>
		public int _ShenYuMoney;
		/// <summary>设置<see cref="LastResult"/>是否有值</summary>
		public bool LastResultSpecified {
            // LastResult and LastCampID are optional, at tags 14 and 15. An unassigned value reads
            // as 0, so only their Specified properties tell it apart from an assigned 0.
            get{ int __val = this.LastResult; return LastResultHasVal; }
        }
		private bool LastResultHasVal;
		/// <summary>上次比赛结果</summary>
		public int _LastResult;
		/// <summary>设置<see cref="LastCampID"/>是否有值</summary>
		public bool LastCampIDSpecified {
            get{ int __val = this.LastCampID; return LastCampIDHasVal; }
        }
		private bool LastCampIDHasVal;
		/// <summary>上次阵营</summary>
		public int _LastCampID;
		/// <summary>积分</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Point
		{
			get{return _Point;}
			set {_Point = value; PointHasVal = true; }
		}
		/// <summary>时间</summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Time
		{
			get{return _Time;}
			set {_Time = value; TimeHasVal = true; }
		}
		/// <summary>夺旗积分</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int FlagPoint
		{
			get{return _FlagPoint;}
			set {_FlagPoint = value; FlagPointHasVal = true; }
		}
		/// <summary>击杀积分</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int KillPoint
		{
			get{return _KillPoint;}
			set {_KillPoint = value; KillPointHasVal = true; }
		}
		/// <summary>阵亡次数</summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int DieCount
		{
			get{return _DieCount;}
			set {_DieCount = value; DieCountHasVal = true; }
		}
		/// <summary>今天获得过积分</summary>
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int FirstGetPointTime
		{
			get{return _FirstGetPointTime;}
			set {_FirstGetPointTime = value; FirstGetPointTimeHasVal = true; }
		}
		/// <summary>今日获得积分</summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int DayGetPoint
		{
			get{return _DayGetPoint;}
			set {_DayGetPoint = value; DayGetPointHasVal = true; }
		}
		/// <summary>占领旗子数量</summary>
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int CaptureFlagCount
		{
			get{return _CaptureFlagCount;}
			set {_CaptureFlagCount = value; CaptureFlagCountHasVal = true; }
		}
		/// <summary>击杀次数</summary>
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int KillCount
		{
			get{return _KillCount;}
			set {_KillCount = value; KillCountHasVal = true; }
		}
		/// <summary>上周积分</summary>
		[ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int LastWeekPoint
		{
			get{return _LastWeekPoint;}
			set {_LastWeekPoint = value; LastWeekPointHasVal = true; }
		}
		/// <summary>上次刷新时间</summary>
		[ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int LastWeekRefreshTime
		{
			get{return _LastWeekRefreshTime;}
			set {_LastWeekRefreshTime = value; LastWeekRefreshTimeHasVal = true; }
		}
		/// <summary>风豪奖励</summary>
		[ProtoBuf.ProtoMember(12)]
		public System.Collections.Generic.List<int> FengHaoReward = new System.Collections.Generic.List<int>();
		/// <summary>神域币</summary>
		[ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int ShenYuMoney
		{
			// ShenYuMoney takes tag 13, the number after the FengHaoReward list at tag 12, and is
			// required like the members at tags 1 to 11.
			get{return _ShenYuMoney;}
			set {_ShenYuMoney = value; ShenYuMoneyHasVal = true; }
		}
		/// <summary>上次比赛结果</summary>
		[ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int LastResult
		{
			get{return _LastResult;}
			set {_LastResult = value; LastResultHasVal = true; }
		}
		/// <summary>上次阵营</summary>
		[ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int LastCampID
		{
			get{return _LastCampID;}
			set {_LastCampID = value; LastCampIDHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROShenYuRankData is the RankData of WELTATROShenYuData and holds only two repeated
    /// lists: user rankings at tag 1 and server rankings at tag 2. Both are created empty, so a
    /// fresh instance can be iterated without a null check.
    /// </summary>
    [Message(2126)][ProtoContract]
	public class WELTATROShenYuRankData
	{
		/// <summary>个人排行榜</summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<WELTATROShenYuUserRankData> UserRankData = new System.Collections.Generic.List<WELTATROShenYuUserRankData>();
		/// <summary>服务器排行榜</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROShenYuServerRankData> ServerRankData = new System.Collections.Generic.List<WELTATROShenYuServerRankData>();
	}
    /// <summary>
    /// Wraps full user records for a rank list. The entry type is declared elsewhere under Garrevex.
    /// </summary>
    [Message(2127)][ProtoContract]
	public class WELTATROShenYuRankFullUserData
	{
		/// <summary>个人排行榜</summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<WELTATROFullUserData> RankUserData = new System.Collections.Generic.List<WELTATROFullUserData>();
	}
    /// <summary>
    /// WELTATROShenYuUserRankData groups one ranking: RankType is a required int at tag 1, and
    /// RankUnit at tag 2 lists the entries. Nothing here sorts or limits the list, so entries keep
    /// the order in which they were added or read.
    /// </summary>
    [Message(2128)][ProtoContract]
	public class WELTATROShenYuUserRankData
	{
		/// <summary>设置<see cref="RankType"/>是否有值</summary>
		public bool RankTypeSpecified {
            get{ int __val = this.RankType; return RankTypeHasVal; }
        }
		private bool RankTypeHasVal;
		/// <summary>类型</summary>
		public int _RankType;
		/// <summary>类型</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RankType
		{
			get{return _RankType;}
			set {_RankType = value; RankTypeHasVal = true; }
		}
		/// <summary>排行信息</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROShenYuUserRankUnit> RankUnit = new System.Collections.Generic.List<WELTATROShenYuUserRankUnit>();
	}
    /// <summary>
    /// WELTATROShenYuUserRankUnit is one entry of RankUnit and has six members, two longs, two
    /// strings and two ints, all required; their tags are declared in the order 1, 3, 2, 6, 4, 5.
    /// </summary>
    [Message(2129)][ProtoContract]
	public class WELTATROShenYuUserRankUnit
	{
		/// <summary>设置<see cref="UserGuid"/>是否有值</summary>
		public bool UserGuidSpecified {
            // UserGuid and RankValue are longs, so they hold 64-bit values; copying them into int
            // variables would lose anything above 2147483647.
            get{ long __val = this.UserGuid; return UserGuidHasVal; }
        }
		private bool UserGuidHasVal;
		/// <summary>角色ID</summary>
		public long _UserGuid;
		/// <summary>设置<see cref="RankValue"/>是否有值</summary>
		public bool RankValueSpecified {
            get{ long __val = this.RankValue; return RankValueHasVal; }
        }
		/// <summary>
		/// The backing field _RankValue is declared further down, after _ServerName; field order
		/// has no effect on the tags.
		/// </summary>
		private bool RankValueHasVal;
		/// <summary>设置<see cref="UserName"/>是否有值</summary>
		public bool UserNameSpecified {
            // String members use the reference test: after UserName = null the setter has run, but
            // this still returns false.
            get{ string __val = this.UserName; return __val != null && UserNameHasVal; }
        }
		private bool UserNameHasVal;
		/// <summary>角色名字</summary>
		public string _UserName;
		/// <summary>设置<see cref="ServerName"/>是否有值</summary>
		public bool ServerNameSpecified {
            get{ string __val = this.ServerName; return __val != null && ServerNameHasVal; }
        }
		private bool ServerNameHasVal;
		/// <summary>服务器名字</summary>
		public string _ServerName;
		/// <summary>角色排行数值</summary>
		public long _RankValue;
		/// <summary>设置<see cref="MenPai"/>是否有值</summary>
		public bool MenPaiSpecified {
            get{ int __val = this.MenPai; return MenPaiHasVal; }
        }
		private bool MenPaiHasVal;
		/// <summary>门派</summary>
		public int _MenPai;
		/// <summary>设置<see cref="VipLevel"/>是否有值</summary>
		public bool VipLevelSpecified {
            get{ int __val = this.VipLevel; return VipLevelHasVal; }
        }
		private bool VipLevelHasVal;
		/// <summary>vip等级</summary>
		public int _VipLevel;
		/// <summary>角色ID</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid
		{
			get{return _UserGuid;}
			set {_UserGuid = value; UserGuidHasVal = true; }
		}
		/// <summary>角色名字</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string UserName
		{
			get{return _UserName;}
			set {_UserName = value; UserNameHasVal = true; }
		}
		/// <summary>角色排行数值</summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long RankValue
		{
			get{return _RankValue;}
			set {_RankValue = value; RankValueHasVal = true; }
		}
		/// <summary>vip等级</summary>
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int VipLevel
		{
			get{return _VipLevel;}
			set {_VipLevel = value; VipLevelHasVal = true; }
		}
		/// <summary>服务器名字</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string ServerName
		{
			get{return _ServerName;}
			set {_ServerName = value; ServerNameHasVal = true; }
		}
		/// <summary>门派</summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MenPai
		{
			get{return _MenPai;}
			set {_MenPai = value; MenPaiHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROShenYuServerRankData has the same layout as WELTATROShenYuUserRankData, a required
    /// RankType at tag 1 and a RankUnit list at tag 2, but its entries are
    /// WELTATROShenYuServerRankUnit.
    /// </summary>
    [Message(2130)][ProtoContract]
	public class WELTATROShenYuServerRankData
	{
		/// <summary>设置<see cref="RankType"/>是否有值</summary>
		public bool RankTypeSpecified {
            get{ int __val = this.RankType; return RankTypeHasVal; }
        }
		private bool RankTypeHasVal;
		/// <summary>类型</summary>
		public int _RankType;
		/// <summary>类型</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RankType
		{
			get{return _RankType;}
			set {_RankType = value; RankTypeHasVal = true; }
		}
		/// <summary>排行信息</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROShenYuServerRankUnit> RankUnit = new System.Collections.Generic.List<WELTATROShenYuServerRankUnit>();
	}
    /// <summary>
    /// WELTATROShenYuServerRankUnit is one server entry, with three required members at tags 1 to 3
    /// declared in tag order.
    /// </summary>
    [Message(2131)][ProtoContract]
	public class WELTATROShenYuServerRankUnit
	{
		/// <summary>设置<see cref="ServerName"/>是否有值</summary>
		public bool ServerNameSpecified {
            // ServerName needs both an assignment and a non-null value, while Camp and TotalPoint
            // below depend on their flags alone.
            get{ string __val = this.ServerName; return __val != null && ServerNameHasVal; }
        }
		private bool ServerNameHasVal;
		/// <summary>服务器名称</summary>
		public string _ServerName;
		/// <summary>设置<see cref="Camp"/>是否有值</summary>
		public bool CampSpecified {
            get{ int __val = this.Camp; return CampHasVal; }
        }
		private bool CampHasVal;
		/// <summary>阵营</summary>
		public int _Camp;
		/// <summary>设置<see cref="TotalPoint"/>是否有值</summary>
		public bool TotalPointSpecified {
            get{ int __val = this.TotalPoint; return TotalPointHasVal; }
        }
		private bool TotalPointHasVal;
		/// <summary>积分</summary>
		public int _TotalPoint;
		/// <summary>服务器名称</summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string ServerName
		{
			get{return _ServerName;}
			set {_ServerName = value; ServerNameHasVal = true; }
		}
		/// <summary>阵营</summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Camp
		{
			get{return _Camp;}
			set {_Camp = value; CampHasVal = true; }
		}
		/// <summary>积分</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TotalPoint
		{
			get{return _TotalPoint;}
			set {_TotalPoint = value; TotalPointHasVal = true; }
		}
	}
    /// <summary>
    /// The type has no members and serializes as an empty message. Its presence in WELTATROShenYuData is
    /// still tracked through WeeklyRankDataSpecified.
    /// </summary>
    [Message(2132)][ProtoContract]
	public class WELTATROShenYuWeeklyRank
	{
	}
    /// <summary>
    /// WELTATROChengZhangLibaoData has two repeated int status lists at tags 1 and 2 and five
    /// required string dates at tags 3 to 7. The dates are kept as strings, so no parsing or format
    /// check happens here.
    /// </summary>
    [Message(2133)][ProtoContract]
	public class WELTATROChengZhangLibaoData
	{
		/// <summary>设置<see cref="rewardAddTakeDate"/>是否有值</summary>
		public bool rewardAddTakeDateSpecified {
            // Each date's Specified property needs both a completed set and a non-null string, so
            // a date that was never assigned and one assigned null both report false.
            get{ string __val = this.rewardAddTakeDate; return __val != null && rewardAddTakeDateHasVal; }
        }
		private bool rewardAddTakeDateHasVal;
		/// <summary>成长奖励额外领取日期</summary>
		public string _rewardAddTakeDate;
		/// <summary>设置<see cref="rewardChengZhangBuyDate"/>是否有值</summary>
		public bool rewardChengZhangBuyDateSpecified {
            get{ string __val = this.rewardChengZhangBuyDate; return __val != null && rewardChengZhangBuyDateHasVal; }
        }
		private bool rewardChengZhangBuyDateHasVal;
		/// <summary>成长奖励成长购买日期</summary>
		public string _rewardChengZhangBuyDate;
		/// <summary>设置<see cref="rewardZhandouBuyDate"/>是否有值</summary>
		public bool rewardZhandouBuyDateSpecified {
            get{ string __val = this.rewardZhandouBuyDate; return __val != null && rewardZhandouBuyDateHasVal; }
        }
		private bool rewardZhandouBuyDateHasVal;
		/// <summary>成长奖励战斗购买日期</summary>
		public string _rewardZhandouBuyDate;
		/// <summary>设置<see cref="rewardChengZhangTakeDate"/>是否有值</summary>
		public bool rewardChengZhangTakeDateSpecified {
            get{ string __val = this.rewardChengZhangTakeDate; return __val != null && rewardChengZhangTakeDateHasVal; }
        }
		private bool rewardChengZhangTakeDateHasVal;
		/// <summary>成长奖励成长领取日期</summary>
		public string _rewardChengZhangTakeDate;
		/// <summary>设置<see cref="rewardZhandouTakeDate"/>是否有值</summary>
		public bool rewardZhandouTakeDateSpecified {
            get{ string __val = this.rewardZhandouTakeDate; return __val != null && rewardZhandouTakeDateHasVal; }
        }
		private bool rewardZhandouTakeDateHasVal;
		/// <summary>成长奖励战斗领取日期</summary>
		public string _rewardZhandouTakeDate;
		/// <summary>成长奖励领取状态</summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<int> rewardStatusChengZhang = new System.Collections.Generic.List<int>();
		/// <summary>战斗奖励领取状态</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<int> rewardStatusZhanDou = new System.Collections.Generic.List<int>();
		/// <summary>成长奖励额外领取日期</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string rewardAddTakeDate
		{
			get{return _rewardAddTakeDate;}
			set {_rewardAddTakeDate = value; rewardAddTakeDateHasVal = true; }
		}
		/// <summary>成长奖励成长购买日期</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string rewardChengZhangBuyDate
		{
			get{return _rewardChengZhangBuyDate;}
			set {_rewardChengZhangBuyDate = value; rewardChengZhangBuyDateHasVal = true; }
		}
		/// <summary>成长奖励战斗购买日期</summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string rewardZhandouBuyDate
		{
			get{return _rewardZhandouBuyDate;}
			set {_rewardZhandouBuyDate = value; rewardZhandouBuyDateHasVal = true; }
		}
		/// <summary>成长奖励成长领取日期</summary>
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string rewardChengZhangTakeDate
		{
			get{return _rewardChengZhangTakeDate;}
			set {_rewardChengZhangTakeDate = value; rewardChengZhangTakeDateHasVal = true; }
		}
		/// <summary>成长奖励战斗领取日期</summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public string rewardZhandouTakeDate
		{
			get{return _rewardZhandouTakeDate;}
			set {_rewardZhandouTakeDate = value; rewardZhandouTakeDateHasVal = true; }
		}
	}
    /// <summary>
    /// WELTATROWuShuangZhanLingData has one layout for two tracks, WuShuang and ShenWang. Each
    /// track has a status list (tags 1 and 2), string buy, take and extra-take dates (tags 3 to 8,
    /// alternating WuShuang then ShenWang) and an int at tag 9 or 10.
    /// </summary>
    [Message(2134)][ProtoContract]
	public class WELTATROWuShuangZhanLingData
	{
		/// <summary>设置<see cref="rewardWuShuangBuyDate"/>是否有值</summary>
		public bool rewardWuShuangBuyDateSpecified {
            get{ string __val = this.rewardWuShuangBuyDate; return __val != null && rewardWuShuangBuyDateHasVal; }
        }
		private bool rewardWuShuangBuyDateHasVal;
		/// <summary>无双奖励购买日期</summary>
		public string _rewardWuShuangBuyDate;
		/// <summary>设置<see cref="rewardShenWangBuyDate"/>是否有值</summary>
		public bool rewardShenWangBuyDateSpecified {
            get{ string __val = this.rewardShenWangBuyDate; return __val != null && rewardShenWangBuyDateHasVal; }
        }
		private bool rewardShenWangBuyDateHasVal;
		/// <summary>神王奖励购买日期</summary>
		public string _rewardShenWangBuyDate;
		/// <summary>设置<see cref="rewardWuShuangTakeDate"/>是否有值</summary>
		public bool rewardWuShuangTakeDateSpecified {
            get{ string __val = this.rewardWuShuangTakeDate; return __val != null && rewardWuShuangTakeDateHasVal; }
        }
		private bool rewardWuShuangTakeDateHasVal;
		/// <summary>无双奖励领取日期</summary>
		public string _rewardWuShuangTakeDate;
		/// <summary>设置<see cref="rewardShenWangTakeDate"/>是否有值</summary>
		public bool rewardShenWangTakeDateSpecified {
            get{ string __val = this.rewardShenWangTakeDate; return __val != null && rewardShenWangTakeDateHasVal; }
        }
		private bool rewardShenWangTakeDateHasVal;
		/// <summary>神王奖励领取日期</summary>
		public string _rewardShenWangTakeDate;
		/// <summary>设置<see cref="rewardWuShuangAddTakeDate"/>是否有值</summary>
		public bool rewardWuShuangAddTakeDateSpecified {
            // The extra-take dates at tags 7 and 8 follow the same non-null rule as the buy and
            // take dates above them.
            get{ string __val = this.rewardWuShuangAddTakeDate; return __val != null && rewardWuShuangAddTakeDateHasVal; }
        }
		private bool rewardWuShuangAddTakeDateHasVal;
		/// <summary>无双奖励额外领取日期</summary>
		public string _rewardWuShuangAddTakeDate;
		/// <summary>设置<see cref="rewardShenWangAddTakeDate"/>是否有值</summary>
		public bool rewardShenWangAddTakeDateSpecified {
            get{ string __val = this.rewardShenWangAddTakeDate; return __val != null && rewardShenWangAddTakeDateHasVal; }
        }
		private bool rewardShenWangAddTakeDateHasVal;
		/// <summary>神王奖励额外领取日期</summary>
		public string _rewardShenWangAddTakeDate;
		/// <summary>设置<see cref="indexDataWuShuang"/>是否有值</summary>
		public bool indexDataWuShuangSpecified {
            // Int members use the flag-only check, unlike the six string dates: indexDataWuShuang
            // = 0 reports specified, while a date assigned null does not.
            get{ int __val = this.indexDataWuShuang; return indexDataWuShuangHasVal; }
        }
		private bool indexDataWuShuangHasVal;
		/// <summary>荣耀战令无双数据</summary>
		public int _indexDataWuShuang;
		/// <summary>设置<see cref="indexDataShenWang"/>是否有值</summary>
		public bool indexDataShenWangSpecified {
            get{ int __val = this.indexDataShenWang; return indexDataShenWangHasVal; }
        }
		private bool indexDataShenWangHasVal;
		/// <summary>荣耀战令神王数据</summary>
		public int _indexDataShenWang;
		/// <summary>无双奖励领取状态</summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<int> rewardStatusWuShuang = new System.Collections.Generic.List<int>();
		/// <summary>神王奖励领取状态</summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<int> rewardStatusShenWang = new System.Collections.Generic.List<int>();
		/// <summary>无双奖励购买日期</summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string rewardWuShuangBuyDate
		{
			get{return _rewardWuShuangBuyDate;}
			set {_rewardWuShuangBuyDate = value; rewardWuShuangBuyDateHasVal = true; }
		}
		/// <summary>神王奖励购买日期</summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string rewardShenWangBuyDate
		{
			get{return _rewardShenWangBuyDate;}
			set {_rewardShenWangBuyDate = value; rewardShenWangBuyDateHasVal = true; }
		}
		/// <summary>无双奖励领取日期</summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string rewardWuShuangTakeDate
		{
			get{return _rewardWuShuangTakeDate;}
			set {_rewardWuShuangTakeDate = value; rewardWuShuangTakeDateHasVal = true; }
		}
		/// <summary>神王奖励领取日期</summary>
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string rewardShenWangTakeDate
		{
			get{return _rewardShenWangTakeDate;}
			set {_rewardShenWangTakeDate = value; rewardShenWangTakeDateHasVal = true; }
		}
		/// <summary>无双奖励额外领取日期</summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public string rewardWuShuangAddTakeDate
		{
			get{return _rewardWuShuangAddTakeDate;}
			set {_rewardWuShuangAddTakeDate = value; rewardWuShuangAddTakeDateHasVal = true; }
		}
		/// <summary>神王奖励额外领取日期</summary>
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string rewardShenWangAddTakeDate
		{
			get{return _rewardShenWangAddTakeDate;}
			set {_rewardShenWangAddTakeDate = value; rewardShenWangAddTakeDateHasVal = true; }
		}
		/// <summary>荣耀战令无双数据</summary>
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int indexDataWuShuang
		{
			// indexDataWuShuang and indexDataShenWang are the only non-string scalars in this
			// class; each is required and set independently, so assigning one leaves the other's
			// Specified property false.
			get{return _indexDataWuShuang;}
			set {_indexDataWuShuang = value; indexDataWuShuangHasVal = true; }
		}
		/// <summary>荣耀战令神王数据</summary>
		[ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int indexDataShenWang
		{
			get{return _indexDataShenWang;}
			set {_indexDataShenWang = value; indexDataShenWangHasVal = true; }
		}
	}
}
