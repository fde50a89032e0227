/*
 * Defines protobuf-net message contracts, each class tagged with its own ushort message code,
 * running from 788 through 815 without gaps, one per class. Every scalar member follows one
 * pattern: a public underscore field holds the value, a private flag records that the property
 * setter ran, and a read-only Specified property reports that flag, which protobuf-net consults
 * before writing the member. String and nested-message members also need a non-null value to count
 * as specified. Repeated members are lists created empty at construction. DropItemNotice serves
 * both as a message of its own and as the element type of two list-holding replies.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)788)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_ShowShouHu
	{
		/// <summary>
		/// Starts false on every new instance and turns true only through the ShouHuId setter;
		/// nothing in the class sets it back to false, so once assigned the member stays marked as
		/// present even if later set to 0.
		/// </summary>
		private bool ShouHuIdHasVal;
		/// <summary>
		/// Public, so code can read or write the raw value, but writing it directly skips the flag:
		/// after _ShouHuId = 5 alone, ShouHuIdSpecified is still false and the value counts as
		/// absent.
		/// </summary>
		public int _ShouHuId;
		/// <summary>
		/// Tag 1 is this member's identity in the encoded bytes; renumbering it stops the message
		/// from decoding correctly against a peer that still uses the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShouHuId
		{
			get { return _ShouHuId;}
			// Assigning even the default value marks the member as present, so an explicit 0 is
			// distinguishable from a member that was never set; decoding also assigns through this
			// setter, so members read from input get the flag too.
			set { _ShouHuId = value; ShouHuIdHasVal = true; }
		}
		/// <summary>
		/// protobuf-net treats a public bool property named after a member plus Specified as the
		/// switch for writing that member; having no setter, it cannot be changed except by
		/// assigning ShouHuId.
		/// </summary>
		public bool ShouHuIdSpecified
		{
			// Returns only the flag, so a stored value of 0 that came through the property still
			// reports true.
			get { int tmp = ShouHuId; return ShouHuIdHasVal;}
		}
		/// <summary>
		/// Same flag pattern as ShouHuId, carried under tag 2 instead of tag 1.
		/// </summary>
		private bool ObjIdHasVal;
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId;}
			set { _ObjId = value; ObjIdHasVal = true; }
		}
		public bool ObjIdSpecified
		{
			get { int tmp = ObjId; return ObjIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)789)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_EndShouHu
	{
		/// <summary>
		/// Same member names, tags and flag pattern as GC_ShowShouHu; only the message codes 788
		/// and 789 tell the two classes apart.
		/// </summary>
		private bool ShouHuIdHasVal;
		public int _ShouHuId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShouHuId
		{
			get { return _ShouHuId;}
			set { _ShouHuId = value; ShouHuIdHasVal = true; }
		}
		public bool ShouHuIdSpecified
		{
			get { int tmp = ShouHuId; return ShouHuIdHasVal;}
		}
		private bool ObjIdHasVal;
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId;}
			set { _ObjId = value; ObjIdHasVal = true; }
		}
		public bool ObjIdSpecified
		{
			get { int tmp = ObjId; return ObjIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)790)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_OpenLevelGiftPanel_Ask
	{
	}

	[global::MessageAttribute((ushort)791)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_OpenLevelGiftPanel_Ret
	{
		/// <summary>
		/// Starts as an empty list, and an empty list writes nothing; when decoding, protobuf-net
		/// appends elements to whatever the list already holds, so decoding into a reused instance
		/// keeps the old entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<int> LevelLimit = new List<int>();
	}

	[global::MessageAttribute((ushort)792)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_RuensTreasure_Ret
	{
		/// <summary>
		/// Marked IsRequired = false, unlike RetType and both money members below; whether it is
		/// written still depends on SeatSpecified.
		/// </summary>
		private bool SeatHasVal;
		public int _Seat;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Seat
		{
			get { return _Seat;}
			set { _Seat = value; SeatHasVal = true; }
		}
		public bool SeatSpecified
		{
			get { int tmp = Seat; return SeatHasVal;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified
		{
			get { int tmp = RetType; return RetTypeHasVal;}
		}
		/// <summary>
		/// A plain list of ints with no count list beside it, unlike GC_EquipTreasureItem_Ret,
		/// which carries ItemId and ItemCount as separate lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<int> ItemList = new List<int>();
		/// <summary>
		/// Required under tag 4; the flag stays false until the setter runs, even though the int
		/// field itself already holds 0.
		/// </summary>
		private bool AddTreasureMoneyHasVal;
		public int _AddTreasureMoney;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int AddTreasureMoney
		{
			get { return _AddTreasureMoney;}
			set { _AddTreasureMoney = value; AddTreasureMoneyHasVal = true; }
		}
		public bool AddTreasureMoneySpecified
		{
			get { int tmp = AddTreasureMoney; return AddTreasureMoneyHasVal;}
		}
		private bool AddRuneMoneyHasVal;
		public int _AddRuneMoney;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int AddRuneMoney
		{
			get { return _AddRuneMoney;}
			set { _AddRuneMoney = value; AddRuneMoneyHasVal = true; }
		}
		public bool AddRuneMoneySpecified
		{
			get { int tmp = AddRuneMoney; return AddRuneMoneyHasVal;}
		}
		/// <summary>
		/// Optional under tag 6, so a reply can leave it unset while the required members carry
		/// values.
		/// </summary>
		private bool TreasureValueHasVal;
		public int _TreasureValue;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int TreasureValue
		{
			get { return _TreasureValue;}
			set { _TreasureValue = value; TreasureValueHasVal = true; }
		}
		public bool TreasureValueSpecified
		{
			get { int tmp = TreasureValue; return TreasureValueHasVal;}
		}
	}

	[global::MessageAttribute((ushort)793)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_EquipTreasureItem_Ret
	{
		/// <summary>
		/// Declared before the member with tag 1; protobuf-net orders members by tag number, not by
		/// their place in the class, so moving declarations around leaves the encoded bytes
		/// unchanged.
		/// </summary>
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified
		{
			get { int tmp = RetType; return RetTypeHasVal;}
		}
		/// <summary>
		/// Holds tag 1 although declared after RetType; repeated members need no Specified flag
		/// because an empty list already means nothing is written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<int> ItemId = new List<int>();
		/// <summary>
		/// Each element is encoded as a nested message of its own contract type, with that type's
		/// own member rules.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<WELTATROEquipItem> EquipItem = new List<WELTATROEquipItem>();
		private bool AddTreasureMoneyHasVal;
		public int _AddTreasureMoney;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int AddTreasureMoney
		{
			get { return _AddTreasureMoney;}
			set { _AddTreasureMoney = value; AddTreasureMoneyHasVal = true; }
		}
		public bool AddTreasureMoneySpecified
		{
			get { int tmp = AddTreasureMoney; return AddTreasureMoneyHasVal;}
		}
		private bool AddRuneMoneyHasVal;
		public int _AddRuneMoney;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int AddRuneMoney
		{
			get { return _AddRuneMoney;}
			set { _AddRuneMoney = value; AddRuneMoneyHasVal = true; }
		}
		public bool AddRuneMoneySpecified
		{
			get { int tmp = AddRuneMoney; return AddRuneMoneyHasVal;}
		}
		/// <summary>
		/// A separate list from ItemId; the class does not check that both hold the same number of
		/// entries, so any pairing by index rests on the code that fills and reads them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public List<int> ItemCount = new List<int>();
		/// <summary>
		/// Same name as in GC_RuensTreasure_Ret but tag 7 here, because tag 6 is taken by
		/// ItemCount; tags are scoped per message, so the two classes do not clash.
		/// </summary>
		private bool TreasureValueHasVal;
		public int _TreasureValue;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int TreasureValue
		{
			get { return _TreasureValue;}
			set { _TreasureValue = value; TreasureValueHasVal = true; }
		}
		public bool TreasureValueSpecified
		{
			get { int tmp = TreasureValue; return TreasureValueHasVal;}
		}
	}

	[global::MessageAttribute((ushort)794)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_OpenBoxInfo
	{
		/// <summary>
		/// Tag 2 declared first, with AwardItemId (tag 1), MoneyNum (tag 3) and AwardItemCount (tag
		/// 4) after it; the tag numbers, not this order, decide the encoding.
		/// </summary>
		private bool BoxIdHasVal;
		public int _BoxId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BoxId
		{
			get { return _BoxId;}
			set { _BoxId = value; BoxIdHasVal = true; }
		}
		public bool BoxIdSpecified
		{
			get { int tmp = BoxId; return BoxIdHasVal;}
		}
		/// <summary>
		/// Holds tag 1; like every list here it starts empty and is appended to on decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<int> AwardItemId = new List<int>();
		/// <summary>
		/// Tag 4 sits after MoneyNum's tag 3 in the encoding even though it is declared before it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<int> AwardItemCount = new List<int>();
		private bool MoneyNumHasVal;
		/// <summary>
		/// A 64-bit long, so amounts above int.MaxValue (2147483647) fit, unlike the int money
		/// members of the treasure replies.
		/// </summary>
		public long _MoneyNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long MoneyNum
		{
			get { return _MoneyNum;}
			set { _MoneyNum = value; MoneyNumHasVal = true; }
		}
		public bool MoneyNumSpecified
		{
			get { long tmp = MoneyNum; return MoneyNumHasVal;}
		}
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int Type
		{
			get { return _Type;}
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified
		{
			get { int tmp = Type; return TypeHasVal;}
		}
		/// <summary>
		/// Tag 6, a list of 64-bit values, so each entry can exceed the int range used by
		/// AwardItemId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public List<long> AwardItemGuid = new List<long>();
	}

	[global::MessageAttribute((ushort)795)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_Recharge_Ask
	{
		private bool priceHasVal;
		/// <summary>
		/// The only member of this request and marked required under tag 1.
		/// </summary>
		public int _price;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int price
		{
			get { return _price;}
			set { _price = value; priceHasVal = true; }
		}
		public bool priceSpecified
		{
			get { int tmp = price; return priceHasVal;}
		}
	}

	[global::MessageAttribute((ushort)796)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_Recharge_Ret
	{
		private bool retHasVal;
		/// <summary>
		/// String members use the same flag, but assigning null through the setter sets the flag
		/// while retSpecified still reports false, so a null string never counts as present.
		/// </summary>
		public string _ret;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string ret
		{
			get { return _ret;}
			set { _ret = value; retHasVal = true; }
		}
		public bool retSpecified
		{
			// Checks for null first: both a non-null value and the setter flag are needed for
			// true.
			get { return ret != null && retHasVal;}
		}
		private bool orderIdHasVal;
		/// <summary>
		/// Second required string under tag 2, with the same null rule as ret.
		/// </summary>
		public string _orderId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string orderId
		{
			get { return _orderId;}
			set { _orderId = value; orderIdHasVal = true; }
		}
		public bool orderIdSpecified
		{
			get { return orderId != null && orderIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)797)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_GetRoundMissionReward_Ask
	{
		/// <summary>
		/// Sole member of this request, required under tag 1.
		/// </summary>
		private bool MissionIdHasVal;
		public int _MissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId;}
			set { _MissionId = value; MissionIdHasVal = true; }
		}
		public bool MissionIdSpecified
		{
			get { int tmp = MissionId; return MissionIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)798)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_GetRoundMissionReward_Ret
	{
		/// <summary>
		/// Required under tag 1, with RoundConfigId as the second required member under tag 2.
		/// </summary>
		private bool RewardHasVal;
		public int _Reward;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Reward
		{
			get { return _Reward;}
			set { _Reward = value; RewardHasVal = true; }
		}
		public bool RewardSpecified
		{
			get { int tmp = Reward; return RewardHasVal;}
		}
		private bool RoundConfigIdHasVal;
		public int _RoundConfigId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RoundConfigId
		{
			get { return _RoundConfigId;}
			set { _RoundConfigId = value; RoundConfigIdHasVal = true; }
		}
		public bool RoundConfigIdSpecified
		{
			get { int tmp = RoundConfigId; return RoundConfigIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)799)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_ShenQiRenZhu_Ask
	{
		/// <summary>
		/// Required under tag 1, paired with Index under tag 2; both must be set through their
		/// properties to be flagged.
		/// </summary>
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified
		{
			get { int tmp = Type; return TypeHasVal;}
		}
		private bool IndexHasVal;
		public int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Index
		{
			get { return _Index;}
			set { _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified
		{
			get { int tmp = Index; return IndexHasVal;}
		}
	}

	[global::MessageAttribute((ushort)800)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_ShenQiRenZhu_Ret
	{
		/// <summary>
		/// Carries the same Type and Index tags as CG_ShenQiRenZhu_Ask, with RetType added under
		/// tag 3.
		/// </summary>
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified
		{
			get { int tmp = Type; return TypeHasVal;}
		}
		private bool IndexHasVal;
		public int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Index
		{
			get { return _Index;}
			set { _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified
		{
			get { int tmp = Index; return IndexHasVal;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified
		{
			get { int tmp = RetType; return RetTypeHasVal;}
		}
	}

	[global::MessageAttribute((ushort)801)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_TriggerPassiveSkill
	{
		/// <summary>
		/// The single member of this message, required under tag 1.
		/// </summary>
		private bool SkillIdHasVal;
		public int _SkillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get { return _SkillId;}
			set { _SkillId = value; SkillIdHasVal = true; }
		}
		public bool SkillIdSpecified
		{
			get { int tmp = SkillId; return SkillIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)802)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_VipLevel
	{
		private bool VipInfoHasVal;
		/// <summary>
		/// A nested message reference: VipInfoSpecified needs both the setter flag and a non-null
		/// object, so assigning null leaves it unspecified.
		/// </summary>
		public SMDVIPInfo _VipInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDVIPInfo VipInfo
		{
			get { return _VipInfo;}
			set { _VipInfo = value; VipInfoHasVal = true; }
		}
		public bool VipInfoSpecified
		{
			get { return VipInfo != null && VipInfoHasVal;}
		}
	}

	[global::MessageAttribute((ushort)803)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_ExtraTitleBroadCast
	{
		/// <summary>
		/// Optional 64-bit member; both members of this message are optional, so a new instance
		/// reports neither as specified.
		/// </summary>
		private bool lSenderGuidHasVal;
		public long _lSenderGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long lSenderGuid
		{
			get { return _lSenderGuid;}
			set { _lSenderGuid = value; lSenderGuidHasVal = true; }
		}
		public bool lSenderGuidSpecified
		{
			get { long tmp = lSenderGuid; return lSenderGuidHasVal;}
		}
		private bool nExtraTitleIdHasVal;
		public int _nExtraTitleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int nExtraTitleId
		{
			get { return _nExtraTitleId;}
			set { _nExtraTitleId = value; nExtraTitleIdHasVal = true; }
		}
		public bool nExtraTitleIdSpecified
		{
			get { int tmp = nExtraTitleId; return nExtraTitleIdHasVal;}
		}
	}

	[global::MessageAttribute((ushort)804)]
	[global::ProtoBuf.ProtoContract()]
	public partial class DropItemNotice
	{
		/// <summary>
		/// DropItemNotice has eleven members; tags 1 through 9 are marked required and only
		/// WorldServerType and NoticeType, tags 10 and 11, are optional.
		/// </summary>
		private bool TimeHasVal;
		public long _Time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Time
		{
			get { return _Time;}
			set { _Time = value; TimeHasVal = true; }
		}
		public bool TimeSpecified
		{
			get { long tmp = Time; return TimeHasVal;}
		}
		/// <summary>
		/// String member following the null rule: assigning null through the setter still leaves
		/// UserNameSpecified false.
		/// </summary>
		private bool UserNameHasVal;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string UserName
		{
			get { return _UserName;}
			set { _UserName = value; UserNameHasVal = true; }
		}
		public bool UserNameSpecified
		{
			get { return UserName != null && UserNameHasVal;}
		}
		private bool UserGuidHasVal;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long UserGuid
		{
			get { return _UserGuid;}
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified
		{
			get { long tmp = UserGuid; return UserGuidHasVal;}
		}
		private bool SceneIdHasVal;
		public int _SceneId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SceneId
		{
			get { return _SceneId;}
			set { _SceneId = value; SceneIdHasVal = true; }
		}
		public bool SceneIdSpecified
		{
			get { int tmp = SceneId; return SceneIdHasVal;}
		}
		private bool MonsterNameHasVal;
		/// <summary>
		/// Second string member, with the same null rule as UserName.
		/// </summary>
		public string _MonsterName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string MonsterName
		{
			get { return _MonsterName;}
			set { _MonsterName = value; MonsterNameHasVal = true; }
		}
		public bool MonsterNameSpecified
		{
			get { return MonsterName != null && MonsterNameHasVal;}
		}
		private bool DropTypeHasVal;
		public int _DropType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int DropType
		{
			get { return _DropType;}
			set { _DropType = value; DropTypeHasVal = true; }
		}
		public bool DropTypeSpecified
		{
			get { int tmp = DropType; return DropTypeHasVal;}
		}
		private bool FindIDHasVal;
		/// <summary>
		/// A 64-bit long like Time and UserGuid, while the other numeric members are ints.
		/// </summary>
		public long _FindID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public long FindID
		{
			get { return _FindID;}
			set { _FindID = value; FindIDHasVal = true; }
		}
		public bool FindIDSpecified
		{
			get { long tmp = FindID; return FindIDHasVal;}
		}
		private bool ItemCountHasVal;
		public int _ItemCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int ItemCount
		{
			get { return _ItemCount;}
			set { _ItemCount = value; ItemCountHasVal = true; }
		}
		public bool ItemCountSpecified
		{
			get { int tmp = ItemCount; return ItemCountHasVal;}
		}
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId;}
			set { _ItemId = value; ItemIdHasVal = true; }
		}
		public bool ItemIdSpecified
		{
			get { int tmp = ItemId; return ItemIdHasVal;}
		}
		/// <summary>
		/// Optional under tag 10, so notices can leave it unset without affecting the required
		/// members before it.
		/// </summary>
		private bool WorldServerTypeHasVal;
		public int _WorldServerType;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int WorldServerType
		{
			get { return _WorldServerType;}
			set { _WorldServerType = value; WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			get { int tmp = WorldServerType; return WorldServerTypeHasVal;}
		}
		/// <summary>
		/// Optional under tag 11, the highest tag in this message.
		/// </summary>
		private bool NoticeTypeHasVal;
		public int _NoticeType;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public int NoticeType
		{
			get { return _NoticeType;}
			set { _NoticeType = value; NoticeTypeHasVal = true; }
		}
		public bool NoticeTypeSpecified
		{
			get { int tmp = NoticeType; return NoticeTypeHasVal;}
		}
	}

	[global::MessageAttribute((ushort)805)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_DropNotice_Ask
	{
		/// <summary>
		/// Required under tag 1, while EquipGuid under tag 2 is optional, so a request may carry
		/// AskType alone.
		/// </summary>
		private bool AskTypeHasVal;
		public int _AskType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AskType
		{
			get { return _AskType;}
			set { _AskType = value; AskTypeHasVal = true; }
		}
		public bool AskTypeSpecified
		{
			get { int tmp = AskType; return AskTypeHasVal;}
		}
		private bool EquipGuidHasVal;
		public long _EquipGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid;}
			set { _EquipGuid = value; EquipGuidHasVal = true; }
		}
		public bool EquipGuidSpecified
		{
			get { long tmp = EquipGuid; return EquipGuidHasVal;}
		}
	}

	[global::MessageAttribute((ushort)806)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_DropNotice_Ret
	{
		/// <summary>
		/// Each element is a full DropItemNotice with its own flags, so a member missing from one
		/// element decodes with that member's flag false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<DropItemNotice> TopList = new List<DropItemNotice>();
		/// <summary>
		/// Filled independently of TopList; nothing in the class limits either list's length or
		/// prevents the same notice from appearing in both.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<DropItemNotice> CommonList = new List<DropItemNotice>();
	}

	[global::MessageAttribute((ushort)807)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_LookNoticeEquip_Ret
	{
		/// <summary>
		/// A nested message reference under the same null rule as other reference members.
		/// </summary>
		private bool EquipHasVal;
		public ChatShowEquip _Equip;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ChatShowEquip Equip
		{
			get { return _Equip;}
			set { _Equip = value; EquipHasVal = true; }
		}
		public bool EquipSpecified
		{
			get { return Equip != null && EquipHasVal;}
		}
	}

	[global::MessageAttribute((ushort)808)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_WorldDropNotice_Ask
	{
		/// <summary>
		/// Uses the same first two tags as CG_DropNotice_Ask and adds WorldServerType as optional
		/// tag 3.
		/// </summary>
		private bool AskTypeHasVal;
		public int _AskType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AskType
		{
			get { return _AskType;}
			set { _AskType = value; AskTypeHasVal = true; }
		}
		public bool AskTypeSpecified
		{
			get { int tmp = AskType; return AskTypeHasVal;}
		}
		private bool EquipGuidHasVal;
		public long _EquipGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid;}
			set { _EquipGuid = value; EquipGuidHasVal = true; }
		}
		public bool EquipGuidSpecified
		{
			get { long tmp = EquipGuid; return EquipGuidHasVal;}
		}
		private bool WorldServerTypeHasVal;
		public int _WorldServerType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int WorldServerType
		{
			get { return _WorldServerType;}
			set { _WorldServerType = value; WorldServerTypeHasVal = true; }
		}
		public bool WorldServerTypeSpecified
		{
			get { int tmp = WorldServerType; return WorldServerTypeHasVal;}
		}
	}

	[global::MessageAttribute((ushort)809)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_WorldDropNotice_Ret
	{
		/// <summary>
		/// Same two list members and tags as GC_DropNotice_Ret; message codes 806 and 809 keep the
		/// two replies apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<DropItemNotice> TopList = new List<DropItemNotice>();
		[global::ProtoBuf.ProtoMember(2)]
		public List<DropItemNotice> CommonList = new List<DropItemNotice>();
	}

	[global::MessageAttribute((ushort)810)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_LookWordNoticeEquip_Ret
	{
		/// <summary>
		/// Same layout as GC_LookNoticeEquip_Ret, told apart only by message code 810 versus 807.
		/// </summary>
		private bool EquipHasVal;
		public ChatShowEquip _Equip;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ChatShowEquip Equip
		{
			get { return _Equip;}
			set { _Equip = value; EquipHasVal = true; }
		}
		public bool EquipSpecified
		{
			get { return Equip != null && EquipHasVal;}
		}
	}

	[global::MessageAttribute((ushort)811)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_VipProbation
	{
		/// <summary>
		/// Sole member of this message, required under tag 1.
		/// </summary>
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified
		{
			get { int tmp = RetType; return RetTypeHasVal;}
		}
	}

	[global::MessageAttribute((ushort)812)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_VipProbation
	{
	}

	[global::MessageAttribute((ushort)813)]
	[global::ProtoBuf.ProtoContract()]
	public partial class CG_PushSet_Ask
	{
		/// <summary>
		/// A bool under the same flag pattern: setting false through the property still marks it
		/// specified, so an explicit false differs from a value never assigned.
		/// </summary>
		private bool IsNoPushHasVal;
		public bool _IsNoPush;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsNoPush
		{
			get { return _IsNoPush;}
			set { _IsNoPush = value; IsNoPushHasVal = true; }
		}
		public bool IsNoPushSpecified
		{
			get { bool tmp = IsNoPush; return IsNoPushHasVal;}
		}
		/// <summary>
		/// Optional here, while the same member in GC_PushSet_Ret is required.
		/// </summary>
		private bool StartTimeHasVal;
		public int _StartTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int StartTime
		{
			get { return _StartTime;}
			set { _StartTime = value; StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified
		{
			get { int tmp = StartTime; return StartTimeHasVal;}
		}
		/// <summary>
		/// Optional like StartTime; the class does not check that EndTime comes after StartTime.
		/// </summary>
		private bool EndTimeHasVal;
		public int _EndTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int EndTime
		{
			get { return _EndTime;}
			set { _EndTime = value; EndTimeHasVal = true; }
		}
		public bool EndTimeSpecified
		{
			get { int tmp = EndTime; return EndTimeHasVal;}
		}
		/// <summary>
		/// Tag 4 list, declared between the optional times and the required Type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<int> CommonTags = new List<int>();
		/// <summary>
		/// Required under tag 5 although declared last; the encoding follows tag order.
		/// </summary>
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified
		{
			get { int tmp = Type; return TypeHasVal;}
		}
	}

	[global::MessageAttribute((ushort)814)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_PushSet_Ret
	{
		/// <summary>
		/// Shares tags 1 to 4 with CG_PushSet_Ask but has no Type member.
		/// </summary>
		private bool IsNoPushHasVal;
		public bool _IsNoPush;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsNoPush
		{
			get { return _IsNoPush;}
			set { _IsNoPush = value; IsNoPushHasVal = true; }
		}
		public bool IsNoPushSpecified
		{
			get { bool tmp = IsNoPush; return IsNoPushHasVal;}
		}
		private bool StartTimeHasVal;
		public int _StartTime;
		/// <summary>
		/// Required here, unlike the optional StartTime of the request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int StartTime
		{
			get { return _StartTime;}
			set { _StartTime = value; StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified
		{
			get { int tmp = StartTime; return StartTimeHasVal;}
		}
		private bool EndTimeHasVal;
		public int _EndTime;
		/// <summary>
		/// Required under tag 3, matching StartTime's requirement in this reply.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int EndTime
		{
			get { return _EndTime;}
			set { _EndTime = value; EndTimeHasVal = true; }
		}
		public bool EndTimeSpecified
		{
			get { int tmp = EndTime; return EndTimeHasVal;}
		}
		/// <summary>
		/// Same tag 4 list as in the request, starting empty and appended to on decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<int> CommonTags = new List<int>();
	}

	[global::MessageAttribute((ushort)815)]
	[global::ProtoBuf.ProtoContract()]
	public partial class GC_ChangeShouHu
	{
	}
}
