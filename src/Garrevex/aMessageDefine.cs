/*
 * Defines message classes for ProtoBuf serialization. Each class carries a ProtoContract and a
 * distinct MessageAttribute number, running consecutively from 816 to 844. Every non-list field
 * follows one pattern: a public backing field, a private HasVal flag that starts false, a property
 * whose setter stores the value and raises the flag, and a read-only Specified property that
 * reports that flag. List fields are public lists created empty at construction. The classes hold
 * only this bookkeeping and link to each other only through the WELTATRO types used as field
 * types.
 */
using System.Collections.Generic;
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// Smallest instance of the shared pattern, with a single required long. The notes here apply
	/// to every flagged field below.
	/// </summary>
	[global::MessageAttribute(816)]
	[ProtoContract()]
	public class GC_TodayConsumption
	{
		/// <summary>
		/// Only the TodayConsumption setter raises this flag. Writing _TodayConsumption directly
		/// stores the value but leaves TodayConsumptionSpecified false.
		/// </summary>
		private bool TodayConsumptionHasVal = false;
		/// <summary>
		/// Public, so any caller can bypass the setter. Use the property whenever the Specified
		/// state must follow the value.
		/// </summary>
		public long _TodayConsumption;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this member even when it holds 0. A
		/// deserializer that fills the property through its setter also raises the flag.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
        public long TodayConsumption
        {
			get { return ((_TodayConsumption)); }
			// The flag records that a set happened, not which value was set. Setting
			// TodayConsumption = 0 still makes TodayConsumptionSpecified true, so an explicit zero
			// differs from a never-set field.
			set { _TodayConsumption = value; TodayConsumptionHasVal = true;}
		}
		public bool TodayConsumptionSpecified
        {
			// The discard reads the getter, which only returns the backing field. The result
			// therefore depends on the flag alone.
			get { _ = TodayConsumption; return TodayConsumptionHasVal; }
		}		
	}
	/// <summary>
	/// Three required ints with tags 1 to 3, each tracked by its own flag. Setting only ItemId and
	/// ItemNum leaves ParamSpecified false while Param reads 0.
	/// </summary>
	[global::MessageAttribute(817)]
	[ProtoContract()]
	public class CG_BagTreasure_Ask
	{
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
			get { return ((_ItemId)); }
			set { _ItemId = value; ItemIdHasVal = true;}
		}
		public bool ItemIdSpecified
        {
			get { _ = ItemId; return ItemIdHasVal; }
		}
		private bool ParamHasVal = false;
		public int _Param;
		[ProtoMember(2, IsRequired = true)]
        public int Param
        {
			get { return ((_Param)); }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified
        {
			get { _ = Param; return ParamHasVal; }
		}
		private bool ItemNumHasVal = false;
		public int _ItemNum;
		[ProtoMember(3, IsRequired = true)]
        public int ItemNum
        {
			get { return ((_ItemNum)); }
			set { _ItemNum = value; ItemNumHasVal = true;}
		}
		public bool ItemNumSpecified
        {
			get { _ = ItemNum; return ItemNumHasVal; }
		}		
	}
	/// <summary>
	/// A required RetType followed by two repeated int fields. The repeated fields carry no HasVal
	/// flag or Specified property.
	/// </summary>
	[global::MessageAttribute(818)]
	[ProtoContract()]
	public class GC_BagTreasure_Ret
	{
		private bool RetTypeHasVal = false;
		public int _RetType;
		[ProtoMember(1, IsRequired = true)]
        public int RetType
        {
			get { return ((_RetType)); }
			set { _RetType = value; RetTypeHasVal = true;}
		}
		public bool RetTypeSpecified
        {
			get { _ = RetType; return RetTypeHasVal; }
		}
		/// <summary>
		/// Created empty with the object, so it is not null unless a caller assigns null to this
		/// public field. Emptiness is the only sign that nothing was added.
		/// </summary>
		[ProtoMember(2)]
		public List<int> ItemId = new List<int>();
		/// <summary>
		/// Nothing here ties the length of ItemCount to the length of ItemId. Any pairing by index
		/// is up to the code that fills and reads them.
		/// </summary>
		[ProtoMember(3)]
		public List<int> ItemCount = new List<int>();		
	}
	/// <summary>
	/// Holds a required string and an optional int. Specified for a reference type also checks for
	/// null.
	/// </summary>
	[global::MessageAttribute(819)]
	[ProtoContract()]
	public class GC_ShowAlertTip
	{
		private bool contentHasVal = false;
		public string _content;
		[ProtoMember(1, IsRequired = true)]
        public string content
        {
			get { return ((_content)); }
			set { _content = value; contentHasVal = true;}
		}
		public bool contentSpecified
        {
			// Both conditions must hold. Setting content = null raises the flag, yet
			// contentSpecified stays false; any non-null string set through the property makes it
			// true.
			get { return (content != null && contentHasVal); }
		}
		/// <summary>
		/// Tag 2 has IsRequired = false, unlike content. Its flag and Specified property still
		/// behave like those of the required fields.
		/// </summary>
		private bool attackerObjIdHasVal = false;
		public int _attackerObjId;
		[ProtoMember(2, IsRequired = false)]
        public int attackerObjId
        {
			get { return ((_attackerObjId)); }
			set { _attackerObjId = value; attackerObjIdHasVal = true;}
		}
		public bool attackerObjIdSpecified
        {
			get { _ = attackerObjId; return attackerObjIdHasVal; }
		}		
	}
	/// <summary>
	/// Mixes a required bool, int and long (tags 1 to 3) with two repeated int fields (tags 4 and
	/// 5). Only the first three carry Specified tracking.
	/// </summary>
	[global::MessageAttribute(820)]
	[ProtoContract()]
	public class GC_XiLianFuBenEnd
	{
		private bool IsWinHasVal = false;
		public bool _IsWin;
		[ProtoMember(1, IsRequired = true)]
        public bool IsWin
        {
			get { return ((_IsWin)); }
			// Assigning false still raises the flag. IsWinSpecified therefore separates an
			// explicit false from an unset field, even though both read false.
			set { _IsWin = value; IsWinHasVal = true;}
		}
		public bool IsWinSpecified
        {
			get { _ = IsWin; return IsWinHasVal; }
		}
		private bool TimeHasVal = false;
		public int _Time;
		[ProtoMember(2, IsRequired = true)]
        public int Time
        {
			get { return ((_Time)); }
			set { _Time = value; TimeHasVal = true;}
		}
		public bool TimeSpecified
        {
			get { _ = Time; return TimeHasVal; }
		}
		private bool lExpHasVal = false;
		public long _lExp;
		/// <summary>
		/// A 64-bit member, unlike Time, so values beyond the int range survive the round trip.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
        public long lExp
        {
			get { return ((_lExp)); }
			set { _lExp = value; lExpHasVal = true;}
		}
		public bool lExpSpecified
        {
			get { _ = lExp; return lExpHasVal; }
		}
		[ProtoMember(4)]
		public List<int> ItemId = new List<int>();
		[ProtoMember(5)]
		public List<int> ItemCount = new List<int>();		
	}
	/// <summary>
	/// A single required int. StageSpecified turns true after the first assignment and never goes
	/// back, because nothing clears the flag.
	/// </summary>
	[global::MessageAttribute(821)]
	[ProtoContract()]
	public class GC_XiLianFuBenStage
	{
		private bool StageHasVal = false;
		public int _Stage;
		[ProtoMember(1, IsRequired = true)]
        public int Stage
        {
			get { return ((_Stage)); }
			set { _Stage = value; StageHasVal = true;}
		}
		public bool StageSpecified
        {
			get { _ = Stage; return StageHasVal; }
		}		
	}
	/// <summary>
	/// Only Type (tag 1) is required. KingGuid and KingObjid are optional, so a sender may set just
	/// one of them and leave the other's Specified false.
	/// </summary>
	[global::MessageAttribute(822)]
	[ProtoContract()]
	public class CG_KingMoBai_Ask
	{
		private bool TypeHasVal = false;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
        public int Type
        {
			get { return ((_Type)); }
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
        {
			get { _ = Type; return TypeHasVal; }
		}
		private bool KingGuidHasVal = false;
		public long _KingGuid;
		[ProtoMember(2, IsRequired = false)]
        public long KingGuid
        {
			get { return ((_KingGuid)); }
			set { _KingGuid = value; KingGuidHasVal = true;}
		}
		public bool KingGuidSpecified
        {
			get { _ = KingGuid; return KingGuidHasVal; }
		}
		private bool KingObjidHasVal = false;
		public int _KingObjid;
		[ProtoMember(3, IsRequired = false)]
        public int KingObjid
        {
			get { return ((_KingObjid)); }
			set { _KingObjid = value; KingObjidHasVal = true;}
		}
		public bool KingObjidSpecified
        {
			get { _ = KingObjid; return KingObjidHasVal; }
		}		
	}
	/// <summary>
	/// Tags 1, 2 and 4 are required, while tag 3 in between is optional. The tag order does not
	/// follow required-ness, so changing any tag number alters the wire layout.
	/// </summary>
	[global::MessageAttribute(823)]
	[ProtoContract()]
	public class GC_KingMoBai_Ret
	{
		private bool TypeHasVal = false;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
        public int Type
        {
			get { return ((_Type)); }
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
        {
			get { _ = Type; return TypeHasVal; }
		}
		private bool TargetPlayerObjIdHasVal = false;
		public int _TargetPlayerObjId;
		[ProtoMember(2, IsRequired = true)]
        public int TargetPlayerObjId
        {
			get { return ((_TargetPlayerObjId)); }
			set { _TargetPlayerObjId = value; TargetPlayerObjIdHasVal = true;}
		}
		public bool TargetPlayerObjIdSpecified
        {
			get { _ = TargetPlayerObjId; return TargetPlayerObjIdHasVal; }
		}
		private bool TargetKingObjIdHasVal = false;
		public int _TargetKingObjId;
		/// <summary>
		/// The one optional field in this class. Code reading TargetKingObjId should check
		/// TargetKingObjIdSpecified before trusting a 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
        public int TargetKingObjId
        {
			get { return ((_TargetKingObjId)); }
			set { _TargetKingObjId = value; TargetKingObjIdHasVal = true;}
		}
		public bool TargetKingObjIdSpecified
        {
			get { _ = TargetKingObjId; return TargetKingObjIdHasVal; }
		}
		private bool TargetPlayerGuidHasVal = false;
		public long _TargetPlayerGuid;
		[ProtoMember(4, IsRequired = true)]
        public long TargetPlayerGuid
        {
			get { return ((_TargetPlayerGuid)); }
			set { _TargetPlayerGuid = value; TargetPlayerGuidHasVal = true;}
		}
		public bool TargetPlayerGuidSpecified
        {
			get { _ = TargetPlayerGuid; return TargetPlayerGuidHasVal; }
		}		
	}
	/// <summary>
	/// Of five fields, only Type is required. Message uses the null-aware Specified check, while
	/// the three numeric optionals use the flag-only check.
	/// </summary>
	[global::MessageAttribute(824)]
	[ProtoContract()]
	public class CG_KingMessage_Ask
	{
		private bool TypeHasVal = false;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
        public int Type
        {
			get { return ((_Type)); }
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
        {
			get { _ = Type; return TypeHasVal; }
		}
		private bool KingGuidHasVal = false;
		public long _KingGuid;
		[ProtoMember(2, IsRequired = false)]
        public long KingGuid
        {
			get { return ((_KingGuid)); }
			set { _KingGuid = value; KingGuidHasVal = true;}
		}
		public bool KingGuidSpecified
        {
			get { _ = KingGuid; return KingGuidHasVal; }
		}
		private bool MessageHasVal = false;
		public string _Message;
		[ProtoMember(3, IsRequired = false)]
        public string Message
        {
			get { return ((_Message)); }
			set { _Message = value; MessageHasVal = true;}
		}
		public bool MessageSpecified
        {
			// A null Message reports unspecified even after an explicit set. The same null rule
			// applies to every string or object field in this file.
			get { return (Message != null && MessageHasVal); }
		}
		private bool KingIndexHasVal = false;
		public int _KingIndex;
		[ProtoMember(4, IsRequired = false)]
        public int KingIndex
        {
			get { return ((_KingIndex)); }
			set { _KingIndex = value; KingIndexHasVal = true;}
		}
		public bool KingIndexSpecified
        {
			get { _ = KingIndex; return KingIndexHasVal; }
		}
		private bool ObjIdHasVal = false;
		public int _ObjId;
		[ProtoMember(5, IsRequired = false)]
        public int ObjId
        {
			get { return ((_ObjId)); }
			set { _ObjId = value; ObjIdHasVal = true;}
		}
		public bool ObjIdSpecified
        {
			get { _ = ObjId; return ObjIdHasVal; }
		}		
	}
	/// <summary>
	/// The only member is a repeated field of WELTATROKingMsgData. It has no Specified tracking,
	/// and the list starts empty.
	/// </summary>
	[global::MessageAttribute(825)]
	[ProtoContract()]
	public class GC_KingMessage_Ret
	{
		[ProtoMember(1)]
		public List<WELTATROKingMsgData> KingMsgList = new List<WELTATROKingMsgData>();		
	}
	/// <summary>
	/// Pairs a required long with a required WELTATROKingMsgUnit object. The object's Specified is
	/// false whenever it is null.
	/// </summary>
	[global::MessageAttribute(826)]
	[ProtoContract()]
	public class GC_BroadCastKingMsg_Ret
	{
		private bool TargetKingGuidHasVal = false;
		public long _TargetKingGuid;
		[ProtoMember(1, IsRequired = true)]
        public long TargetKingGuid
        {
			get { return ((_TargetKingGuid)); }
			set { _TargetKingGuid = value; TargetKingGuidHasVal = true;}
		}
		public bool TargetKingGuidSpecified
        {
			get { _ = TargetKingGuid; return TargetKingGuidHasVal; }
		}
		private bool MessageHasVal = false;
		public WELTATROKingMsgUnit _Message;
		[ProtoMember(2, IsRequired = true)]
        public WELTATROKingMsgUnit Message
        {
			get { return ((_Message)); }
			set { _Message = value; MessageHasVal = true;}
		}
		public bool MessageSpecified
        {
			// Setting Message to a non-null WELTATROKingMsgUnit makes this true. Reassigning null
			// later turns it false again, because the null test runs on each read.
			get { return (Message != null && MessageHasVal); }
		}		
	}
	/// <summary>
	/// Type is required, while FlowerCount and BombCount are optional. Each of the three has its
	/// own independent flag.
	/// </summary>
	[global::MessageAttribute(827)]
	[ProtoContract()]
	public class GC_MoBaiSkillCD_Ret
	{
		private bool TypeHasVal = false;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
        public int Type
        {
			get { return ((_Type)); }
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
        {
			get { _ = Type; return TypeHasVal; }
		}
		private bool FlowerCountHasVal = false;
		public int _FlowerCount;
		[ProtoMember(2, IsRequired = false)]
        public int FlowerCount
        {
			get { return ((_FlowerCount)); }
			set { _FlowerCount = value; FlowerCountHasVal = true;}
		}
		public bool FlowerCountSpecified
        {
			get { _ = FlowerCount; return FlowerCountHasVal; }
		}
		private bool BombCountHasVal = false;
		public int _BombCount;
		[ProtoMember(3, IsRequired = false)]
        public int BombCount
        {
			get { return ((_BombCount)); }
			set { _BombCount = value; BombCountHasVal = true;}
		}
		public bool BombCountSpecified
        {
			get { _ = BombCount; return BombCountHasVal; }
		}		
	}
	/// <summary>
	/// Both members are required: an int ObjId and a WELTATROKingAvatarData object.
	/// KingDataSpecified also needs the object to be non-null.
	/// </summary>
	[global::MessageAttribute(828)]
	[ProtoContract()]
	public class GC_UpdateKingNpc
	{
		private bool ObjIdHasVal = false;
		public int _ObjId;
		[ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
			get { return ((_ObjId)); }
			set { _ObjId = value; ObjIdHasVal = true;}
		}
		public bool ObjIdSpecified
        {
			get { _ = ObjId; return ObjIdHasVal; }
		}
		private bool KingDataHasVal = false;
		public WELTATROKingAvatarData _KingData;
		[ProtoMember(2, IsRequired = true)]
        public WELTATROKingAvatarData KingData
        {
			get { return ((_KingData)); }
			set { _KingData = value; KingDataHasVal = true;}
		}
		public bool KingDataSpecified
        {
			get { return (KingData != null && KingDataHasVal); }
		}		
	}
	/// <summary>
	/// Two required ints at tags 1 and 2. Each Specified flag is raised separately by its own
	/// setter.
	/// </summary>
	[global::MessageAttribute(829)]
	[ProtoContract()]
	public class CG_ChangeShenTong_Ask
	{
		private bool SkillIdHasVal = false;
		public int _SkillId;
		[ProtoMember(1, IsRequired = true)]
        public int SkillId
        {
			get { return ((_SkillId)); }
			set { _SkillId = value; SkillIdHasVal = true;}
		}
		public bool SkillIdSpecified
        {
			get { _ = SkillId; return SkillIdHasVal; }
		}
		private bool ShenTongIdHasVal = false;
		public int _ShenTongId;
		[ProtoMember(2, IsRequired = true)]
        public int ShenTongId
        {
			get { return ((_ShenTongId)); }
			set { _ShenTongId = value; ShenTongIdHasVal = true;}
		}
		public bool ShenTongIdSpecified
        {
			get { _ = ShenTongId; return ShenTongIdHasVal; }
		}		
	}
	/// <summary>
	/// A single required string. InputValueSpecified is true only once a non-null string has been
	/// assigned through the property.
	/// </summary>
	[global::MessageAttribute(830)]
	[ProtoContract()]
	public class CG_DuiHuanCode_Ask
	{
		private bool InputValueHasVal = false;
		public string _InputValue;
		[ProtoMember(1, IsRequired = true)]
        public string InputValue
        {
			get { return ((_InputValue)); }
			set { _InputValue = value; InputValueHasVal = true;}
		}
		public bool InputValueSpecified
        {
			get { return (InputValue != null && InputValueHasVal); }
		}		
	}
	/// <summary>
	/// Has no members and carries only its MessageAttribute number. Protobuf encodes it with no
	/// field data.
	/// </summary>
	[global::MessageAttribute(831)]
	[ProtoContract()]
	public class CG_RequestGuildBlessInfo
	{
		
	}
	/// <summary>
	/// ChampionInfo is optional at tag 1, while Rettype and ChampionGuildInfo at tags 2 and 3 are
	/// required. Both object fields use the null-aware Specified check.
	/// </summary>
	[global::MessageAttribute(832)]
	[ProtoContract()]
	public class GC_RequestGuildBlessInfo
	{
		private bool ChampionInfoHasVal = false;
		public WELTATROGuildBattleChampion _ChampionInfo;
		[ProtoMember(1, IsRequired = false)]
        public WELTATROGuildBattleChampion ChampionInfo
        {
			get { return ((_ChampionInfo)); }
			set { _ChampionInfo = value; ChampionInfoHasVal = true;}
		}
		public bool ChampionInfoSpecified
        {
			get { return (ChampionInfo != null && ChampionInfoHasVal); }
		}
		private bool RettypeHasVal = false;
		public int _Rettype;
		[ProtoMember(2, IsRequired = true)]
        public int Rettype
        {
			get { return ((_Rettype)); }
			set { _Rettype = value; RettypeHasVal = true;}
		}
		public bool RettypeSpecified
        {
			get { _ = Rettype; return RettypeHasVal; }
		}
		private bool ChampionGuildInfoHasVal = false;
		public WELTATROGuildData _ChampionGuildInfo;
		[ProtoMember(3, IsRequired = true)]
        public WELTATROGuildData ChampionGuildInfo
        {
			get { return ((_ChampionGuildInfo)); }
			set { _ChampionGuildInfo = value; ChampionGuildInfoHasVal = true;}
		}
		public bool ChampionGuildInfoSpecified
        {
			get { return (ChampionGuildInfo != null && ChampionGuildInfoHasVal); }
		}		
	}
	/// <summary>
	/// OptType is required, while VIPInvestType and Index are optional. A sender may set only the
	/// optionals a given OptType needs.
	/// </summary>
	[global::MessageAttribute(833)]
	[ProtoContract()]
	public class CG_VIPInvest_Ask
	{
		private bool OptTypeHasVal = false;
		public int _OptType;
		[ProtoMember(1, IsRequired = true)]
        public int OptType
        {
			get { return ((_OptType)); }
			set { _OptType = value; OptTypeHasVal = true;}
		}
		public bool OptTypeSpecified
        {
			get { _ = OptType; return OptTypeHasVal; }
		}
		private bool VIPInvestTypeHasVal = false;
		public int _VIPInvestType;
		[ProtoMember(2, IsRequired = false)]
        public int VIPInvestType
        {
			get { return ((_VIPInvestType)); }
			set { _VIPInvestType = value; VIPInvestTypeHasVal = true;}
		}
		public bool VIPInvestTypeSpecified
        {
			get { _ = VIPInvestType; return VIPInvestTypeHasVal; }
		}
		private bool IndexHasVal = false;
		public int _Index;
		[ProtoMember(3, IsRequired = false)]
        public int Index
        {
			get { return ((_Index)); }
			set { _Index = value; IndexHasVal = true;}
		}
		public bool IndexSpecified
        {
			get { _ = Index; return IndexHasVal; }
		}		
	}
	/// <summary>
	/// Six int fields, of which only OptType is required. VIPInvestStartTime is held as a 32-bit
	/// int, unlike the long CollectActivityEndTime further down.
	/// </summary>
	[global::MessageAttribute(834)]
	[ProtoContract()]
	public class GC_VIPInvest_Ret
	{
		private bool OptTypeHasVal = false;
		public int _OptType;
		[ProtoMember(1, IsRequired = true)]
        public int OptType
        {
			get { return ((_OptType)); }
			set { _OptType = value; OptTypeHasVal = true;}
		}
		public bool OptTypeSpecified
        {
			get { _ = OptType; return OptTypeHasVal; }
		}
		private bool VIPInvestStartTimeHasVal = false;
		public int _VIPInvestStartTime;
		[ProtoMember(2, IsRequired = false)]
        public int VIPInvestStartTime
        {
			get { return ((_VIPInvestStartTime)); }
			set { _VIPInvestStartTime = value; VIPInvestStartTimeHasVal = true;}
		}
		public bool VIPInvestStartTimeSpecified
        {
			get { _ = VIPInvestStartTime; return VIPInvestStartTimeHasVal; }
		}
		private bool VIPInvestTypeHasVal = false;
		public int _VIPInvestType;
		[ProtoMember(3, IsRequired = false)]
        public int VIPInvestType
        {
			get { return ((_VIPInvestType)); }
			set { _VIPInvestType = value; VIPInvestTypeHasVal = true;}
		}
		public bool VIPInvestTypeSpecified
        {
			get { _ = VIPInvestType; return VIPInvestTypeHasVal; }
		}
		private bool InvestTagsHasVal = false;
		public int _InvestTags;
		[ProtoMember(4, IsRequired = false)]
        public int InvestTags
        {
			get { return ((_InvestTags)); }
			set { _InvestTags = value; InvestTagsHasVal = true;}
		}
		public bool InvestTagsSpecified
        {
			get { _ = InvestTags; return InvestTagsHasVal; }
		}
		private bool RefreshTypeHasVal = false;
		public int _RefreshType;
		[ProtoMember(5, IsRequired = false)]
        public int RefreshType
        {
			get { return ((_RefreshType)); }
			set { _RefreshType = value; RefreshTypeHasVal = true;}
		}
		public bool RefreshTypeSpecified
        {
			get { _ = RefreshType; return RefreshTypeHasVal; }
		}
		private bool ResidueInvestDaysHasVal = false;
		public int _ResidueInvestDays;
		[ProtoMember(6, IsRequired = false)]
        public int ResidueInvestDays
        {
			get { return ((_ResidueInvestDays)); }
			set { _ResidueInvestDays = value; ResidueInvestDaysHasVal = true;}
		}
		public bool ResidueInvestDaysSpecified
        {
			get { _ = ResidueInvestDays; return ResidueInvestDaysHasVal; }
		}		
	}
	/// <summary>
	/// Unlike CG_VIPInvest_Ask, the second field here (tag 2) is required, and only Index (tag 3)
	/// is optional.
	/// </summary>
	[global::MessageAttribute(835)]
	[ProtoContract()]
	public class CG_YuanBaoInvest_Ask
	{
		private bool OptTypeHasVal = false;
		public int _OptType;
		[ProtoMember(1, IsRequired = true)]
        public int OptType
        {
			get { return ((_OptType)); }
			set { _OptType = value; OptTypeHasVal = true;}
		}
		public bool OptTypeSpecified
        {
			get { _ = OptType; return OptTypeHasVal; }
		}
		private bool YuanBaoInvestTypeHasVal = false;
		public int _YuanBaoInvestType;
		[ProtoMember(2, IsRequired = true)]
        public int YuanBaoInvestType
        {
			get { return ((_YuanBaoInvestType)); }
			set { _YuanBaoInvestType = value; YuanBaoInvestTypeHasVal = true;}
		}
		public bool YuanBaoInvestTypeSpecified
        {
			get { _ = YuanBaoInvestType; return YuanBaoInvestTypeHasVal; }
		}
		private bool IndexHasVal = false;
		public int _Index;
		[ProtoMember(3, IsRequired = false)]
        public int Index
        {
			get { return ((_Index)); }
			set { _Index = value; IndexHasVal = true;}
		}
		public bool IndexSpecified
        {
			get { _ = Index; return IndexHasVal; }
		}		
	}
	/// <summary>
	/// A single required int. RetTypeSpecified follows the shared flag-only rule.
	/// </summary>
	[global::MessageAttribute(836)]
	[ProtoContract()]
	public class GC_YuanBaoInvest_Ret
	{
		private bool RetTypeHasVal = false;
		public int _RetType;
		[ProtoMember(1, IsRequired = true)]
        public int RetType
        {
			get { return ((_RetType)); }
			set { _RetType = value; RetTypeHasVal = true;}
		}
		public bool RetTypeSpecified
        {
			get { _ = RetType; return RetTypeHasVal; }
		}		
	}
	/// <summary>
	/// AskType is required, while nTimes and TouZiType are optional. Reading an unset optional
	/// returns 0, so check its Specified property first.
	/// </summary>
	[global::MessageAttribute(837)]
	[ProtoContract()]
	public class CG_YueKa_Ask
	{
		private bool AskTypeHasVal = false;
		public int _AskType;
		[ProtoMember(1, IsRequired = true)]
        public int AskType
        {
			get { return ((_AskType)); }
			set { _AskType = value; AskTypeHasVal = true;}
		}
		public bool AskTypeSpecified
        {
			get { _ = AskType; return AskTypeHasVal; }
		}
		private bool nTimesHasVal = false;
		public int _nTimes;
		[ProtoMember(2, IsRequired = false)]
        public int nTimes
        {
			get { return ((_nTimes)); }
			set { _nTimes = value; nTimesHasVal = true;}
		}
		public bool nTimesSpecified
        {
			get { _ = nTimes; return nTimesHasVal; }
		}
		private bool TouZiTypeHasVal = false;
		public int _TouZiType;
		[ProtoMember(3, IsRequired = false)]
        public int TouZiType
        {
			get { return ((_TouZiType)); }
			set { _TouZiType = value; TouZiTypeHasVal = true;}
		}
		public bool TouZiTypeSpecified
        {
			get { _ = TouZiType; return TouZiTypeHasVal; }
		}		
	}
	/// <summary>
	/// A required int RetType, an optional long YueKaStage and an optional bool IsMergeTouZi.
	/// </summary>
	[global::MessageAttribute(838)]
	[ProtoContract()]
	public class GC_YueKa_Ret
	{
		private bool RetTypeHasVal = false;
		public int _RetType;
		[ProtoMember(1, IsRequired = true)]
        public int RetType
        {
			get { return ((_RetType)); }
			set { _RetType = value; RetTypeHasVal = true;}
		}
		public bool RetTypeSpecified
        {
			get { _ = RetType; return RetTypeHasVal; }
		}
		private bool YueKaStageHasVal = false;
		public long _YueKaStage;
		[ProtoMember(2, IsRequired = false)]
        public long YueKaStage
        {
			get { return ((_YueKaStage)); }
			set { _YueKaStage = value; YueKaStageHasVal = true;}
		}
		public bool YueKaStageSpecified
        {
			get { _ = YueKaStage; return YueKaStageHasVal; }
		}
		private bool IsMergeTouZiHasVal = false;
		public bool _IsMergeTouZi;
		/// <summary>
		/// As with IsWin, assigning false marks the field as specified. Only a field never set
		/// reports unspecified.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
        public bool IsMergeTouZi
        {
			get { return ((_IsMergeTouZi)); }
			set { _IsMergeTouZi = value; IsMergeTouZiHasVal = true;}
		}
		public bool IsMergeTouZiSpecified
        {
			get { _ = IsMergeTouZi; return IsMergeTouZiHasVal; }
		}		
	}
	/// <summary>
	/// Has no members and carries only its MessageAttribute number, like CG_RequestGuildBlessInfo.
	/// </summary>
	[global::MessageAttribute(839)]
	[ProtoContract()]
	public class CG_RequestChampionReward
	{
		
	}
	/// <summary>
	/// A single required int ReqType. It is set and checked in the same way as the other one-field
	/// classes.
	/// </summary>
	[global::MessageAttribute(840)]
	[ProtoContract()]
	public class GC_RequestChampionReward
	{
		private bool ReqTypeHasVal = false;
		public int _ReqType;
		[ProtoMember(1, IsRequired = true)]
        public int ReqType
        {
			get { return ((_ReqType)); }
			set { _ReqType = value; ReqTypeHasVal = true;}
		}
		public bool ReqTypeSpecified
        {
			get { _ = ReqType; return ReqTypeHasVal; }
		}		
	}
	/// <summary>
	/// The only member is an optional WELTATROKingAvatarData. LeaderInfoSpecified is false both
	/// when it was never set and when it was set to null.
	/// </summary>
	[global::MessageAttribute(841)]
	[ProtoContract()]
	public class GC_SyncChampionAvatar
	{
		private bool LeaderInfoHasVal = false;
		public WELTATROKingAvatarData _LeaderInfo;
		[ProtoMember(1, IsRequired = false)]
        public WELTATROKingAvatarData LeaderInfo
        {
			get { return ((_LeaderInfo)); }
			set { _LeaderInfo = value; LeaderInfoHasVal = true;}
		}
		public bool LeaderInfoSpecified
        {
			get { return (LeaderInfo != null && LeaderInfoHasVal); }
		}		
	}
	/// <summary>
	/// A single required long. Because IsRequired = true, protobuf-net writes it even when it is 0.
	/// </summary>
	[global::MessageAttribute(842)]
	[ProtoContract()]
	public class GC_SyncCollectActivityInfo
	{
		private bool CollectActivityEndTimeHasVal = false;
		public long _CollectActivityEndTime;
		[ProtoMember(1, IsRequired = true)]
        public long CollectActivityEndTime
        {
			get { return ((_CollectActivityEndTime)); }
			set { _CollectActivityEndTime = value; CollectActivityEndTimeHasVal = true;}
		}
		public bool CollectActivityEndTimeSpecified
        {
			get { _ = CollectActivityEndTime; return CollectActivityEndTimeHasVal; }
		}		
	}
	/// <summary>
	/// A single required int ExchangeIndex at tag 1.
	/// </summary>
	[global::MessageAttribute(843)]
	[ProtoContract()]
	public class CG_ExchangeGift_Req
	{
		private bool ExchangeIndexHasVal = false;
		public int _ExchangeIndex;
		[ProtoMember(1, IsRequired = true)]
        public int ExchangeIndex
        {
			get { return ((_ExchangeIndex)); }
			set { _ExchangeIndex = value; ExchangeIndexHasVal = true;}
		}
		public bool ExchangeIndexSpecified
        {
			get { _ = ExchangeIndex; return ExchangeIndexHasVal; }
		}		
	}
	/// <summary>
	/// Has no members and carries only its MessageAttribute number. Protobuf encodes it with no
	/// field data.
	/// </summary>
	[global::MessageAttribute(844)]
	[ProtoContract()]
	public class GC_ExchangeGift_Ask
	{
		

	}

}
