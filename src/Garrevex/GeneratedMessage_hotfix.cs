/*
 * Declares protobuf-net message contracts. Each class is tagged with a ushort through
 * MessageAttribute, and the numbers rise by one from 638 to 663 in the order the classes appear.
 * Every scalar member follows one pattern: a ProtoMember property, a public backing field, a
 * private HasVal flag that only the property setter raises, and a Specified property that reports
 * that flag. protobuf-net reads and writes through the annotated properties, so decoding a field
 * also raises its flag, and its Specified convention separates an explicitly set default from a
 * value never assigned. The classes hold no logic and share no state.
 */
namespace Garrevex
{
	/// <summary>
	/// The ushort in MessageAttribute is separate from the ProtoMember tags inside the class; it is
	/// 638 here, and no two classes in this file share a number.
	/// </summary>
	[global::MessageAttribute((ushort)638)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_YingYanLevelEnd_Ask 
	{
		/// <summary>
		/// Tag 1 is the wire identity of Ret; renaming the property leaves encoded data readable,
		/// but changing the number breaks compatibility with data written under the old tag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool Ret
		{
			get { return _Ret;}
			// The setter is what marks the field present: Ret = false still sets RetHasVal, so
			// RetSpecified becomes true even though false is the default value.
			set{ _Ret = value; RetHasVal=true;}
		}
		/// <summary>
		/// Starts false on construction and nothing shown resets it, so once a value is assigned
		/// the field stays specified for the life of the instance.
		/// </summary>
		private bool RetHasVal;
		/// <summary>
		/// Writing _Ret directly skips the flag, leaving RetSpecified false while the field holds a
		/// value. The field has no ProtoMember attribute, so the serializer ignores it and only the
		/// property is encoded.
		/// </summary>
		public bool _Ret;
		/// <summary>
		/// Returns the flag, not the value: the getter is read into a local that is then dropped,
		/// so the result depends only on RetHasVal.
		/// </summary>
		public bool RetSpecified { get { bool _x= Ret; return RetHasVal;} }

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int FindCount
		{
			get { return _FindCount;}
			// Assigning FindCount = 0 leaves _FindCount at 0 but makes FindCountSpecified true;
			// that is how a deliberate zero differs from an untouched instance.
			set {_FindCount = value; FindCountHasVal=true;}
		}
		private bool FindCountHasVal;
		public int _FindCount;
		public bool FindCountSpecified {get{int _x=FindCount; return FindCountHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// Money and Exp are long while Count is int, so only the first two can hold values beyond the
	/// int range.
	/// </summary>
	[global::MessageAttribute((ushort)639)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_YingYanLevelEnd_Ret 
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Money
		{
			get { return _Money;}
			// Deserialising tag 1 goes through this setter, so a received Money marks MoneyHasVal
			// exactly as a local assignment would.
			set{ _Money = value; MoneyHasVal=true;}
		}
		private bool MoneyHasVal;
		public long _Money;
		public bool MoneySpecified { get { long _x= Money; return MoneyHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long Exp
		{
			get { return _Exp;}
			set{ _Exp = value; ExpHasVal=true;}
		}
		private bool ExpHasVal;
		public long _Exp;
		public bool ExpSpecified { get { long _x= Exp; return ExpHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int Count
		{
			get { return _Count;}
			set{ _Count = value; CountHasVal=true;}
		}
		private bool CountHasVal;
		public int _Count;
		public bool CountSpecified { get { int _x= Count; return CountHasVal;} }

	}
}
namespace Garrevex
{
	/// <summary>
	/// The single required Type follows the same pattern, so TypeSpecified is true only after Type
	/// has been assigned through its property or read from the wire.
	/// </summary>
	[global::MessageAttribute((ushort)640)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_YingYanPickPig_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set {_Type = value; TypeHasVal=true;}
		}
		private bool TypeHasVal;
		public int _Type;
		public bool TypeSpecified {get{int _x=Type; return TypeHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// Nothing in this class ties Value or Value2 to RewardType; any combination of the three can
	/// be set, and each reports its own presence.
	/// </summary>
	[global::MessageAttribute((ushort)641)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_YingYanPickPig_Ret 
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RewardType
		{
			get { return _RewardType;}
			set{ _RewardType = value; RewardTypeHasVal=true;}
		}
		private bool RewardTypeHasVal;
		public int _RewardType;
		public bool RewardTypeSpecified { get { int _x= RewardType; return RewardTypeHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long Value
		{
			get { return _Value;}
			set{ _Value = value; ValueHasVal=true;}
		}
		private bool ValueHasVal;
		public long _Value;
		public bool ValueSpecified { get { long _x= Value; return ValueHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public long Value2
		{
			get { return _Value2;}
			set{ _Value2 = value; Value2HasVal=true;}
		}
		private bool Value2HasVal;
		public long _Value2;
		public bool Value2Specified { get { long _x= Value2; return Value2HasVal;} }

	}
}
namespace Garrevex
{
	/// <summary>
	/// Has the same single member, tag and type as GC_YingYanGetReward_Ret at 643, so both encode
	/// to identical bytes for the same Type; only their MessageAttribute numbers tell them apart.
	/// </summary>
	[global::MessageAttribute((ushort)642)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_YingYanGetReward_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set {_Type = value; TypeHasVal=true;}
		}
		private bool TypeHasVal;
		public int _Type;
		public bool TypeSpecified {get{int _x=Type; return TypeHasVal;}}

	}
}
namespace Garrevex
{
	[global::MessageAttribute((ushort)643)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_YingYanGetReward_Ret 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type;}
			set {_Type = value; TypeHasVal=true;}
		}
		private bool TypeHasVal;
		public int _Type;
		public bool TypeSpecified {get{int _x=Type; return TypeHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// Only CopySceneId is required; Level, Type and MoneyAdd are optional, so a sender that never
	/// assigns them leaves their Specified flags false and they are omitted from the encoded
	/// message.
	/// </summary>
	[global::MessageAttribute((ushort)644)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_MopUpCopyScene_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId;}
			set {_CopySceneId = value; CopySceneIdHasVal=true;}
		}
		private bool CopySceneIdHasVal;
		public int _CopySceneId;
		public bool CopySceneIdSpecified {get{int _x=CopySceneId; return CopySceneIdHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Level
		{
			get { return _Level;}
			set {_Level = value; LevelHasVal=true;}
		}
		private bool LevelHasVal;
		public int _Level;
		public bool LevelSpecified {get{int _x=Level; return LevelHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int Type
		{
			get { return _Type;}
			set {_Type = value; TypeHasVal=true;}
		}
		private bool TypeHasVal;
		public int _Type;
		public bool TypeSpecified {get{int _x=Type; return TypeHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int MoneyAdd
		{
			get { return _MoneyAdd;}
			set {_MoneyAdd = value; MoneyAddHasVal=true;}
		}
		private bool MoneyAddHasVal;
		public int _MoneyAdd;
		public bool MoneyAddSpecified {get{int _x=MoneyAdd; return MoneyAddHasVal;}}

	}
	/// <summary>
	/// Declaration order does not follow tag order here (ItemID and ItemNum at tags 4 and 5 appear
	/// before MoneyType at 2); the tags, not the order in the file, fix each field's identity on
	/// the wire.
	/// </summary>
	[global::MessageAttribute((ushort)645)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_MopUpCopyScene_Ret 
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public long Exp
		{
			get { return _Exp;}
			set{ _Exp = value; ExpHasVal=true;}
		}
		private bool ExpHasVal;
		public long _Exp;
		public bool ExpSpecified { get { long _x= Exp; return ExpHasVal;} }

		/// <summary>
		/// Repeated int field created along with the instance, so callers can add to it without a
		/// null check; it has no Specified flag, and its presence is simply whether it has
		/// elements.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(4)]
		public global::System.Collections.Generic.List<int> ItemID = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Nothing in this class keeps ItemNum the same length as ItemID; any pairing by index
		/// rests on the code that fills both lists.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<int> ItemNum = new global::System.Collections.Generic.List<int>();
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int MoneyType
		{
			get { return _MoneyType;}
			set {_MoneyType = value; MoneyTypeHasVal=true;}
		}
		private bool MoneyTypeHasVal;
		public int _MoneyType;
		public bool MoneyTypeSpecified {get{int _x=MoneyType; return MoneyTypeHasVal;}}

		/// <summary>
		/// MoneyNUm is long while MoneyType is int; both are optional, so either may be present
		/// without the other.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long MoneyNUm
		{
			get { return _MoneyNUm;}
			set{ _MoneyNUm = value; MoneyNUmHasVal=true;}
		}
		private bool MoneyNUmHasVal;
		public long _MoneyNUm;
		public bool MoneyNUmSpecified { get { long _x= MoneyNUm; return MoneyNUmHasVal;} }

		/// <summary>
		/// CopySceneId and LevelLimit are the required members of this reply, whereas Exp,
		/// MoneyType, MoneyNUm and BossNum may be absent.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId;}
			set {_CopySceneId = value; CopySceneIdHasVal=true;}
		}
		private bool CopySceneIdHasVal;
		public int _CopySceneId;
		public bool CopySceneIdSpecified {get{int _x=CopySceneId; return CopySceneIdHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int LevelLimit
		{
			get { return _LevelLimit;}
			set{ _LevelLimit = value; LevelLimitHasVal=true;}
		}
		private bool LevelLimitHasVal;
		public int _LevelLimit;
		public bool LevelLimitSpecified { get { int _x= LevelLimit; return LevelLimitHasVal;} }

		[ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public int BossNum
		{
			get { return _BossNum;}
			set {_BossNum = value; BossNumHasVal=true;}
		}
		private bool BossNumHasVal;
		public int _BossNum;
		public bool BossNumSpecified {get{int _x=BossNum; return BossNumHasVal;}}

		/// <summary>
		/// Each element is an WELTATROBenYuanItemUnit and is serialized as a nested message under tag 9;
		/// an empty list writes nothing.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(9)]
		public global::System.Collections.Generic.List<WELTATROBenYuanItemUnit> BenYuanList = new global::System.Collections.Generic.List<WELTATROBenYuanItemUnit>();
	}
}
namespace Garrevex
{
	/// <summary>
	/// Carries only the required CopySceneId; GC_BuyCopySceneCount_Ret at 647 holds a CopySceneId
	/// of its own under tag 2, next to IsSuccess.
	/// </summary>
	[global::MessageAttribute((ushort)646)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyCopySceneCout_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId;}
			set {_CopySceneId = value; CopySceneIdHasVal=true;}
		}
		private bool CopySceneIdHasVal;
		public int _CopySceneId;
		public bool CopySceneIdSpecified {get{int _x=CopySceneId; return CopySceneIdHasVal;}}

	}
	[global::MessageAttribute((ushort)647)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BuyCopySceneCount_Ret 
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool IsSuccess
		{
			// IsSuccess = false set through the property still counts as specified, so an explicit
			// false differs from an instance where IsSuccess was never touched.
			get { return _IsSuccess;}
			set{ _IsSuccess = value; IsSuccessHasVal=true;}
		}
		private bool IsSuccessHasVal;
		public bool _IsSuccess;
		public bool IsSuccessSpecified { get { bool _x= IsSuccess; return IsSuccessHasVal;} }

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId;}
			set {_CopySceneId = value; CopySceneIdHasVal=true;}
		}
		private bool CopySceneIdHasVal;
		public int _CopySceneId;
		public bool CopySceneIdSpecified {get{int _x=CopySceneId; return CopySceneIdHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// IsAll is a required bool beside Id; as with every flag here, assigning false through the
	/// setter still marks it present.
	/// </summary>
	[global::MessageAttribute((ushort)648)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_AddPetSoulStone_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get { return _Id;}
			set {_Id = value; IdHasVal=true;}
		}
		private bool IdHasVal;
		public int _Id;
		public bool IdSpecified {get{int _x=Id; return IdHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool IsAll
		{
			get { return _IsAll;}
			set{ _IsAll = value; IsAllHasVal=true;}
		}
		private bool IsAllHasVal;
		public bool _IsAll;
		public bool IsAllSpecified { get { bool _x= IsAll; return IsAllHasVal;} }

	}
	[global::MessageAttribute((ushort)649)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddPetSoulStone_Ret 
	{
		/// <summary>
		/// Id and Level are both int under tags 1 and 2; the Id in the preceding class sits under
		/// the same tag.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get { return _Id;}
			set {_Id = value; IdHasVal=true;}
		}
		private bool IdHasVal;
		public int _Id;
		public bool IdSpecified {get{int _x=Id; return IdHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Level
		{
			get { return _Level;}
			set {_Level = value; LevelHasVal=true;}
		}
		private bool LevelHasVal;
		public int _Level;
		public bool LevelSpecified {get{int _x=Level; return LevelHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// This class and GC_DiamondLevelUp_Ret declare the same three members with the same tags and
	/// types, so one encoded body decodes as either; only the MessageAttribute numbers 650 and 651
	/// differ.
	/// </summary>
	[global::MessageAttribute((ushort)650)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DiamondLevelUp_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int equipPoint
		{
			get { return _equipPoint;}
			set {_equipPoint = value; equipPointHasVal=true;}
		}
		private bool equipPointHasVal;
		public int _equipPoint;
		public bool equipPointSpecified {get{int _x=equipPoint; return equipPointHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int slotIndex
		{
			get { return _slotIndex;}
			set {_slotIndex = value; slotIndexHasVal=true;}
		}
		private bool slotIndexHasVal;
		public int _slotIndex;
		public bool slotIndexSpecified {get{int _x=slotIndex; return slotIndexHasVal;}}

		/// <summary>
		/// curDiamondId is required like equipPoint and slotIndex, so a fully built instance
		/// reports all three Specified flags as true.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int curDiamondId
		{
			get { return _curDiamondId;}
			set {_curDiamondId = value; curDiamondIdHasVal=true;}
		}
		private bool curDiamondIdHasVal;
		public int _curDiamondId;
		public bool curDiamondIdSpecified {get{int _x=curDiamondId; return curDiamondIdHasVal;}}

	}
	[global::MessageAttribute((ushort)651)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DiamondLevelUp_Ret 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int equipPoint
		{
			get { return _equipPoint;}
			set {_equipPoint = value; equipPointHasVal=true;}
		}
		private bool equipPointHasVal;
		public int _equipPoint;
		public bool equipPointSpecified {get{int _x=equipPoint; return equipPointHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int slotIndex
		{
			get { return _slotIndex;}
			set {_slotIndex = value; slotIndexHasVal=true;}
		}
		private bool slotIndexHasVal;
		public int _slotIndex;
		public bool slotIndexSpecified {get{int _x=slotIndex; return slotIndexHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int curDiamondId
		{
			get { return _curDiamondId;}
			set {_curDiamondId = value; curDiamondIdHasVal=true;}
		}
		private bool curDiamondIdHasVal;
		public int _curDiamondId;
		public bool curDiamondIdSpecified {get{int _x=curDiamondId; return curDiamondIdHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// GuildId is the only member and is an int, while the item identifiers in the later warehouse
	/// messages are long.
	/// </summary>
	[global::MessageAttribute((ushort)652)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_OpenGuildWarehouse_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int GuildId
		{
			get { return _GuildId;}
			set {_GuildId = value; GuildIdHasVal=true;}
		}
		private bool GuildIdHasVal;
		public int _GuildId;
		public bool GuildIdSpecified {get{int _x=GuildId; return GuildIdHasVal;}}

	}
	[global::MessageAttribute((ushort)653)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_OpenGuildWarehouse_Ret 
	{
		/// <summary>
		/// RetType is the one required member of this reply; the other three are optional and may
		/// be absent.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set {_RetType = value; RetTypeHasVal=true;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		public bool RetTypeSpecified {get{int _x=RetType; return RetTypeHasVal;}}

		/// <summary>
		/// Nested message under tag 2 whose contents are encoded by the WELTATROGuildWarehouse
		/// contract rather than by this class.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse;}
			set{ _GuildWarehouse = value; GuildWarehouseHasVal=true;}
		}
		private bool GuildWarehouseHasVal;
		public WELTATROGuildWarehouse _GuildWarehouse;
		/// <summary>
		/// The only Specified check that also tests the value: GuildWarehouse = null raises
		/// GuildWarehouseHasVal, yet GuildWarehouseSpecified stays false, so a null nested message
		/// is not treated as present. The same check appears in the three other replies that carry
		/// WELTATROGuildWarehouse.
		/// </summary>
		public bool GuildWarehouseSpecified { get { return this.GuildWarehouse !=null && GuildWarehouseHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long DonationIntegral
		{
			get { return _DonationIntegral;}
			set{ _DonationIntegral = value; DonationIntegralHasVal=true;}
		}
		private bool DonationIntegralHasVal;
		public long _DonationIntegral;
		public bool DonationIntegralSpecified { get { long _x= DonationIntegral; return DonationIntegralHasVal;} }

		/// <summary>
		/// Optional and independent of GuildWarehouse; a reply may carry the size without the
		/// nested message or the reverse.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int GuildWarehouseSize
		{
			get { return _GuildWarehouseSize;}
			set {_GuildWarehouseSize = value; GuildWarehouseSizeHasVal=true;}
		}
		private bool GuildWarehouseSizeHasVal;
		public int _GuildWarehouseSize;
		public bool GuildWarehouseSizeSpecified {get{int _x=GuildWarehouseSize; return GuildWarehouseSizeHasVal;}}

	}
}
namespace Garrevex
{
	/// <summary>
	/// ItemGuid is a long, so item identifiers wider than 32 bits pass through intact.
	/// </summary>
	[global::MessageAttribute((ushort)654)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DonationToGuildWarehouse_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid;}
			set {_ItemGuid = value; ItemGuidHasVal=true;}
		}
		private bool ItemGuidHasVal;
		public long _ItemGuid;
		public bool ItemGuidSpecified {get{long _x=ItemGuid; return ItemGuidHasVal;}}

	}
	/// <summary>
	/// Matches tags 1 to 3 of GC_OpenGuildWarehouse_Ret in name and type but has no tag 4
	/// GuildWarehouseSize.
	/// </summary>
	[global::MessageAttribute((ushort)655)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DonationToGuildWarehouse_Ret 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set {_RetType = value; RetTypeHasVal=true;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		public bool RetTypeSpecified {get{int _x=RetType; return RetTypeHasVal;}}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse;}
			set{ _GuildWarehouse = value; GuildWarehouseHasVal=true;}
		}
		private bool GuildWarehouseHasVal;
		public WELTATROGuildWarehouse _GuildWarehouse;
		/// <summary>
		/// Same null-aware check as in GC_OpenGuildWarehouse_Ret: a null assigned through the
		/// property is not reported as specified.
		/// </summary>
		public bool GuildWarehouseSpecified { get { return this.GuildWarehouse !=null && GuildWarehouseHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long DonationIntegral
		{
			get { return _DonationIntegral;}
			set{ _DonationIntegral = value; DonationIntegralHasVal=true;}
		}
		private bool DonationIntegralHasVal;
		public long _DonationIntegral;
		public bool DonationIntegralSpecified { get { long _x= DonationIntegral; return DonationIntegralHasVal;} }
	}
}
namespace Garrevex
{
	/// <summary>
	/// ItemList is a repeated long with no Specified flag; AutoCleanCount beside it is optional and
	/// tracks its presence separately.
	/// </summary>
	[global::MessageAttribute((ushort)656)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_CleanUpGuildWarehouse_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1)]
		public global::System.Collections.Generic.List<long> ItemList = new global::System.Collections.Generic.List<long>();
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int AutoCleanCount
		{
			get { return _AutoCleanCount;}
			set {_AutoCleanCount = value; AutoCleanCountHasVal=true;}
		}
		private bool AutoCleanCountHasVal;
		public int _AutoCleanCount;
		public bool AutoCleanCountSpecified {get{int _x=AutoCleanCount; return AutoCleanCountHasVal;}}

	}
	/// <summary>
	/// Unlike the other warehouse replies it has no DonationIntegral, only RetType and the optional
	/// nested warehouse.
	/// </summary>
	[global::MessageAttribute((ushort)657)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_CleanUpGuildWarehouse_Ret 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set {_RetType = value; RetTypeHasVal=true;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		public bool RetTypeSpecified {get{int _x=RetType; return RetTypeHasVal;}}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse;}
			set{ _GuildWarehouse = value; GuildWarehouseHasVal=true;}
		}
		private bool GuildWarehouseHasVal;
		public WELTATROGuildWarehouse _GuildWarehouse;
		public bool GuildWarehouseSpecified { get { return this.GuildWarehouse !=null && GuildWarehouseHasVal;} }
	}
}
namespace Garrevex
{
	/// <summary>
	/// ItemNum is optional; when it is never assigned, ItemNumSpecified is false and the field is
	/// omitted, so a decoded instance holds the int default 0 and still reports ItemNumSpecified as
	/// false.
	/// </summary>
	[global::MessageAttribute((ushort)658)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ExchangeItemFromGuildWarehouse_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long EquipItemId
		{
			get { return _EquipItemId;}
			set {_EquipItemId = value; EquipItemIdHasVal=true;}
		}
		private bool EquipItemIdHasVal;
		public long _EquipItemId;
		public bool EquipItemIdSpecified {get{long _x=EquipItemId; return EquipItemIdHasVal;}}

		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int ItemNum
		{
			get { return _ItemNum;}
			set {_ItemNum = value; ItemNumHasVal=true;}
		}
		private bool ItemNumHasVal;
		public int _ItemNum;
		public bool ItemNumSpecified {get{int _x=ItemNum; return ItemNumHasVal;}}

	}
	[global::MessageAttribute((ushort)659)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ExchangeItemFromGuildWarehouse_Ret 
	{
		/// <summary>
		/// RetType repeats the required int reply member used by the other warehouse replies under
		/// the same tag 1.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set {_RetType = value; RetTypeHasVal=true;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		public bool RetTypeSpecified {get{int _x=RetType; return RetTypeHasVal;}}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse;}
			set{ _GuildWarehouse = value; GuildWarehouseHasVal=true;}
		}
		private bool GuildWarehouseHasVal;
		public WELTATROGuildWarehouse _GuildWarehouse;
		public bool GuildWarehouseSpecified { get { return this.GuildWarehouse !=null && GuildWarehouseHasVal;} }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long DonationIntegral
		{
			get { return _DonationIntegral;}
			set{ _DonationIntegral = value; DonationIntegralHasVal=true;}
		}
		private bool DonationIntegralHasVal;
		public long _DonationIntegral;
		public bool DonationIntegralSpecified { get { long _x= DonationIntegral; return DonationIntegralHasVal;} }
	}
}
namespace Garrevex
{
	/// <summary>
	/// Declares no members, so an instance encodes to an empty body and is set apart only by its
	/// MessageAttribute number, 660.
	/// </summary>
	[global::MessageAttribute((ushort)660)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_YingYanTimeOut 
	{
	}
}
namespace Garrevex
{
	/// <summary>
	/// Also memberless, so it encodes to an empty body like GC_YingYanTimeOut; only its number,
	/// 661, differs.
	/// </summary>
	[global::MessageAttribute((ushort)661)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SynWishData 
	{
	}
}
namespace Garrevex
{
	/// <summary>
	/// RetType is the sole required int of this class; it sits under tag 1 like the RetType members
	/// of the replies.
	/// </summary>
	[global::MessageAttribute((ushort)662)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_Wish_Ask 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType;}
			set {_RetType = value; RetTypeHasVal=true;}
		}
		private bool RetTypeHasVal;
		public int _RetType;
		public bool RetTypeSpecified {get{int _x=RetType; return RetTypeHasVal;}}

	}
	/// <summary>
	/// Only IsSuccess and NextWishTick are required; the six members at tags 3 to 8 are optional,
	/// and each reports presence through its own Specified flag.
	/// </summary>
	[global::MessageAttribute((ushort)663)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_wish_ret 
	{
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool IsSuccess
		{
			get { return _IsSuccess;}
			set{ _IsSuccess = value; IsSuccessHasVal=true;}
		}
		private bool IsSuccessHasVal;
		public bool _IsSuccess;
		public bool IsSuccessSpecified { get { bool _x= IsSuccess; return IsSuccessHasVal;} }

		/// <summary>
		/// NextWishTick and NextxhWishTick are separate long members; assigning one leaves the
		/// other's flag untouched.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long NextWishTick
		{
			get { return _NextWishTick;}
			set{ _NextWishTick = value; NextWishTickHasVal=true;}
		}
		private bool NextWishTickHasVal;
		public long _NextWishTick;
		public bool NextWishTickSpecified { get { long _x= NextWishTick; return NextWishTickHasVal;} }

		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long NextxhWishTick
		{
			get { return _NextxhWishTick;}
			set{ _NextxhWishTick = value; NextxhWishTickHasVal=true;}
		}
		private bool NextxhWishTickHasVal;
		public long _NextxhWishTick;
		public bool NextxhWishTickSpecified { get { long _x= NextxhWishTick; return NextxhWishTickHasVal;} }

		/// <summary>
		/// GetWishCount1 and GetWishCount2 are distinct members with their own flags; setting one
		/// leaves the other's Specified value false unless it is also assigned.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int GetWishCount1
		{
			get { return _GetWishCount1;}
			set {_GetWishCount1 = value; GetWishCount1HasVal=true;}
		}
		private bool GetWishCount1HasVal;
		public int _GetWishCount1;
		public bool GetWishCount1Specified {get{int _x=GetWishCount1; return GetWishCount1HasVal;}}

		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public int GetWishCount2
		{
			get { return _GetWishCount2;}
			set {_GetWishCount2 = value; GetWishCount2HasVal=true;}
		}
		private bool GetWishCount2HasVal;
		public int _GetWishCount2;
		public bool GetWishCount2Specified {get{int _x=GetWishCount2; return GetWishCount2HasVal;}}

		/// <summary>
		/// GetWishAddition1 and GetWishAddition2 follow the same rule: each is optional, and each
		/// is marked present only by its own setter.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
		public int GetWishAddition1
		{
			get { return _GetWishAddition1;}
			set {_GetWishAddition1 = value; GetWishAddition1HasVal=true;}
		}
		private bool GetWishAddition1HasVal;
		public int _GetWishAddition1;
		public bool GetWishAddition1Specified {get{int _x=GetWishAddition1; return GetWishAddition1HasVal;}}

		[ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
		public int GetWishAddition2
		{
			get { return _GetWishAddition2;}
			set {_GetWishAddition2 = value; GetWishAddition2HasVal=true;}
		}
		private bool GetWishAddition2HasVal;
		public int _GetWishAddition2;
		public bool GetWishAddition2Specified {get{int _x=GetWishAddition2; return GetWishAddition2HasVal;}}

		/// <summary>
		/// WishType is optional under tag 8; a reply that never assigns it leaves WishTypeSpecified
		/// false and the field unset.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public int WishType
		{
			get { return _WishType;}
			set {_WishType = value; WishTypeHasVal=true;}
		}
		private bool WishTypeHasVal;
		public int _WishType;
		public bool WishTypeSpecified {get{int _x=WishType; return WishTypeHasVal;}}

	}
}
