/*
 * Declares protobuf-net message contracts for a group of activity exchanges. Each class carries
 * its own MessageAttribute id, numbered consecutively from 1758 to 1783. Most come in pairs: an
 * _Ask request and a _Ret reply, where the reply repeats the request's Action, ActivityId and
 * Param fields and then adds result data. Every single-valued member follows one pattern: a public
 * backing field, a private HasVal flag that only the property setter raises, and an XSpecified
 * property that protobuf-net reads to decide whether to write the member. Repeated members are
 * public lists created empty, so nothing is written for them until items are added.
 */
namespace Garrevex
{
	/// <summary>
	/// Reply holding a Type and a Result code plus two int lists, with fields numbered 1 to 4.
	/// </summary>
	[global::MessageAttribute(1758)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_RongYaoLottery_Ret
	{
		/// <summary>
		/// The parameterless constructor leaves every HasVal flag false, so no scalar member counts
		/// as specified until its setter has run at least once.
		/// </summary>
		public GC_RongYaoLottery_Ret() {}

		/// <summary>
		/// Raised by the Type setter and never lowered anywhere in the class, so once set, Type
		/// stays specified even if later assigned 0.
		/// </summary>
		bool TypeHasVal;
		/// <summary>
		/// Public backing field: writing _Type directly skips the flag, so a value stored only here
		/// leaves TypeSpecified false and the member unwritten.
		/// </summary>
		public int _Type;
		/// <summary>
		/// Field 1, marked required in the contract; the serialized tag number must match the
		/// peer's definition.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true;}
		}
		/// <summary>
		/// Reading Type has no side effect, so the result depends on the flag alone: an explicit
		/// Type = 0 reports true, while a never-set Type that also reads 0 reports false.
		/// </summary>
		public bool TypeSpecified { get { var x = Type; return TypeHasVal; } }

		bool ResultHasVal;
		public int _Result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; ResultHasVal = true;}
		}
		public bool ResultSpecified { get { var x = Result; return ResultHasVal; } }

		/// <summary>
		/// Field 3, repeated; the list starts empty and stays non-null unless someone replaces it
		/// with null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Nothing in this class ties this list to ItemId, and there is no length check; any
		/// pairing by index is left to the code that fills both lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Request carrying only RequestType, given the id right before GC_NiuDanJi_Ret.
	/// </summary>
	[global::MessageAttribute(1759)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_NiuDanJi_Ask
	{
		public CG_NiuDanJi_Ask() {}

		/// <summary>
		/// Set only through the RequestType setter, so a request built with just the constructor
		/// reports RequestTypeSpecified as false.
		/// </summary>
		bool RequestTypeHasVal;
		public int _RequestType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RequestType
		{
			get { return _RequestType; }
			set { _RequestType = value; RequestTypeHasVal = true;}
		}
		/// <summary>
		/// For an int member, the value itself plays no part in this check; only whether the setter
		/// has run does.
		/// </summary>
		public bool RequestTypeSpecified { get { var x = RequestType; return RequestTypeHasVal; } }
	}

	/// <summary>
	/// Same shape as GC_RongYaoLottery_Ret without Type. As a result Result moves to tag 1 and the
	/// lists to tags 2 and 3, so the two layouts cannot be read as each other.
	/// </summary>
	[global::MessageAttribute(1760)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_NiuDanJi_Ret
	{
		public GC_NiuDanJi_Ret() {}

		bool ResultHasVal;
		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; ResultHasVal = true;}
		}
		public bool ResultSpecified { get { var x = Result; return ResultHasVal; } }

		/// <summary>
		/// Field 2, repeated item ids; it starts empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Field 3. As with the lottery reply above, its length is not checked against ItemId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Has no members, so its serialized body is empty and only the MessageAttribute id tells it
	/// apart from other messages.
	/// </summary>
	[global::MessageAttribute(1761)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_OpenNiuDanJi_Ask
	{
		public CG_OpenNiuDanJi_Ask() {}
	}

	[global::MessageAttribute(1762)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_OpenNiuDanJi_Ret
	{
		public GC_OpenNiuDanJi_Ret() {}

		/// <summary>
		/// Field 1, a repeated WELTATRORewardDrop list that starts empty; an empty list writes
		/// nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<WELTATRORewardDrop> NiuDanJiBigRecord = new System.Collections.Generic.List<WELTATRORewardDrop>();
	}

	/// <summary>
	/// Reply with two string members and no matching _Ask class in this file.
	/// </summary>
	[global::MessageAttribute(1763)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_SyncPlayerCreateTime
	{
		public GC_SyncPlayerCreateTime() {}

		/// <summary>
		/// Raised by the setter even when the value assigned is null.
		/// </summary>
		bool PlayerCreateTimeHasVal;
		/// <summary>
		/// Assigning this field directly bypasses the flag, just as with the int backing fields.
		/// </summary>
		public string _PlayerCreateTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string PlayerCreateTime
		{
			get { return _PlayerCreateTime; }
			set { _PlayerCreateTime = value; PlayerCreateTimeHasVal = true;}
		}
		/// <summary>
		/// Unlike the int members, this also requires a non-null value. Setting PlayerCreateTime =
		/// null raises the flag but still returns false, so a null string is never written.
		/// </summary>
		public bool PlayerCreateTimeSpecified { get { return (this.PlayerCreateTime != null) && PlayerCreateTimeHasVal; } }

		bool PlayerGuidHasVal;
		public string _PlayerGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string PlayerGuid
		{
			get { return _PlayerGuid; }
			set { _PlayerGuid = value; PlayerGuidHasVal = true;}
		}
		/// <summary>
		/// Same rule as PlayerCreateTimeSpecified: both the setter call and a non-null value are
		/// needed.
		/// </summary>
		public bool PlayerGuidSpecified { get { return (this.PlayerGuid != null) && PlayerGuidHasVal; } }
	}

	/// <summary>
	/// Request whose three required ints, Action, ActivityId and Param, take tags 1 to 3; the later
	/// three-int requests in this file use the same layout.
	/// </summary>
	[global::MessageAttribute(1764)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_MergeRankActivity_Ask
	{
		public CG_MergeRankActivity_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		/// <summary>
		/// True only after the Action setter has run, whatever value it stored.
		/// </summary>
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		/// <summary>
		/// Works the same way for ActivityId; writing _ActivityId directly leaves it false.
		/// </summary>
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		/// <summary>
		/// Works the same way for Param.
		/// </summary>
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply that repeats the request's three ints at the same tags and adds two optional object
	/// members, Data and Unit.
	/// </summary>
	[global::MessageAttribute(1765)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_MergeRankActivity_Ret
	{
		public GC_MergeRankActivity_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		bool DataHasVal;
		public WELTATRORankActivityData _Data;
		/// <summary>
		/// Field 4 is marked not required, unlike the three ints. Combined with DataSpecified, it
		/// is omitted whenever Data is null or was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public WELTATRORankActivityData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		/// <summary>
		/// Needs both the flag and a non-null object, so assigning Data = null after a real value
		/// switches the member back to unwritten.
		/// </summary>
		public bool DataSpecified { get { return (this.Data != null) && DataHasVal; } }

		bool UnitHasVal;
		public WELTATRORankUnit _Unit;
		/// <summary>
		/// Field 5, optional in the same way as Data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public WELTATRORankUnit Unit
		{
			get { return _Unit; }
			set { _Unit = value; UnitHasVal = true;}
		}
		/// <summary>
		/// Same null-and-flag rule as DataSpecified.
		/// </summary>
		public bool UnitSpecified { get { return (this.Unit != null) && UnitHasVal; } }
	}
	
	/// <summary>
	/// Same three-int layout as CG_MergeRankActivity_Ask, under its own MessageAttribute id.
	/// </summary>
	[global::MessageAttribute(1766)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_MergeRechargeActivity_Ask
	{
		public CG_MergeRechargeActivity_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply with the three ints and a single Data object at tag 4.
	/// </summary>
	[global::MessageAttribute(1767)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_MergeRechargeActivity_Ret
	{
		public GC_MergeRechargeActivity_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		bool DataHasVal;
		public WELTATRORechargeActivityData _Data;
		/// <summary>
		/// Data is marked required here, unlike the optional Data of GC_MergeRankActivity_Ret.
		/// DataSpecified still returns false while it is null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public WELTATRORechargeActivityData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		public bool DataSpecified { get { return (this.Data != null) && DataHasVal; } }
	}

	/// <summary>
	/// Same three-int request layout again, under id 1768.
	/// </summary>
	[global::MessageAttribute(1768)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_RechargeActivity_Ask
	{
		public CG_RechargeActivity_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply that returns its data as a list instead of a single object.
	/// </summary>
	[global::MessageAttribute(1769)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_RechargeActivity_Ret
	{
		public GC_RechargeActivity_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		/// <summary>
		/// Field 4, repeated WELTATRORechargeActivityData; it starts empty, so a reply with no
		/// entries writes no tag-4 data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public System.Collections.Generic.List<WELTATRORechargeActivityData> DataList = new System.Collections.Generic.List<WELTATRORechargeActivityData>();
	}
	
	/// <summary>
	/// Same three-int request layout, under id 1770.
	/// </summary>
	[global::MessageAttribute(1770)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_ActivityZaDan_Ask
	{
		public CG_ActivityZaDan_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply with the three ints plus optional Data and Record objects at tags 4 and 5.
	/// </summary>
	[global::MessageAttribute(1771)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_ActivityZaDan_Ret
	{
		public GC_ActivityZaDan_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		/// <summary>
		/// Set only through Data; a direct write to _Data leaves DataSpecified false.
		/// </summary>
		bool DataHasVal;
		public WELTATROZaDanData _Data;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public WELTATROZaDanData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		/// <summary>
		/// Requires both a setter call and a non-null value.
		/// </summary>
		public bool DataSpecified { get { return (this.Data != null) && DataHasVal; } }

		bool RecordHasVal;
		public WELTATROZaDanRecordData _Record;
		/// <summary>
		/// Field 5, optional; it is written only when RecordSpecified is true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public WELTATROZaDanRecordData Record
		{
			get { return _Record; }
			set { _Record = value; RecordHasVal = true;}
		}
		/// <summary>
		/// Same null-and-flag rule as DataSpecified.
		/// </summary>
		public bool RecordSpecified { get { return (this.Record != null) && RecordHasVal; } }

	}
	
	/// <summary>
	/// Request with no ActivityId member, so Param sits at tag 2 instead of 3.
	/// </summary>
	[global::MessageAttribute(1772)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_GoldenBadge_Ask
	{
		public CG_GoldenBadge_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ParamHasVal;
		public int _Param;
		/// <summary>
		/// Field 2 here, so this layout is not interchangeable with the three-int requests, where
		/// tag 2 is ActivityId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply with the same Action and Param tags as its request and a list at tag 3.
	/// </summary>
	[global::MessageAttribute(1773)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_GoldenBadge_Ret
	{
		public GC_GoldenBadge_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		/// <summary>
		/// Field 3, repeated WELTATROGoldenBadgeData; it starts empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public System.Collections.Generic.List<WELTATROGoldenBadgeData> DataList = new System.Collections.Generic.List<WELTATROGoldenBadgeData>();
	}

	/// <summary>
	/// Three-int request that also declares a nested enum of Action values.
	/// </summary>
	[global::MessageAttribute(1774)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_JuBaoFuDai_Ask
	{
		public CG_JuBaoFuDai_Ask() {}

		/// <summary>Action: ask for the reward numbers, or claim the reward row Param.</summary>
		public enum ActionType
		{
			/// <summary>
			/// The enum is not the type of Action, which stays an int, so callers must cast, for
			/// example Action = (int)ActionType.BUY_REWARD gives 1. Any other int can still be
			/// sent.
			/// </summary>
			REWARD_NUMBER = 0,
			BUY_REWARD = 1,
		}

		bool ActionHasVal;
		/// <summary>
		/// Holds the raw Action value; ActionType is not applied when reading or writing it.
		/// </summary>
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply with the three ints and two optional objects: GlobalData at tag 4 and UserData at tag
	/// 5.
	/// </summary>
	[global::MessageAttribute(1775)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_JuBaoFuDai_Ret
	{
		public GC_JuBaoFuDai_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		bool GlobalDataHasVal;
		/// <summary>
		/// Assigning this directly leaves GlobalDataSpecified false, so the object would not be
		/// written.
		/// </summary>
		public WELTATROJuBaoFuDaiData _GlobalData;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public WELTATROJuBaoFuDaiData GlobalData
		{
			get { return _GlobalData; }
			set { _GlobalData = value; GlobalDataHasVal = true;}
		}
		/// <summary>
		/// Needs both the flag and a non-null value.
		/// </summary>
		public bool GlobalDataSpecified { get { return (this.GlobalData != null) && GlobalDataHasVal; } }

		bool UserDataHasVal;
		public WELTATROJuBaoFuDaiUnit _UserData;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public WELTATROJuBaoFuDaiUnit UserData
		{
			get { return _UserData; }
			set { _UserData = value; UserDataHasVal = true;}
		}
		/// <summary>
		/// Same rule for UserData: writing UserData = null raises the flag but still reports false.
		/// </summary>
		public bool UserDataSpecified { get { return (this.UserData != null) && UserDataHasVal; } }
	}
	
	/// <summary>
	/// Three-int request that adds a list of selected item ids at tag 4.
	/// </summary>
	[global::MessageAttribute(1776)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_JuBaoFuDaiLottery_Ask
	{
		public CG_JuBaoFuDaiLottery_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		/// <summary>
		/// Field 4, repeated; it starts empty, so a request sent without selections writes no tag-4
		/// data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public System.Collections.Generic.List<int> SelectedItems = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Reply with the three ints, a required Data object, a required PrizeItem int and a list of
	/// records.
	/// </summary>
	[global::MessageAttribute(1777)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_JuBaoFuDaiLottery_Ret
	{
		public GC_JuBaoFuDaiLottery_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		bool DataHasVal;
		public WELTATROJuBaoFuDaiLotteryData _Data;
		/// <summary>
		/// Marked required, but DataSpecified still returns false while Data is null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public WELTATROJuBaoFuDaiLotteryData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		public bool DataSpecified { get { return (this.Data != null) && DataHasVal; } }

		bool PrizeItemHasVal;
		/// <summary>
		/// Like the other int members, PrizeItem counts as specified once its setter has run, even
		/// when the value is 0.
		/// </summary>
		public int _PrizeItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int PrizeItem
		{
			get { return _PrizeItem; }
			set { _PrizeItem = value; PrizeItemHasVal = true;}
		}
		/// <summary>
		/// Depends only on the flag, not on the PrizeItem value.
		/// </summary>
		public bool PrizeItemSpecified { get { var x = PrizeItem; return PrizeItemHasVal; } }

		/// <summary>
		/// Field 6, repeated WELTATROJuBaoFuDaiLotteryRecord; it starts empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public System.Collections.Generic.List<WELTATROJuBaoFuDaiLotteryRecord> Records = new System.Collections.Generic.List<WELTATROJuBaoFuDaiLotteryRecord>();
	}

	/// <summary>
	/// Request carrying a single required AwardId at tag 1.
	/// </summary>
	[global::MessageAttribute(1778)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_BaiWanJiJieAward_Ask
	{
		public CG_BaiWanJiJieAward_Ask() {}

		bool AwardIdHasVal;
		public int _AwardId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AwardId
		{
			get { return _AwardId; }
			set { _AwardId = value; AwardIdHasVal = true;}
		}
		/// <summary>
		/// True only after the AwardId setter has run.
		/// </summary>
		public bool AwardIdSpecified { get { var x = AwardId; return AwardIdHasVal; } }
	}

	/// <summary>
	/// Message holding just one repeated int list, BaiWanJiJieItems, at tag 1.
	/// </summary>
	[global::MessageAttribute(1779)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_BaiWanJiJieItems
	{
		public GC_BaiWanJiJieItems() {}

		/// <summary>
		/// The list starts empty and is never null after construction unless replaced.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<int> BaiWanJiJieItems = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Same layout as CG_BaiWanJiJieAward_Ask under a separate MessageAttribute id, so the two are
	/// routed as different messages even though their bytes look alike.
	/// </summary>
	[global::MessageAttribute(1780)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_BaiWanJiJieAward2_Ask
	{
		public CG_BaiWanJiJieAward2_Ask() {}

		bool AwardIdHasVal;
		public int _AwardId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AwardId
		{
			get { return _AwardId; }
			set { _AwardId = value; AwardIdHasVal = true;}
		}
		public bool AwardIdSpecified { get { var x = AwardId; return AwardIdHasVal; } }
	}

	/// <summary>
	/// Same layout as GC_BaiWanJiJieItems, distinguished only by its id.
	/// </summary>
	[global::MessageAttribute(1781)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_BaiWanJiJieItems2
	{
		public GC_BaiWanJiJieItems2() {}

		[global::ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<int> BaiWanJiJieItems = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Request with Action at tag 1 and Param at tag 2 and no ActivityId, like CG_GoldenBadge_Ask.
	/// </summary>
	[global::MessageAttribute(1782)]	[global::ProtoBuf.ProtoContract()]
	public  class CG_VipHaoli_Ask
	{
		public CG_VipHaoli_Ask() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }


		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		/// <summary>
		/// Depends only on whether the Param setter has run.
		/// </summary>
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }
	}

	/// <summary>
	/// Reply with the same Action and Param tags plus a required Data object at tag 3.
	/// </summary>
	[global::MessageAttribute(1783)]	[global::ProtoBuf.ProtoContract()]
	public  class GC_VipHaoli_Ret
	{
		public GC_VipHaoli_Ret() {}

		bool ActionHasVal;
		public int _Action;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Action
		{
			get { return _Action; }
			set { _Action = value; ActionHasVal = true;}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

		bool ParamHasVal;
		public int _Param;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Param
		{
			get { return _Param; }
			set { _Param = value; ParamHasVal = true;}
		}
		public bool ParamSpecified { get { var x = Param; return ParamHasVal; } }

		bool DataHasVal;
		public WELTATROVipHaoliData _Data;
		/// <summary>
		/// Tag 3 here, because there is no ActivityId member to occupy tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public WELTATROVipHaoliData Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true;}
		}
		/// <summary>
		/// Needs both the flag and a non-null Data before the member is written.
		/// </summary>
		public bool DataSpecified { get { return (this.Data != null) && DataHasVal; } }

	}

}
