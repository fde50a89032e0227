/*
 * Declares the protobuf-net message contracts for one group of client/server messages, with
 * numbers 1025 through 1063 set by MessageAttribute and field layout set by ProtoMember tags.
 * Every scalar field uses the same four-part pattern: a public backing field, a private HasVal
 * flag, a property whose setter stores the value and raises the flag, and an XxxSpecified property
 * that reports whether the setter ran. Nothing ever clears a flag, so once a field counts as
 * specified it stays that way for the life of the instance. Classes with no members carry nothing
 * in their body, so only their message number tells them apart. List fields have no flag and start
 * out as empty lists.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Has three required fields, tagged 1 to 3. Each field has its own HasVal flag, so setting one
    /// field does not mark any other field as specified.
    /// </summary>
    [MessageAttribute(1025)]
	[ProtoContract]
	public class GC_RequestMarry_Ask
	{
		/// <summary>
		/// Starts false on a new instance and is set only by the RequestUserName setter.
		/// </summary>
		private bool RequestUserNameHasVal;
		/// <summary>
		/// This field is public, so code can write to it directly. A direct write skips the setter,
		/// leaves RequestUserNameHasVal false, and the field then reports as not specified.
		/// </summary>
		public string _RequestUserName;
		[ProtoMember(1, IsRequired = true)]
		public string RequestUserName
		{
			get
			{
				return _RequestUserName;
			}
			set
			{
				_RequestUserName = value;
				RequestUserNameHasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null value and a raised flag. For example, RequestUserName = null
		/// raises the flag, but this still returns false. After RequestUserName = "a" it returns
		/// true.
		/// </summary>
		public bool RequestUserNameSpecified
		{
			get
			{
				return RequestUserName != null && RequestUserNameHasVal;
			}
		}
		private bool RequestUserGuidHasVal;
		public long _RequestUserGuid;
		[ProtoMember(2, IsRequired = true)]
		public long RequestUserGuid
		{
			get
			{
				return _RequestUserGuid;
			}
			set
			{
				_RequestUserGuid = value;
				RequestUserGuidHasVal = true;
			}
		}
		/// <summary>
		/// The discarded read has no effect. The result comes only from the flag. For example,
		/// RequestUserGuid = 0 makes this true even though 0 equals the default value of long.
		/// </summary>
		public bool RequestUserGuidSpecified
		{
			get
			{
				_ = RequestUserGuid;
				return RequestUserGuidHasVal;
			}
		}
		private bool RequestMarryTypeHasVal;
		public int _RequestMarryType;
		[ProtoMember(3, IsRequired = true)]
		public int RequestMarryType
		{
			get
			{
				return _RequestMarryType;
			}
			set
			{
				_RequestMarryType = value;
				RequestMarryTypeHasVal = true;
			}
		}
		public bool RequestMarryTypeSpecified
		{
			get
			{
				_ = RequestMarryType;
				return RequestMarryTypeHasVal;
			}
		}
	}
	
    /// <summary>
    /// Holds one int result at tag 1. Every single-field Ret class below follows this same shape.
    /// </summary>
    [MessageAttribute(1026)]
	[ProtoContract]
	public class CG_RequestMarry_Ret
	{
		private bool RetTypeHasVal;
		public int _RetType;
		[ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get
			{
				return _RetType;
			}
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified
		{
			get
			{
				_ = RetType;
				return RetTypeHasVal;
			}
		}
	}
	
    /// <summary>
    /// Has the same layout as CG_RequestMarry_Ret, but the property is named Ret_Type. Tag 1
    /// carries the field on the wire, not the name.
    /// </summary>
    [MessageAttribute(1027)]
	[ProtoContract]
	public class GC_RequestMarry_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		/// <summary>
		/// protobuf-net matches this member to its property by name, the property name followed by
		/// Specified. Renaming Ret_Type without renaming this member breaks that match.
		/// </summary>
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
	
    /// <summary>
    /// Holds only the int at tag 1. Instances of this class and GC_RequestMarry_Ret have identical
    /// bodies, and only the message number tells them apart.
    /// </summary>
    [MessageAttribute(1028)]
	[ProtoContract]
	public class GC_RequestDivorce_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
	
    /// <summary>
    /// The request's only field is named Ret_Type here. It is tag 1, like in the Ret classes.
    /// </summary>
    [MessageAttribute(1029)]
	[ProtoContract]
	public class CG_RequestDivorce_Ask
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}

    /// <summary>
    /// Has no members, so the message body is empty and the message number 1030 is the whole
    /// content.
    /// </summary>
    [MessageAttribute(1030)]
	[ProtoContract]
	public class GC_RequestDivorce_Ask
	{}
	
    /// <summary>
    /// Holds one int at tag 1 under message number 1031.
    /// </summary>
    [MessageAttribute(1031)]
	[ProtoContract]
	public class CG_RequestDivorce_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// TimeId is the only field and is required at tag 1.
    /// </summary>
    [MessageAttribute(1032)]
	[ProtoContract]
	public class CG_OrderWedding_Ask
	{
		private bool TimeIdHasVal;
		public int _TimeId;
		[ProtoMember(1, IsRequired = true)]
		public int TimeId
		{
			get
			{
				return _TimeId;
			}
			set
			{
				_TimeId = value;
				TimeIdHasVal = true;
			}
		}
		public bool TimeIdSpecified
		{
			get
			{
				_ = TimeId;
				return TimeIdHasVal;
			}
		}
	}
    /// <summary>
    /// Declares both flag/backing pairs before the properties. The wire order comes from the
    /// ProtoMember tags 1 and 2, not from where members are declared.
    /// </summary>
    [MessageAttribute(1033)]
	[ProtoContract]
	public class GC_OrderWedding_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		private bool HunLiIdHasVal;
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
		/// <summary>
		/// Has its own flag. Setting only Ret_Type leaves HunLiIdSpecified false.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int HunLiId
		{
			get
			{
				return _HunLiId;
			}
			set
			{
				_HunLiId = value;
				HunLiIdHasVal = true;
			}
		}
		public bool HunLiIdSpecified
		{
			get
			{
				_ = HunLiId;
				return HunLiIdHasVal;
			}
		}
	}
    /// <summary>
    /// Holds HunLiId at tag 1. It uses the same int-plus-flag pattern as GC_OrderWedding_Ret's
    /// HunLiId.
    /// </summary>
    [MessageAttribute(1034)]
	[ProtoContract]
	public class CG_ApplyJoinHunLi_Ask
	{
		private bool HunLiIdHasVal;
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId
		{
			get
			{
				return _HunLiId;
			}
			set
			{
				_HunLiId = value;
				HunLiIdHasVal = true;
			}
		}
		public bool HunLiIdSpecified
		{
			get
			{
				_ = HunLiId;
				return HunLiIdHasVal;
			}
		}
	}
    /// <summary>
    /// Holds one int result at tag 1 under message number 1035.
    /// </summary>
    [MessageAttribute(1035)]
	[ProtoContract]
	public class GC_ApplyJoinHunLi_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// Pairs a long at tag 1 with a string at tag 2. Only the string's Specified check also tests
    /// for null.
    /// </summary>
    [MessageAttribute(1036)]
	[ProtoContract]
	public class CG_InviteGuest_Ask
	{
		private bool PlayerGuidHasVal;
		public long _PlayerGuid;
		[ProtoMember(1, IsRequired = true)]
		public long PlayerGuid
		{
			get
			{
				return _PlayerGuid;
			}
			set
			{
				_PlayerGuid = value;
				PlayerGuidHasVal = true;
			}
		}
		public bool PlayerGuidSpecified
		{
			get
			{
				_ = PlayerGuid;
				return PlayerGuidHasVal;
			}
		}
		private bool PlayerNameHasVal;
		public string _PlayerName;
		[ProtoMember(2, IsRequired = true)]
		public string PlayerName
		{
			get
			{
				return _PlayerName;
			}
			set
			{
				_PlayerName = value;
				PlayerNameHasVal = true;
			}
		}
		/// <summary>
		/// Returns false if PlayerName was set to null, even though the setter still raised
		/// PlayerNameHasVal.
		/// </summary>
		public bool PlayerNameSpecified
		{
			get
			{
				return PlayerName != null && PlayerNameHasVal;
			}
		}
	}
    [MessageAttribute(1037)]
	[ProtoContract]
	public class GC_InviteGuest_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}

    /// <summary>
    /// Has no fields. Message number 1038 alone carries the request.
    /// </summary>
    [MessageAttribute(1038)]
	[ProtoContract]
	public class CG_AddWeddingMaxNum_Ask
	{}
	
    /// <summary>
    /// Holds one int result at tag 1 under message number 1039.
    /// </summary>
    [MessageAttribute(1039)]
	[ProtoContract]
	public class GC_AddWeddingMaxNum_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
	
    /// <summary>
    /// Has no fields, so it carries only message number 1040.
    /// </summary>
    [MessageAttribute(1040)]
	[ProtoContract]
	public class CG_ForceDivorce_Ask
	{}
	
    /// <summary>
    /// Has no fields, so it carries only message number 1041.
    /// </summary>
    [MessageAttribute(1041)]
	[ProtoContract]
	public class CG_UpdateYuYueList_Ask
	{}
	
    [MessageAttribute(1042)]
	[ProtoContract]
	public class GC_UpdateYuYueList_Ret
	{
        /// <summary>
        /// Uses tag 2. No member in this class uses tag 1. The list starts out empty, so on a new
        /// instance it is never null, and it has no Specified pair: an empty list is the only way
        /// to send no entries.
        /// </summary>
        [ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROMarryInfo> vInfo = new System.Collections.Generic.List<WELTATROMarryInfo>();
	}
    /// <summary>
    /// Holds two nested WELTATROMarryPlayerInfo values at tags 1 and 2 and two ints at tags 3 and
    /// 4. All four fields are declared first and the properties follow.
    /// </summary>
    [MessageAttribute(1043)]
	[ProtoContract]
	public class GC_HunLiInfo
	{
		private bool XinRen_1HasVal;
		public WELTATROMarryPlayerInfo _XinRen_1;
		private bool XinRen_2HasVal;
		public WELTATROMarryPlayerInfo _XinRen_2;
		private bool HunLiIdHasVal;
		public int _HunLiId;
		private bool MaxNumHasVal;
		public int _MaxNum;
		[ProtoMember(1, IsRequired = true)]
		public WELTATROMarryPlayerInfo XinRen_1
		{
			get
			{
				return _XinRen_1;
			}
			set
			{
				_XinRen_1 = value;
				XinRen_1HasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null object and a set flag. Assigning null to XinRen_1 raises the flag
		/// but still gives false.
		/// </summary>
		public bool XinRen_1Specified
		{
			get
			{
				return XinRen_1 != null && XinRen_1HasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public WELTATROMarryPlayerInfo XinRen_2
		{
			get
			{
				return _XinRen_2;
			}
			set
			{
				_XinRen_2 = value;
				XinRen_2HasVal = true;
			}
		}
		/// <summary>
		/// Uses the same rule as XinRen_1Specified, applied to the tag 2 player.
		/// </summary>
		public bool XinRen_2Specified
		{
			get
			{
				return XinRen_2 != null && XinRen_2HasVal;
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public int HunLiId
		{
			get
			{
				return _HunLiId;
			}
			set
			{
				_HunLiId = value;
				HunLiIdHasVal = true;
			}
		}
		public bool HunLiIdSpecified
		{
			get
			{
				_ = HunLiId;
				return HunLiIdHasVal;
			}
		}
		/// <summary>
		/// Tag 4. It has its own flag, so setting HunLiId alone leaves MaxNumSpecified false.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int MaxNum
		{
			get
			{
				return _MaxNum;
			}
			set
			{
				_MaxNum = value;
				MaxNumHasVal = true;
			}
		}
		public bool MaxNumSpecified
		{
			get
			{
				_ = MaxNum;
				return MaxNumHasVal;
			}
		}
	}
    [MessageAttribute(1044)]
	[ProtoContract]
	public class CG_OpenYaoQingBinKePanel_Ask
	{}
	
    [MessageAttribute(1045)]
	[ProtoContract]
	public class GC_OpenYaoQingBinKePanel_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		/// <summary>
		/// The only field uses tag 3. The other side must read Ret_Type at tag 3, not at tag 1 as
		/// in the other Ret classes.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// Puts scalars and lists in alternating tag order: HunLiId at 1, ApplyList at 2, MaxNum at 3
    /// and BinKeList at 4. Only the two ints have Specified checks.
    /// </summary>
    [MessageAttribute(1046)]
	[ProtoContract]
	public class GC_InitMyHunLiId
	{
		private bool HunLiIdHasVal;
		public int _HunLiId;
		private bool MaxNumHasVal;
		public int _MaxNum;
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId
		{
			get
			{
				return _HunLiId;
			}
			set
			{
				_HunLiId = value;
				HunLiIdHasVal = true;
			}
		}
		public bool HunLiIdSpecified
		{
			get
			{
				_ = HunLiId;
				return HunLiIdHasVal;
			}
		}
        [ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROMarryPlayerInfo> ApplyList = new System.Collections.Generic.List<WELTATROMarryPlayerInfo>();
		[ProtoMember(3, IsRequired = true)]
		public int MaxNum
		{
			get
			{
				return _MaxNum;
			}
			set
			{
				_MaxNum = value;
				MaxNumHasVal = true;
			}
		}
		public bool MaxNumSpecified
		{
			get
			{
				_ = MaxNum;
				return MaxNumHasVal;
			}
		}
		[ProtoMember(4)]
		public System.Collections.Generic.List<WELTATROMarryPlayerInfo> BinKeList = new System.Collections.Generic.List<WELTATROMarryPlayerInfo>();
	}
    /// <summary>
    /// HunLiId is the only field and is required at tag 1.
    /// </summary>
    [MessageAttribute(1047)]
	[ProtoContract]
	public class CG_ChangeMarryScene_Ask
	{
		private bool HunLiIdHasVal;
		public int _HunLiId;
		[ProtoMember(1, IsRequired = true)]
		public int HunLiId
		{
			get
			{
				return _HunLiId;
			}
			set
			{
				_HunLiId = value;
				HunLiIdHasVal = true;
			}
		}
		public bool HunLiIdSpecified
		{
			get
			{
				_ = HunLiId;
				return HunLiIdHasVal;
			}
		}
	}
    /// <summary>
    /// Holds one int result at tag 1 under message number 1048.
    /// </summary>
    [MessageAttribute(1048)]
	[ProtoContract]
	public class GC_ChangeMarryScene_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// Value is a single int at tag 1. The class under number 1055 uses a long, and the one under
    /// 1056 uses a bool.
    /// </summary>
    [MessageAttribute(1049)]
	[ProtoContract]
	public class GC_UpdateMarrySceneValue
	{
		private bool ValueHasVal;
		public int _Value;
		[ProtoMember(1, IsRequired = true)]
		public int Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
				ValueHasVal = true;
			}
		}
		public bool ValueSpecified
		{
			get
			{
				_ = Value;
				return ValueHasVal;
			}
		}
	}
    /// <summary>
    /// AwardIndex is the only field and is required at tag 1. Message number 1060 is declared
    /// further down and has no fields.
    /// </summary>
    [MessageAttribute(1050)]
	[ProtoContract]
	public class CG_DailyRechargeAward_Ask
	{
		private bool AwardIndexHasVal;
		public int _AwardIndex;
		[ProtoMember(1, IsRequired = true)]
		public int AwardIndex
		{
			get
			{
				return _AwardIndex;
			}
			set
			{
				_AwardIndex = value;
				AwardIndexHasVal = true;
			}
		}
		public bool AwardIndexSpecified
		{
			get
			{
				_ = AwardIndex;
				return AwardIndexHasVal;
			}
		}
	}
    /// <summary>
    /// The Ret class has number 1051, and its matching Ask class has 1052. Numbering here does not
    /// put Ask before Ret.
    /// </summary>
    [MessageAttribute(1051)]
	[ProtoContract]
	public class GC_CreateMarryWuNv_Ret
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// Id is the only field and is required at tag 1.
    /// </summary>
    [MessageAttribute(1052)]
	[ProtoContract]
	public class CG_CreateMarryWuNv_Ask
	{
		private bool IdHasVal;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}
	}
    /// <summary>
    /// Holds one int result at tag 1 under message number 1053.
    /// </summary>
    [MessageAttribute(1053)]
	[ProtoContract]
	public class GC_UpdateMarryBinKeInfo
	{
		private bool Ret_TypeHasVal;
		public int _Ret_Type;
		[ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get
			{
				return _Ret_Type;
			}
			set
			{
				_Ret_Type = value;
				Ret_TypeHasVal = true;
			}
		}
		public bool Ret_TypeSpecified
		{
			get
			{
				_ = Ret_Type;
				return Ret_TypeHasVal;
			}
		}
	}
    /// <summary>
    /// Sends an int Type at tag 1 and a long Guid at tag 2. Each has its own flag, so each one
    /// reports specified only after its own setter runs.
    /// </summary>
    [MessageAttribute(1054)]
	[ProtoContract]
	public class CG_BinKeGuanLi_Ask
	{
		private bool TypeHasVal;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				_ = Type;
				return TypeHasVal;
			}
		}
		private bool GuidHasVal;
		public long _Guid;
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get
			{
				_ = Guid;
				return GuidHasVal;
			}
		}
	}
    /// <summary>
    /// Value is a long here, not the int used by GC_UpdateMarrySceneValue. Senders and receivers
    /// must both agree on the wider type.
    /// </summary>
    [MessageAttribute(1055)]
	[ProtoContract]
	public class GC_UpdateMarryXiTangTime
	{
		private bool ValueHasVal;
		public long _Value;
		[ProtoMember(1, IsRequired = true)]
		public long Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
				ValueHasVal = true;
			}
		}
		public bool ValueSpecified
		{
			get
			{
				_ = Value;
				return ValueHasVal;
			}
		}
	}
    [MessageAttribute(1056)]
	[ProtoContract]
	public class GC_UpdateMarryBaiTang
	{
		private bool ValueHasVal;
		public bool _Value;
		[ProtoMember(1, IsRequired = true)]
		public bool Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
				ValueHasVal = true;
			}
		}
		/// <summary>
		/// For example, Value = false makes this true. The flag tracks whether the setter ran, not
		/// whether the value is true.
		/// </summary>
		public bool ValueSpecified
		{
			get
			{
				_ = Value;
				return ValueHasVal;
			}
		}
	}
    /// <summary>
    /// Has no fields. The class under 1058 has a similar name and is also empty, so only the number
    /// tells these two messages apart.
    /// </summary>
    [MessageAttribute(1057)]
	[ProtoContract]
	public class CG_BaiTang_Ask
	{}
	
    /// <summary>
    /// Has no fields. It carries only message number 1058.
    /// </summary>
    [MessageAttribute(1058)]
	[ProtoContract]
	public class GC_BaiTang_Ask
	{}

    /// <summary>
    /// BaiTang_Ret is a bool at tag 1. As with GC_UpdateMarryBaiTang, assigning false still marks
    /// it specified.
    /// </summary>
    [MessageAttribute(1059)]
	[ProtoContract]
	public class CG_BaiTang_Ret
	{
		private bool BaiTang_RetHasVal;
		public bool _BaiTang_Ret;
		[ProtoMember(1, IsRequired = true)]
		public bool BaiTang_Ret
		{
			get
			{
				return _BaiTang_Ret;
			}
			set
			{
				_BaiTang_Ret = value;
				BaiTang_RetHasVal = true;
			}
		}
		public bool BaiTang_RetSpecified
		{
			get
			{
				_ = BaiTang_Ret;
				return BaiTang_RetHasVal;
			}
		}
	}
	
    /// <summary>
    /// Has no fields. It carries only message number 1060.
    /// </summary>
    [MessageAttribute(1060)]
	[ProtoContract]
	public class GC_DailyRechargeAward_Ret
	{}
	
    /// <summary>
    /// Sends a long ItemGuid at tag 1 and an int ItemUseCount at tag 2, each with its own flag.
    /// </summary>
    [MessageAttribute(1061)]
	[ProtoContract]
	public class GC_UpdateItemUseCount_Ret
	{
		private bool ItemGuidHasVal;
		public long _ItemGuid;
		[ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get
			{
				return _ItemGuid;
			}
			set
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get
			{
				_ = ItemGuid;
				return ItemGuidHasVal;
			}
		}
		private bool ItemUseCountHasVal;
		public int _ItemUseCount;
		[ProtoMember(2, IsRequired = true)]
		public int ItemUseCount
		{
			get
			{
				return _ItemUseCount;
			}
			set
			{
				_ItemUseCount = value;
				ItemUseCountHasVal = true;
			}
		}
		public bool ItemUseCountSpecified
		{
			get
			{
				_ = ItemUseCount;
				return ItemUseCountHasVal;
			}
		}
	}
	
    /// <summary>
    /// Has six required fields at tags 1 to 6, mixing int, long, string and bool. Only the two
    /// string fields add a null test to their Specified check.
    /// </summary>
    [MessageAttribute(1062)]
	[ProtoContract]
	public class CG_SendFlower_Ask
	{
		private bool FlowerIdHasVal;
		public int _FlowerId;
		[ProtoMember(1, IsRequired = true)]
		public int FlowerId
		{
			get
			{
				return _FlowerId;
			}
			set
			{
				_FlowerId = value;
				FlowerIdHasVal = true;
			}
		}
		public bool FlowerIdSpecified
		{
			get
			{
				_ = FlowerId;
				return FlowerIdHasVal;
			}
		}
		private bool OtherPlayerIdHasVal;
		public long _OtherPlayerId;
		[ProtoMember(2, IsRequired = true)]
		public long OtherPlayerId
		{
			get
			{
				return _OtherPlayerId;
			}
			set
			{
				_OtherPlayerId = value;
				OtherPlayerIdHasVal = true;
			}
		}
		public bool OtherPlayerIdSpecified
		{
			get
			{
				_ = OtherPlayerId;
				return OtherPlayerIdHasVal;
			}
		}
		private bool MainPlayerNameHasVal;
		public string _MainPlayerName;
		[ProtoMember(3, IsRequired = true)]
		public string MainPlayerName
		{
			get
			{
				return _MainPlayerName;
			}
			set
			{
				_MainPlayerName = value;
				MainPlayerNameHasVal = true;
			}
		}
		public bool MainPlayerNameSpecified
		{
			get
			{
				return MainPlayerName != null && MainPlayerNameHasVal;
			}
		}
		private bool FlowerCountHasVal;
		public int _FlowerCount;
		[ProtoMember(4, IsRequired = true)]
		public int FlowerCount
		{
			get
			{
				return _FlowerCount;
			}
			set
			{
				_FlowerCount = value;
				FlowerCountHasVal = true;
			}
		}
		public bool FlowerCountSpecified
		{
			get
			{
				_ = FlowerCount;
				return FlowerCountHasVal;
			}
		}
		/// <summary>
		/// The lowercase property name is kept exactly in isAnonymousSpecified, so the name match
		/// described at Ret_TypeSpecified still holds.
		/// </summary>
		private bool isAnonymousHasVal;
		public bool _isAnonymous;
		[ProtoMember(5, IsRequired = true)]
		public bool isAnonymous
		{
			get
			{
				return _isAnonymous;
			}
			set
			{
				_isAnonymous = value;
				isAnonymousHasVal = true;
			}
		}
		public bool isAnonymousSpecified
		{
			get
			{
				_ = isAnonymous;
				return isAnonymousHasVal;
			}
		}
		private bool OtherPlayerNameHasVal;
		public string _OtherPlayerName;
		[ProtoMember(6, IsRequired = true)]
		public string OtherPlayerName
		{
			get
			{
				return _OtherPlayerName;
			}
			set
			{
				_OtherPlayerName = value;
				OtherPlayerNameHasVal = true;
			}
		}
		/// <summary>
		/// Returns false if OtherPlayerName is null, whatever the flag says.
		/// </summary>
		public bool OtherPlayerNameSpecified
		{
			get
			{
				return OtherPlayerName != null && OtherPlayerNameHasVal;
			}
		}
	}
	
    /// <summary>
    /// Has five required fields at tags 1 to 5. Its FlowerCount and FlowerId use tags 2 and 3, not
    /// the 4 and 1 used in CG_SendFlower_Ask, so the two classes do not share a layout.
    /// </summary>
    [MessageAttribute(1063)]
	[ProtoContract]
	public class GC_SendFlower_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				// The explicit this does not change anything. Like the other numeric Specified
				// checks, the result comes only from ResultHasVal.
				_ = this.Result;
				return ResultHasVal;
			}
		}
		private bool FlowerCountHasVal;
		public int _FlowerCount;
		[ProtoMember(2, IsRequired = true)]
		public int FlowerCount
		{
			get
			{
				return _FlowerCount;
			}
			set
			{
				_FlowerCount = value;
				FlowerCountHasVal = true;
			}
		}
		public bool FlowerCountSpecified
		{
			get
			{
				_ = FlowerCount;
				return FlowerCountHasVal;
			}
		}
		private bool FlowerIdHasVal;
		public int _FlowerId;
		[ProtoMember(3, IsRequired = true)]
		public int FlowerId
		{
			get
			{
				return _FlowerId;
			}
			set
			{
				_FlowerId = value;
				FlowerIdHasVal = true;
			}
		}
		public bool FlowerIdSpecified
		{
			get
			{
				_ = FlowerId;
				return FlowerIdHasVal;
			}
		}
		private bool OtherNameHasVal;
		public string _OtherName;
		[ProtoMember(4, IsRequired = true)]
		public string OtherName
		{
			get
			{
				return _OtherName;
			}
			set
			{
				_OtherName = value;
				OtherNameHasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null OtherName and a set flag, the same as the other string fields.
		/// </summary>
		public bool OtherNameSpecified
		{
			get
			{
				return OtherName != null && OtherNameHasVal;
			}
		}
		private bool OtherIdHasVal;
		public long _OtherId;
		[ProtoMember(5, IsRequired = true)]
		public long OtherId
		{
			get
			{
				return _OtherId;
			}
			set
			{
				_OtherId = value;
				OtherIdHasVal = true;
			}
		}
		public bool OtherIdSpecified
		{
			get
			{
				_ = OtherId;
				return OtherIdHasVal;
			}
		}
	}
}
