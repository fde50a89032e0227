/*
 * Declares protobuf-net message contracts, one per class, each tagged with a Message attribute
 * whose numbers run from 1153 to 1187 in declaration order, and many paired by a shared suffix
 * under CG_ and GC_ prefixes. Each scalar, string or object member is a property over a public
 * backing field plus a private HasVal flag. The setter stores the value and raises the flag, and
 * the matching Specified property reports the flag, which is what protobuf-net's Specified
 * convention reads when deciding whether to write a member. Repeated members are plain lists
 * created empty at construction. No member checks ranges or meanings.
 */
namespace Garrevex
{

	/// <summary>
	/// Carries three optional ints at tags 1 to 3. A new instance has every flag false, so it
	/// serializes with no members at all, while assigning show = 0 raises showHasVal and sends the
	/// zero explicitly.
	/// </summary>
	[Message(1153)]
	[global::ProtoBuf.ProtoContract]
	public class GC_Level2PwdShow
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				// Storing the value and then raising the flag is the whole contract of every
				// setter in this file: presence comes from having gone through the setter, never
				// from the value differing from its default.
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				// The property is read, but the result depends only on typeHasVal: after type = 7
				// this returns true, and after writing 7 straight into _type it still returns
				// false.
				int type = this.type;
				return this.typeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int show
		{
			get
			{
				return this._show;
			}
			set
			{
				this._show = value;
				this.showHasVal = true;
			}
		}

		public bool showSpecified
		{
			get
			{
				int show = this.show;
				return this.showHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int param
		{
			get
			{
				return this._param;
			}
			set
			{
				this._param = value;
				this.paramHasVal = true;
			}
		}

		public bool paramSpecified
		{
			get
			{
				int param = this.param;
				return this.paramHasVal;
			}
		}

		/// <summary>
		/// The flag is private and has no reset path, so once set on an instance a member stays
		/// specified; a reused instance keeps sending fields from its earlier use.
		/// </summary>
		private bool typeHasVal;
		/// <summary>
		/// Public backing field; assigning it directly skips the setter, so typeHasVal stays false
		/// and the Specified convention treats the value as absent. The same holds for every
		/// underscore field below.
		/// </summary>
		public int _type;

		private bool showHasVal;
		public int _show;

		private bool paramHasVal;
		public int _param;
	}

	/// <summary>
	/// A single optional long at tag 1. Its Specified property follows the same flag rule, so Guid
	/// = 0 is written only if it was assigned through the property.
	/// </summary>
	[Message(1154)]
	[global::ProtoBuf.ProtoContract]
	public class CG_IsOnLine
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				long guid = this.Guid;
				return this.GuidHasVal;
			}
		}

		private bool GuidHasVal;
		public long _Guid;
	}

	/// <summary>
	/// Puts an int status at tag 1 and a long Guid at tag 2, so the Guid here sits at a different
	/// tag than in CG_IsOnLine above; the two are separate contracts and their tags are not
	/// interchangeable.
	/// </summary>
	[Message(1155)]
	[global::ProtoBuf.ProtoContract]
	public class GC_IsOnLine
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
				this.statusHasVal = true;
			}
		}

		public bool statusSpecified
		{
			get
			{
				int status = this.status;
				return this.statusHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				long guid = this.Guid;
				return this.GuidHasVal;
			}
		}

		private bool statusHasVal;
		public int _status;

		private bool GuidHasVal;
		public long _Guid;
	}

	/// <summary>
	/// Mixes one optional int with a repeated int list; only the int has a HasVal flag, because
	/// list presence is shown by its elements.
	/// </summary>
	[Message(1156)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BuyRMBGiftSuccess
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		private bool typeHasVal;
		public int _type;

		/// <summary>
		/// No Specified pair: protobuf-net writes one entry per element and nothing for an empty
		/// list. The initializer keeps the list non-null, so callers can Add at once, and
		/// deserialization appends into this existing instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<int> TimeLimitBagData = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Holds one id at tag 1 marked IsRequired = true, which protobuf-net treats as a required
	/// member rather than an optional one.
	/// </summary>
	[Message(1157)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BuyZaldaRaGift_Ask
	{
		/// <summary>
		/// Required in the contract, yet the getter and setter work as elsewhere: idHasVal starts
		/// false on a new instance and turns true only after id is assigned through this property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
				this.idHasVal = true;
			}
		}

		public bool idSpecified
		{
			get
			{
				int id = this.id;
				return this.idHasVal;
			}
		}

		private bool idHasVal;
		public int _id;
	}

	/// <summary>
	/// Same shape as the ask above, one required int id at tag 1, declared as its own class with
	/// its own message number.
	/// </summary>
	[Message(1158)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BuyZaldaRaGift_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
				this.idHasVal = true;
			}
		}

		public bool idSpecified
		{
			get
			{
				int id = this.id;
				return this.idHasVal;
			}
		}

		private bool idHasVal;
		public int _id;
	}

	/// <summary>
	/// Two optional ints, Type at tag 1 and VipLvl at tag 2, each tracked by its own flag, so
	/// either can be sent alone; with only Type set, VipLvlSpecified stays false.
	/// </summary>
	[Message(1159)]
	[global::ProtoBuf.ProtoContract]
	public class CG_GetVipDailyGift
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int VipLvl
		{
			get
			{
				return this._VipLvl;
			}
			set
			{
				this._VipLvl = value;
				this.VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				int vipLvl = this.VipLvl;
				return this.VipLvlHasVal;
			}
		}

		private bool TypeHasVal;
		public int _Type;

		private bool VipLvlHasVal;
		public int _VipLvl;
	}

	/// <summary>
	/// Carries only the optional Type at tag 1, without the VipLvl member that the CG_ class of the
	/// same suffix has.
	/// </summary>
	[Message(1160)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetVipDailyGift
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}

		private bool TypeHasVal;
		public int _Type;
	}

	/// <summary>
	/// Mixes a required VipLvl at tag 1 with an optional Type at tag 2; leaving Type unset keeps
	/// TypeHasVal false while VipLvl is still declared required.
	/// </summary>
	[Message(1161)]
	[global::ProtoBuf.ProtoContract]
	public class CG_GetVipEnjoyGift
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int VipLvl
		{
			get
			{
				return this._VipLvl;
			}
			set
			{
				this._VipLvl = value;
				this.VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				int vipLvl = this.VipLvl;
				return this.VipLvlHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}

		private bool VipLvlHasVal;
		public int _VipLvl;

		private bool TypeHasVal;
		public int _Type;
	}

	/// <summary>
	/// Only an optional Type at tag 1, matching GC_GetVipDailyGift in layout.
	/// </summary>
	[Message(1162)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetVipEnjoyGift
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}

		private bool TypeHasVal;
		public int _Type;
	}

	/// <summary>
	/// A single required VipLvl at tag 1.
	/// </summary>
	[Message(1163)]
	[global::ProtoBuf.ProtoContract]
	public class CG_GetFreeVip
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int VipLvl
		{
			get
			{
				return this._VipLvl;
			}
			set
			{
				this._VipLvl = value;
				this.VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				int vipLvl = this.VipLvl;
				return this.VipLvlHasVal;
			}
		}

		private bool VipLvlHasVal;
		public int _VipLvl;
	}

	/// <summary>
	/// A single required VipCardLvl at tag 1, with the same setter and flag pattern as the other
	/// required ints.
	/// </summary>
	[Message(1164)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BuyVipCard
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int VipCardLvl
		{
			get
			{
				return this._VipCardLvl;
			}
			set
			{
				this._VipCardLvl = value;
				this.VipCardLvlHasVal = true;
			}
		}

		public bool VipCardLvlSpecified
		{
			get
			{
				int vipCardLvl = this.VipCardLvl;
				return this.VipCardLvlHasVal;
			}
		}

		private bool VipCardLvlHasVal;
		public int _VipCardLvl;
	}

	/// <summary>
	/// AskType at tag 1 is required and nTimes at tag 2 is optional. Deserialized into a fresh
	/// instance with nTimes absent, nTimes reads 0 and nTimesSpecified reads false, which tells an
	/// explicit zero from a missing one.
	/// </summary>
	[Message(1165)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BOSSInvest_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AskType
		{
			get
			{
				return this._AskType;
			}
			set
			{
				this._AskType = value;
				this.AskTypeHasVal = true;
			}
		}

		public bool AskTypeSpecified
		{
			get
			{
				int askType = this.AskType;
				return this.AskTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int nTimes
		{
			get
			{
				return this._nTimes;
			}
			set
			{
				this._nTimes = value;
				this.nTimesHasVal = true;
			}
		}

		public bool nTimesSpecified
		{
			get
			{
				int nTimes = this.nTimes;
				return this.nTimesHasVal;
			}
		}

		private bool AskTypeHasVal;
		public int _AskType;

		private bool nTimesHasVal;
		public int _nTimes;
	}

	/// <summary>
	/// One required RetType at tag 1.
	/// </summary>
	[Message(1166)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BOSSInvest_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get
			{
				return this._RetType;
			}
			set
			{
				this._RetType = value;
				this.RetTypeHasVal = true;
			}
		}

		public bool RetTypeSpecified
		{
			get
			{
				int retType = this.RetType;
				return this.RetTypeHasVal;
			}
		}

		private bool RetTypeHasVal;
		public int _RetType;
	}

	/// <summary>
	/// Four independent optional ints at tags 1 to 4; any subset may be set, and each Specified
	/// property reports only its own flag.
	/// </summary>
	[Message(1167)]
	[global::ProtoBuf.ProtoContract]
	public class GC_AttributeHint
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int skillId
		{
			get
			{
				return this._skillId;
			}
			set
			{
				this._skillId = value;
				this.skillIdHasVal = true;
			}
		}

		public bool skillIdSpecified
		{
			get
			{
				int skillId = this.skillId;
				return this.skillIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int skillCalculateId
		{
			get
			{
				return this._skillCalculateId;
			}
			set
			{
				this._skillCalculateId = value;
				this.skillCalculateIdHasVal = true;
			}
		}

		public bool skillCalculateIdSpecified
		{
			get
			{
				int skillCalculateId = this.skillCalculateId;
				return this.skillCalculateIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int attrValue
		{
			get
			{
				return this._attrValue;
			}
			set
			{
				this._attrValue = value;
				this.attrValueHasVal = true;
			}
		}

		public bool attrValueSpecified
		{
			get
			{
				int attrValue = this.attrValue;
				return this.attrValueHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int objId
		{
			get
			{
				return this._objId;
			}
			set
			{
				this._objId = value;
				this.objIdHasVal = true;
			}
		}

		public bool objIdSpecified
		{
			get
			{
				int objId = this.objId;
				return this.objIdHasVal;
			}
		}

		private bool skillIdHasVal;
		public int _skillId;

		private bool skillCalculateIdHasVal;
		public int _skillCalculateId;

		private bool attrValueHasVal;
		public int _attrValue;

		private bool objIdHasVal;
		public int _objId;
	}

	/// <summary>
	/// Has no members, so protobuf-net writes an empty body for it.
	/// </summary>
	[Message(1168)]
	[global::ProtoBuf.ProtoContract]
	public class CG_PlayJump_Ask
	{
	}

	/// <summary>
	/// One optional missionId at tag 1.
	/// </summary>
	[Message(1169)]
	[global::ProtoBuf.ProtoContract]
	public class CG_ArtifactMissionAddImpact
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int missionId
		{
			get
			{
				return this._missionId;
			}
			set
			{
				this._missionId = value;
				this.missionIdHasVal = true;
			}
		}

		public bool missionIdSpecified
		{
			get
			{
				int missionId = this.missionId;
				return this.missionIdHasVal;
			}
		}

		private bool missionIdHasVal;
		public int _missionId;
	}

	/// <summary>
	/// A required Index at tag 1; the GC_ class that follows has the identical member and tag.
	/// </summary>
	[Message(1170)]
	[global::ProtoBuf.ProtoContract]
	public class CG_QuickChangeEquip_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int index = this.Index;
				return this.IndexHasVal;
			}
		}

		private bool IndexHasVal;
		public int _Index;
	}

	/// <summary>
	/// Same single required Index at tag 1 as the ask above.
	/// </summary>
	[Message(1171)]
	[global::ProtoBuf.ProtoContract]
	public class GC_QuickChangeEquip_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int index = this.Index;
				return this.IndexHasVal;
			}
		}

		private bool IndexHasVal;
		public int _Index;
	}

	/// <summary>
	/// A required Index at tag 1, the same layout as the quick-change pair.
	/// </summary>
	[Message(1172)]
	[global::ProtoBuf.ProtoContract]
	public class CG_UnLockEquipPos_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int index = this.Index;
				return this.IndexHasVal;
			}
		}

		private bool IndexHasVal;
		public int _Index;
	}

	/// <summary>
	/// Index at tag 1 and IsActive at tag 2, both required.
	/// </summary>
	[Message(1173)]
	[global::ProtoBuf.ProtoContract]
	public class GC_UnLockEquipPos_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int index = this.Index;
				return this.IndexHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				// false is a real value here: IsActive = false still raises IsActiveHasVal, so
				// whether the flag was sent and what it says are tracked apart.
				this._IsActive = value;
				this.IsActiveHasVal = true;
			}
		}

		public bool IsActiveSpecified
		{
			get
			{
				bool isActive = this.IsActive;
				return this.IsActiveHasVal;
			}
		}

		private bool IndexHasVal;
		public int _Index;

		private bool IsActiveHasVal;
		public bool _IsActive;
	}

	/// <summary>
	/// Two required ints, Id at tag 1 and Count at tag 2. Neither setter limits the value, so zero
	/// or negative counts pass through unchanged.
	/// </summary>
	[Message(1174)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BuyZheKouShangDianItem_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int id = this.Id;
				return this.IdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				this._Count = value;
				this.CountHasVal = true;
			}
		}

		public bool CountSpecified
		{
			get
			{
				int count = this.Count;
				return this.CountHasVal;
			}
		}

		private bool IdHasVal;
		public int _Id;

		private bool CountHasVal;
		public int _Count;
	}

	/// <summary>
	/// A single required object member at tag 1 whose type is declared elsewhere in the namespace.
	/// </summary>
	[Message(1175)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BuyZheKouShangDianItem_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public global::Garrevex.WELTATROZheKouShangDianUnit Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				this._Unit = value;
				this.UnitHasVal = true;
			}
		}

		public bool UnitSpecified
		{
			get
			{
				// Needs both a non-null Unit and the flag: assigning null through the setter
				// raises UnitHasVal, yet this still returns false, so a null object is never
				// reported as specified.
				return this.Unit != null && this.UnitHasVal;
			}
		}

		private bool UnitHasVal;
		public global::Garrevex.WELTATROZheKouShangDianUnit _Unit;
	}

	/// <summary>
	/// Five optional ints at tags 1 to 5. The GC_ class of the same suffix also has type, succeed
	/// and ActType, but at different tag numbers, so the two cannot be read as each other.
	/// </summary>
	[Message(1176)]
	[global::ProtoBuf.ProtoContract]
	public class CG_WELTATROPuzzleData
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int succeed
		{
			get
			{
				return this._succeed;
			}
			set
			{
				this._succeed = value;
				this.succeedHasVal = true;
			}
		}

		public bool succeedSpecified
		{
			get
			{
				int succeed = this.succeed;
				return this.succeedHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
				this.indexHasVal = true;
			}
		}

		public bool indexSpecified
		{
			get
			{
				int index = this.index;
				return this.indexHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int ActType
		{
			get
			{
				return this._ActType;
			}
			set
			{
				this._ActType = value;
				this.ActTypeHasVal = true;
			}
		}

		public bool ActTypeSpecified
		{
			get
			{
				int actType = this.ActType;
				return this.ActTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int KnifeNum
		{
			get
			{
				return this._KnifeNum;
			}
			set
			{
				this._KnifeNum = value;
				this.KnifeNumHasVal = true;
			}
		}

		public bool KnifeNumSpecified
		{
			get
			{
				int knifeNum = this.KnifeNum;
				return this.KnifeNumHasVal;
			}
		}

		private bool typeHasVal;
		public int _type;

		private bool succeedHasVal;
		public int _succeed;

		private bool indexHasVal;
		public int _index;

		private bool ActTypeHasVal;
		public int _ActType;

		private bool KnifeNumHasVal;
		public int _KnifeNum;
	}

	/// <summary>
	/// Two optional object members, Data at tag 1 and FruitsData at tag 4, with three optional ints
	/// between and after them; object members use the non-null-and-flag test, ints use the flag
	/// alone.
	/// </summary>
	[Message(1177)]
	[global::ProtoBuf.ProtoContract]
	public class GC_WELTATROPuzzleData
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public global::Garrevex.WELTATROPuzzleData Data
		{
			get
			{
				return this._Data;
			}
			set
			{
				this._Data = value;
				this.DataHasVal = true;
			}
		}

		public bool DataSpecified
		{
			get
			{
				// With Data = null set explicitly, DataHasVal is true but this returns false, so
				// Data is not written.
				return this.Data != null && this.DataHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int succeed
		{
			get
			{
				return this._succeed;
			}
			set
			{
				this._succeed = value;
				this.succeedHasVal = true;
			}
		}

		public bool succeedSpecified
		{
			get
			{
				int succeed = this.succeed;
				return this.succeedHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public global::Garrevex.WELTATROPeelFruitsData FruitsData
		{
			get
			{
				return this._FruitsData;
			}
			set
			{
				this._FruitsData = value;
				this.FruitsDataHasVal = true;
			}
		}

		public bool FruitsDataSpecified
		{
			get
			{
				// Same rule as DataSpecified: a FruitsData set to null counts as absent.
				return this.FruitsData != null && this.FruitsDataHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ActType
		{
			get
			{
				return this._ActType;
			}
			set
			{
				this._ActType = value;
				this.ActTypeHasVal = true;
			}
		}

		public bool ActTypeSpecified
		{
			get
			{
				int actType = this.ActType;
				return this.ActTypeHasVal;
			}
		}

		private bool DataHasVal;
		public global::Garrevex.WELTATROPuzzleData _Data;

		private bool typeHasVal;
		public int _type;

		private bool succeedHasVal;
		public int _succeed;

		private bool FruitsDataHasVal;
		public global::Garrevex.WELTATROPeelFruitsData _FruitsData;

		private bool ActTypeHasVal;
		public int _ActType;
	}

	/// <summary>
	/// Three optional ints at tags 1 to 3.
	/// </summary>
	[Message(1178)]
	[global::ProtoBuf.ProtoContract]
	public class CG_WitCompete
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int tabId
		{
			get
			{
				return this._tabId;
			}
			set
			{
				this._tabId = value;
				this.tabIdHasVal = true;
			}
		}

		public bool tabIdSpecified
		{
			get
			{
				int tabId = this.tabId;
				return this.tabIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int sel
		{
			get
			{
				return this._sel;
			}
			set
			{
				this._sel = value;
				this.selHasVal = true;
			}
		}

		public bool selSpecified
		{
			get
			{
				int sel = this.sel;
				return this.selHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		private bool tabIdHasVal;
		public int _tabId;

		private bool selHasVal;
		public int _sel;

		private bool typeHasVal;
		public int _type;
	}

	/// <summary>
	/// An optional object at tag 1, a repeated int list at tag 2 and an optional int at tag 3.
	/// </summary>
	[Message(1179)]
	[global::ProtoBuf.ProtoContract]
	public class GC_WitCompete
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public global::Garrevex.WELTATROWitCompeteData WitComData
		{
			get
			{
				return this._WitComData;
			}
			set
			{
				this._WitComData = value;
				this.WitComDataHasVal = true;
			}
		}

		public bool WitComDataSpecified
		{
			get
			{
				return this.WitComData != null && this.WitComDataHasVal;
			}
		}

		/// <summary>
		/// Tag 3 while the class's only other property uses tag 1; tag 2 belongs to the list
		/// declared at the end of the class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		private bool WitComDataHasVal;
		public global::Garrevex.WELTATROWitCompeteData _WitComData;

		private bool typeHasVal;
		public int _type;

		/// <summary>
		/// Declared after the backing fields but numbered 2, between WitComData at 1 and type at 3;
		/// the tag numbers, not the declaration order, fix the wire layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<int> topicList = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Another member-less class, serialized with an empty body.
	/// </summary>
	[Message(1180)]
	[global::ProtoBuf.ProtoContract]
	public class CG_ActWitRank
	{
	}

	/// <summary>
	/// The list takes tag 1 and the optional Value tag 2, opposite to the order of declaration.
	/// </summary>
	[Message(1181)]
	[global::ProtoBuf.ProtoContract]
	public class GC_ActWitRank
	{
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
				this.ValueHasVal = true;
			}
		}

		public bool ValueSpecified
		{
			get
			{
				int value = this.Value;
				return this.ValueHasVal;
			}
		}

		/// <summary>
		/// Each element is a RankActWitPlayerData, declared next, written as one embedded message
		/// per entry; an empty list writes nothing and stays non-null after construction.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<global::Garrevex.RankActWitPlayerData> RankActWitData = new global::System.Collections.Generic.List<global::Garrevex.RankActWitPlayerData>();

		private bool ValueHasVal;
		public int _Value;
	}

	/// <summary>
	/// Although it has its own message number, it also serves as the element type of
	/// GC_ActWitRank.RankActWitData. Its eight optional members are tracked one flag each.
	/// </summary>
	[Message(1182)]
	[global::ProtoBuf.ProtoContract]
	public class RankActWitPlayerData
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long UserGuid
		{
			get
			{
				return this._UserGuid;
			}
			set
			{
				this._UserGuid = value;
				this.UserGuidHasVal = true;
			}
		}

		public bool UserGuidSpecified
		{
			get
			{
				long userGuid = this.UserGuid;
				return this.UserGuidHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}

		public bool UserNameSpecified
		{
			get
			{
				// A string counts only when non-null and flagged: UserName = null raises
				// UserNameHasVal but leaves this false, while UserName set to a zero-length string
				// counts as specified.
				return this.UserName != null && this.UserNameHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
				this.ValueHasVal = true;
			}
		}

		public bool ValueSpecified
		{
			get
			{
				int value = this.Value;
				return this.ValueHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int MenPai
		{
			get
			{
				return this._MenPai;
			}
			set
			{
				this._MenPai = value;
				this.MenPaiHasVal = true;
			}
		}

		public bool MenPaiSpecified
		{
			get
			{
				int menPai = this.MenPai;
				return this.MenPaiHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ReplyTrueCount
		{
			get
			{
				return this._ReplyTrueCount;
			}
			set
			{
				this._ReplyTrueCount = value;
				this.ReplyTrueCountHasVal = true;
			}
		}

		public bool ReplyTrueCountSpecified
		{
			get
			{
				int replyTrueCount = this.ReplyTrueCount;
				return this.ReplyTrueCountHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int VipLv
		{
			get
			{
				return this._VipLv;
			}
			set
			{
				this._VipLv = value;
				this.VipLvHasVal = true;
			}
		}

		public bool VipLvSpecified
		{
			get
			{
				int vipLv = this.VipLv;
				return this.VipLvHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int Realm
		{
			get
			{
				return this._Realm;
			}
			set
			{
				this._Realm = value;
				this.RealmHasVal = true;
			}
		}

		public bool RealmSpecified
		{
			get
			{
				int realm = this.Realm;
				return this.RealmHasVal;
			}
		}

		/// <summary>
		/// Held as a long, the same width as UserGuid, and its presence follows the same flag rule
		/// as the int members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public long endTime
		{
			get
			{
				return this._endTime;
			}
			set
			{
				this._endTime = value;
				this.endTimeHasVal = true;
			}
		}

		public bool endTimeSpecified
		{
			get
			{
				long endTime = this.endTime;
				return this.endTimeHasVal;
			}
		}

		private bool UserGuidHasVal;
		public long _UserGuid;

		private bool UserNameHasVal;
		public string _UserName;

		private bool ValueHasVal;
		public int _Value;

		private bool MenPaiHasVal;
		public int _MenPai;

		private bool ReplyTrueCountHasVal;
		public int _ReplyTrueCount;

		private bool VipLvHasVal;
		public int _VipLv;

		private bool RealmHasVal;
		public int _Realm;

		private bool endTimeHasVal;
		public long _endTime;
	}

	/// <summary>
	/// An optional type at tag 1, a string UserName at tag 2 and an int num at tag 3; UserName uses
	/// the non-null test, the ints the flag alone.
	/// </summary>
	[Message(1183)]
	[global::ProtoBuf.ProtoContract]
	public class GC_SysContinuousAnswer
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.typeHasVal = true;
			}
		}

		public bool typeSpecified
		{
			get
			{
				int type = this.type;
				return this.typeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}

		public bool UserNameSpecified
		{
			get
			{
				// Same test as RankActWitPlayerData.UserName: null never counts, even after being
				// set.
				return this.UserName != null && this.UserNameHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
				this.numHasVal = true;
			}
		}

		public bool numSpecified
		{
			get
			{
				int num = this.num;
				return this.numHasVal;
			}
		}

		private bool typeHasVal;
		public int _type;

		private bool UserNameHasVal;
		public string _UserName;

		private bool numHasVal;
		public int _num;
	}

	/// <summary>
	/// Two optional ints, Type at tag 1 and SectionId at tag 2.
	/// </summary>
	[Message(1184)]
	[global::ProtoBuf.ProtoContract]
	public class CG_InheritRewAndState
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				int type = this.Type;
				return this.TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int SectionId
		{
			get
			{
				return this._SectionId;
			}
			set
			{
				this._SectionId = value;
				this.SectionIdHasVal = true;
			}
		}

		public bool SectionIdSpecified
		{
			get
			{
				int sectionId = this.SectionId;
				return this.SectionIdHasVal;
			}
		}

		private bool TypeHasVal;
		public int _Type;

		private bool SectionIdHasVal;
		public int _SectionId;
	}

	/// <summary>
	/// A single optional object member at tag 1; InheritDataSpecified reports it only when it is
	/// non-null and was assigned through the property.
	/// </summary>
	[Message(1185)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetInheritReward
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public global::Garrevex.WELTATROInheritData InheritData
		{
			get
			{
				return this._InheritData;
			}
			set
			{
				this._InheritData = value;
				this.InheritDataHasVal = true;
			}
		}

		public bool InheritDataSpecified
		{
			get
			{
				return this.InheritData != null && this.InheritDataHasVal;
			}
		}

		private bool InheritDataHasVal;
		public global::Garrevex.WELTATROInheritData _InheritData;
	}

	/// <summary>
	/// One optional TagId at tag 1.
	/// </summary>
	[Message(1186)]
	[global::ProtoBuf.ProtoContract]
	public class CG_TimingBox
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TagId
		{
			get
			{
				return this._TagId;
			}
			set
			{
				this._TagId = value;
				this.TagIdHasVal = true;
			}
		}

		public bool TagIdSpecified
		{
			get
			{
				int tagId = this.TagId;
				return this.TagIdHasVal;
			}
		}

		private bool TagIdHasVal;
		public int _TagId;
	}

	/// <summary>
	/// Holds only a repeated int list, so no member of this class has a Specified flag.
	/// </summary>
	[Message(1187)]
	[global::ProtoBuf.ProtoContract]
	public class GC_TimingBox
	{
		/// <summary>
		/// Created empty; an instance that receives no entries keeps a zero-length list rather than
		/// null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<int> BoxRewList = new global::System.Collections.Generic.List<int>();
	}
}
