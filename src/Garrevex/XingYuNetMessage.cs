/*
 * Declares protobuf-net message contracts for one range of game network messages. Each class is
 * tagged by MessageAttribute with its own ushort id, running from 1663 to 1689 with one id per
 * class. Every scalar or object member follows one pattern: a ProtoMember property whose setter
 * writes a public backing field and raises a private flag, plus a read-only Specified property
 * that reports that flag. For reference types, the Specified property also checks for null.
 * Repeated members are plain List fields that start out empty. The classes hold no logic and share
 * no state, so a sender only needs to set members through their properties before the instance is
 * serialized.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
	#region Message信息

	// 消息定义
	// 新增Dreamland玩法
	[global::MessageAttribute((ushort)1663)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_Dreamland_Ask
	{
		/// <summary>
		/// This is field 1 on the wire. The number in ProtoMember identifies the member, not the
		/// order of declaration, so renumbering it breaks compatibility with any peer that still
		/// uses the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			// Writing through the setter is what marks the member as present. After Type = 0 the
			// value equals the default, yet TypeSpecified becomes true, so an explicit zero can be
			// told apart from a member never touched. protobuf-net fills ProtoMember properties
			// through their setters when decoding, so fields read from the wire mark themselves
			// present as well.
			set { _Type = value; TypeHasVal = true; }
		}
		/// <summary>
		/// The backing field is public, so code that writes it directly skips the flag. For
		/// example, _Type = 5 on a new instance leaves TypeSpecified false. Assign through the
		/// property whenever presence matters.
		/// </summary>
		public int _Type;
		/// <summary>
		/// Starts false on every new instance, and nothing in the class clears it. Once the member
		/// is set, it stays marked even if it is later assigned its default value.
		/// </summary>
		private bool TypeHasVal = false;
		/// <summary>
		/// The name is the member name plus Specified, which is the pattern protobuf-net recognises
		/// as a member's presence test. It reports the flag, not whether the value is non-zero.
		/// </summary>
		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int TableId
		{
			get { return _TableId; }
			set { _TableId = value; TableIdHasVal = true; }
		}
		public int _TableId;
		private bool TableIdHasVal = false;
		public bool TableIdSpecified
		{
			get { return TableIdHasVal; }
		}

		/// <summary>
		/// TableId2 is field 3 and has its own flag, so setting TableId does not mark it. A request
		/// that fills only Type and TableId reports TableId2Specified as false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int TableId2
		{
			get { return _TableId2; }
			set { _TableId2 = value; TableId2HasVal = true; }
		}
		public int _TableId2;
		private bool TableId2HasVal = false;
		public bool TableId2Specified
		{
			get { return TableId2HasVal; }
		}
	}

	[global::MessageAttribute((ushort)1664)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DreamlandBase_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public int _Type;
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public WELTATRODreamlandBase Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true; }
		}
		public WELTATRODreamlandBase _Data;
		private bool DataHasVal = false;
		public bool DataSpecified
		{
			// For object members, the presence test also needs a non-null value. Assigning Data =
			// null through the setter raises the flag, but DataSpecified stays false because the
			// null check fails first.
			get { return Data != null && DataHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int Opt1
		{
			get { return _Opt1; }
			set { _Opt1 = value; Opt1HasVal = true; }
		}
		public int _Opt1;
		private bool Opt1HasVal = false;
		public bool Opt1Specified
		{
			get { return Opt1HasVal; }
		}

		/// <summary>
		/// Opt1 and Opt2 are independent ints, fields 3 and 4, each with its own flag. Neither is
		/// derived from Data or Type.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int Opt2
		{
			get { return _Opt2; }
			set { _Opt2 = value; Opt2HasVal = true; }
		}
		public int _Opt2;
		private bool Opt2HasVal = false;
		public bool Opt2Specified
		{
			get { return Opt2HasVal; }
		}
	}

	[global::MessageAttribute((ushort)1665)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DreamlandFetter_Ret
	{
		/// <summary>
		/// Has the same first two field numbers as GC_DreamlandBase_Ret, but field 2 holds a
		/// WELTATRODreamlandFetter and there are no Opt fields. Only the message id and the field 2
		/// type separate the two replies.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public int _Type;
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public WELTATRODreamlandFetter Data
		{
			get { return _Data; }
			set { _Data = value; DataHasVal = true; }
		}
		public WELTATRODreamlandFetter _Data;
		private bool DataHasVal = false;
		public bool DataSpecified
		{
			get { return Data != null && DataHasVal; }
		}

	}
	// 成长礼包
	[global::MessageAttribute((ushort)1666)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChengZhanLibao_Ret
	{
		/// <summary>
		/// Repeated field with no Specified property: its presence is just the list's contents, so
		/// an empty list sends nothing for field 1. Because the list is created here, a new or
		/// decoded instance never holds null unless code assigns null to this public field.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public global::System.Collections.Generic.List<int> rewardStatus = new global::System.Collections.Generic.List<int>();
	}
	// 战斗礼包
	[global::MessageAttribute((ushort)1667)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ZhanDouLibao_Ret
	{
		/// <summary>
		/// Same shape as GC_ChengZhanLibao_Ret, with field 1 as a list of ints. The two classes
		/// differ only in name and message id, so the id alone tells a receiver which one arrived.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public global::System.Collections.Generic.List<int> rewardStatus = new global::System.Collections.Generic.List<int>();
	}
	[global::MessageAttribute((ushort)1668)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ChengZhangLibao_Ask
	{
		/// <summary>
		/// IdData is marked IsRequired, but its flag still starts false. A caller must assign
		/// IdData through the property before sending for IdDataSpecified to be true.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int IdData
		{
			get { return _IdData; }
			set { _IdData = value; IdDataHasVal = true; }
		}
		public int _IdData;
		private bool IdDataHasVal = false;
		public bool IdDataSpecified
		{
			get { return IdDataHasVal; }
		}
	}
	// 成长礼包领取
	[global::MessageAttribute((ushort)1669)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChengZhangLibaoAdd_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool isTake
		{
			get { return _isTake; }
			// For a bool, the flag is the only way to tell an explicit false from an unset member,
			// because both leave _isTake false.
			set { _isTake = value; isTakeHasVal = true; }
		}
		public bool _isTake;
		private bool isTakeHasVal = false;
		public bool isTakeSpecified
		{
			get { return isTakeHasVal; }
		}
	}
	/// <summary>
	/// This class declares no members, so serializing it yields no body bytes. Only its
	/// MessageAttribute id tells it apart from the other empty request in this file,
	/// CG_XingYuData_Ask.
	/// </summary>
	[global::MessageAttribute((ushort)1670)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ChengZhangLibaoAdd_Ask
	{
	}
	// 无双礼包
	[global::MessageAttribute((ushort)1671)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_WuShuangLibao_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool isTakeAdd
		{
			get { return _isTakeAdd; }
			set { _isTakeAdd = value; isTakeAddHasVal = true; }
		}
		public bool _isTakeAdd;
		private bool isTakeAddHasVal = false;
		public bool isTakeAddSpecified
		{
			get { return isTakeAddHasVal; }
		}

		/// <summary>
		/// indexData is declared before rewardStatus yet uses field 3, while rewardStatus uses
		/// field 2. Members are matched by field number, so the written order here has no effect on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int indexData
		{
			get { return _indexData; }
			set { _indexData = value; indexDataHasVal = true; }
		}
		public int _indexData;
		private bool indexDataHasVal = false;
		public bool indexDataSpecified
		{
			get { return indexDataHasVal; }
		}
		/// <summary>
		/// This list has no presence flag, like the lists in the two reward-status replies above.
		/// An empty list and an unsent field look the same to a receiver.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public global::System.Collections.Generic.List<int> rewardStatus = new global::System.Collections.Generic.List<int>();
	}
	[global::MessageAttribute((ushort)1672)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ShenWangLibao_Ret
	{
		/// <summary>
		/// Uses the same field numbers and types as GC_WuShuangLibao_Ret, so the bytes of one
		/// decode cleanly as the other. Only the message id separates them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool isTakeAdd
		{
			get { return _isTakeAdd; }
			set { _isTakeAdd = value; isTakeAddHasVal = true; }
		}
		public bool _isTakeAdd;
		private bool isTakeAddHasVal = false;
		public bool isTakeAddSpecified
		{
			get { return isTakeAddHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int indexData
		{
			get { return _indexData; }
			set { _indexData = value; indexDataHasVal = true; }
		}
		public int _indexData;
		private bool indexDataHasVal = false;
		public bool indexDataSpecified
		{
			get { return indexDataHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public global::System.Collections.Generic.List<int> rewardStatus = new global::System.Collections.Generic.List<int>();
	}
	[global::MessageAttribute((ushort)1673)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ZhanLingLibao_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int IdData
		{
			get { return _IdData; }
			set { _IdData = value; IdDataHasVal = true; }
		}
		public int _IdData;
		private bool IdDataHasVal = false;
		public bool IdDataSpecified
		{
			get { return IdDataHasVal; }
		}

		/// <summary>
		/// In this request, isTakeAdd is field 2, while the two replies above put isTakeAdd in
		/// field 1. Field numbers are scoped to each class and need not agree across classes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool isTakeAdd
		{
			get { return _isTakeAdd; }
			set { _isTakeAdd = value; isTakeAddHasVal = true; }
		}
		public bool _isTakeAdd;
		private bool isTakeAddHasVal = false;
		public bool isTakeAddSpecified
		{
			get { return isTakeAddHasVal; }
		}
	}
	//星域玩法
	[global::MessageAttribute((ushort)1674)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuData_Ask
	{
	}

	[global::MessageAttribute((ushort)1675)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XingYuData_Ret
	{
		/// <summary>
		/// Fields 1 to 8 are required scalars, each with its own flag. A sender that fills only
		/// some of them leaves the rest with Specified false and their values at zero or null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int GroupID
		{
			get { return _GroupID; }
			set { _GroupID = value; GroupIDHasVal = true; }
		}
		public int _GroupID;
		private bool GroupIDHasVal = false;
		public bool GroupIDSpecified
		{
			get { return GroupIDHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int MenPiao
		{
			get { return _MenPiao; }
			set { _MenPiao = value; MenPiaoHasVal = true; }
		}
		public int _MenPiao;
		private bool MenPiaoHasVal = false;
		public bool MenPiaoSpecified
		{
			get { return MenPiaoHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int MenPiaoRate
		{
			get { return _MenPiaoRate; }
			set { _MenPiaoRate = value; MenPiaoRateHasVal = true; }
		}
		public int _MenPiaoRate;
		private bool MenPiaoRateHasVal = false;
		public bool MenPiaoRateSpecified
		{
			get { return MenPiaoRateHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int UserScore
		{
			get { return _UserScore; }
			set { _UserScore = value; UserScoreHasVal = true; }
		}
		public int _UserScore;
		private bool UserScoreHasVal = false;
		public bool UserScoreSpecified
		{
			get { return UserScoreHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public string JingSuProgress
		{
			get { return _JingSuProgress; }
			set { _JingSuProgress = value; JingSuProgressHasVal = true; }
		}
		public string _JingSuProgress;
		private bool JingSuProgressHasVal = false;
		public bool JingSuProgressSpecified
		{
			// A string counts as present only when it was set through the property and is not
			// null. JingSuProgress = null raises the flag, yet JingSuProgressSpecified stays
			// false.
			get { return JingSuProgress != null && JingSuProgressHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int JingSuRank
		{
			get { return _JingSuRank; }
			set { _JingSuRank = value; JingSuRankHasVal = true; }
		}
		public int _JingSuRank;
		private bool JingSuRankHasVal = false;
		public bool JingSuRankSpecified
		{
			get { return JingSuRankHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int AllMapProgress
		{
			get { return _AllMapProgress; }
			set { _AllMapProgress = value; AllMapProgressHasVal = true; }
		}
		public int _AllMapProgress;
		private bool AllMapProgressHasVal = false;
		public bool AllMapProgressSpecified
		{
			get { return AllMapProgressHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
		public int AllMapRank
		{
			get { return _AllMapRank; }
			set { _AllMapRank = value; AllMapRankHasVal = true; }
		}
		public int _AllMapRank;
		private bool AllMapRankHasVal = false;
		public bool AllMapRankSpecified
		{
			get { return AllMapRankHasVal; }
		}
		// 所有
		[global::ProtoBuf.ProtoMemberAttribute(9)]
		public global::System.Collections.Generic.List<WELTATROStarCraftStarUnit> StarData = new global::System.Collections.Generic.List<WELTATROStarCraftStarUnit>();

		/// <summary>
		/// Unlike the members around it, this one is IsRequired = false, so a reply may leave it
		/// out. Readers should test JiJieInfoSpecified, which is false both when the member was
		/// never set and when it is null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
		public WELTATROStarCraftJiJieInfo JiJieInfo
		{
			get { return _JiJieInfo; }
			set { _JiJieInfo = value; JiJieInfoHasVal = true; }
		}
		public WELTATROStarCraftJiJieInfo _JiJieInfo;
		private bool JiJieInfoHasVal = false;
		public bool JiJieInfoSpecified
		{
			get { return JiJieInfo != null && JiJieInfoHasVal; }
		}
		// 任务
		[global::ProtoBuf.ProtoMemberAttribute(11)]
		public global::System.Collections.Generic.List<WELTATROStarCraftMissionData> MissionList = new global::System.Collections.Generic.List<WELTATROStarCraftMissionData>();
		// 奖励
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
		public WELTATROStarCraftUserReward RewardInfo
		{
			get { return _RewardInfo; }
			set { _RewardInfo = value; RewardInfoHasVal = true; }
		}
		public WELTATROStarCraftUserReward _RewardInfo;
		private bool RewardInfoHasVal = false;
		public bool RewardInfoSpecified
		{
			// The lists in fields 9 and 11 need no such check, because they start as empty lists.
			// The three object members here, JiJieInfo, RewardInfo and none of the ints, each
			// combine a null test with their flag.
			get { return RewardInfo != null && RewardInfoHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1676)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuStarInfo_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int StarID
		{
			get { return _StarID; }
			set { _StarID = value; StarIDHasVal = true; }
		}
		public int _StarID;
		private bool StarIDHasVal = false;
		public bool StarIDSpecified
		{
			get { return StarIDHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1677)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XingYuStarInfo_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public WELTATROStarCraftStarUnit StarUnit
		{
			// Carries a single WELTATROStarCraftStarUnit as field 1, the same type that
			// GC_XingYuData_Ret sends as repeated items in its field 9.
			get { return _StarUnit; }
			set { _StarUnit = value; StarUnitHasVal = true; }
		}
		public WELTATROStarCraftStarUnit _StarUnit;
		private bool StarUnitHasVal = false;
		public bool StarUnitSpecified
		{
			get { return StarUnit != null && StarUnitHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1678)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuRank_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int XingYuRankType
		{
			// XingYuRankType is field 1 in both this request and GC_XingYuRank_Ret, each with its
			// own flag. The reply's value is set separately and is not copied from the request by
			// any code here.
			get { return _XingYuRankType; }
			set { _XingYuRankType = value; XingYuRankTypeHasVal = true; }
		}
		public int _XingYuRankType;
		private bool XingYuRankTypeHasVal = false;
		public bool XingYuRankTypeSpecified
		{
			get { return XingYuRankTypeHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1679)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XingYuRank_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int XingYuRankType
		{
			get { return _XingYuRankType; }
			set { _XingYuRankType = value; XingYuRankTypeHasVal = true; }
		}
		public int _XingYuRankType;
		private bool XingYuRankTypeHasVal = false;
		public bool XingYuRankTypeSpecified
		{
			get { return XingYuRankTypeHasVal; }
		}

		/// <summary>
		/// ServerRankData and UserRankData are independent lists. Nothing here requires them to be
		/// the same length, or requires both to be filled.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public global::System.Collections.Generic.List<WELTATROStarCraftServerRankUnit> ServerRankData = new global::System.Collections.Generic.List<WELTATROStarCraftServerRankUnit>();

		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public global::System.Collections.Generic.List<WELTATROStarCraftUserRankUnit> UserRankData = new global::System.Collections.Generic.List<WELTATROStarCraftUserRankUnit>();

		/// <summary>
		/// Optional, like MyUserRankData below. A reply can carry the ranking lists without either
		/// of these entries, and a reader detects that through their Specified properties.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public WELTATROStarCraftServerRankUnit MyServerRankData
		{
			get { return _MyServerRankData; }
			set { _MyServerRankData = value; MyServerRankDataHasVal = true; }
		}
		public WELTATROStarCraftServerRankUnit _MyServerRankData;
		private bool MyServerRankDataHasVal = false;
		public bool MyServerRankDataSpecified
		{
			get { return MyServerRankData != null && MyServerRankDataHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public WELTATROStarCraftUserRankUnit MyUserRankData
		{
			get { return _MyUserRankData; }
			set { _MyUserRankData = value; MyUserRankDataHasVal = true; }
		}
		public WELTATROStarCraftUserRankUnit _MyUserRankData;
		private bool MyUserRankDataHasVal = false;
		public bool MyUserRankDataSpecified
		{
			get { return MyUserRankData != null && MyUserRankDataHasVal; }
		}
	}
	// 每个星球机甲信息
	[global::MessageAttribute((ushort)1680)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuJiJie_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int StarID
		{
			get { return _StarID; }
			set { _StarID = value; StarIDHasVal = true; }
		}
		public int _StarID;
		private bool StarIDHasVal = false;
		public bool StarIDSpecified
		{
			get { return StarIDHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1681)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XingYuJiJie_Ret
	{
		/// <summary>
		/// This is the class's only member, and it is optional. A reply built without setting it
		/// carries nothing to read, and JiJieInfoSpecified is then false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROStarCraftJiJieInfo JiJieInfo
		{
			get { return _JiJieInfo; }
			set { _JiJieInfo = value; JiJieInfoHasVal = true; }
		}
		public WELTATROStarCraftJiJieInfo _JiJieInfo;
		private bool JiJieInfoHasVal = false;
		public bool JiJieInfoSpecified
		{
			get { return JiJieInfo != null && JiJieInfoHasVal; }
		}
	}
	// 星域奖励
	[global::MessageAttribute((ushort)1682)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuReward_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RewardType
		{
			get { return _RewardType; }
			set { _RewardType = value; RewardTypeHasVal = true; }
		}
		public int _RewardType;
		private bool RewardTypeHasVal = false;
		public bool RewardTypeSpecified
		{
			get { return RewardTypeHasVal; }
		}

		/// <summary>
		/// Id is required here but IsRequired = false in GC_XingYuReward_Ret. A request should set
		/// both members, while a reply may drop Id.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public int _Id;
		private bool IdHasVal = false;
		public bool IdSpecified
		{
			get { return IdHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1683)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XingYuReward_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RewardType
		{
			get { return _RewardType; }
			set { _RewardType = value; RewardTypeHasVal = true; }
		}
		public int _RewardType;
		private bool RewardTypeHasVal = false;
		public bool RewardTypeSpecified
		{
			get { return RewardTypeHasVal; }
		}

		/// <summary>
		/// An unsent Id reads as 0. Only IdSpecified shows whether that 0 was actually sent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public int _Id;
		private bool IdHasVal = false;
		public bool IdSpecified
		{
			get { return IdHasVal; }
		}

		/// <summary>
		/// Nothing in the class keeps ItemNums the same length as Items, or CopyItemNums the same
		/// length as CopyItems. Any pairing by index is left to the code that fills and reads the
		/// lists.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public global::System.Collections.Generic.List<int> Items = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public global::System.Collections.Generic.List<int> ItemNums = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<int> CopyItems = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public global::System.Collections.Generic.List<int> CopyItemNums = new global::System.Collections.Generic.List<int>();
	}
	// 刷新玩家星域数据
	[global::MessageAttribute((ushort)1684)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpdateXingYuData_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long SeasonStartDate
		{
			// This is the only 64-bit member in the file. Storing it in an int needs an explicit
			// narrowing cast.
			get { return _SeasonStartDate; }
			set { _SeasonStartDate = value; SeasonStartDateHasVal = true; }
		}
		public long _SeasonStartDate;
		private bool SeasonStartDateHasVal = false;
		public bool SeasonStartDateSpecified
		{
			get { return SeasonStartDateHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int MenPiao
		{
			get { return _MenPiao; }
			set { _MenPiao = value; MenPiaoHasVal = true; }
		}
		public int _MenPiao;
		private bool MenPiaoHasVal = false;
		public bool MenPiaoSpecified
		{
			get { return MenPiaoHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int MenPiaoRate
		{
			get { return _MenPiaoRate; }
			set { _MenPiaoRate = value; MenPiaoRateHasVal = true; }
		}
		public int _MenPiaoRate;
		private bool MenPiaoRateHasVal = false;
		public bool MenPiaoRateSpecified
		{
			get { return MenPiaoRateHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int UserScore
		{
			get { return _UserScore; }
			set { _UserScore = value; UserScoreHasVal = true; }
		}
		public int _UserScore;
		private bool UserScoreHasVal = false;
		public bool UserScoreSpecified
		{
			get { return UserScoreHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int LeftScore
		{
			// LeftScore is a separate int from UserScore, with its own flag. Neither is computed
			// from the other in this class.
			get { return _LeftScore; }
			set { _LeftScore = value; LeftScoreHasVal = true; }
		}
		public int _LeftScore;
		private bool LeftScoreHasVal = false;
		public bool LeftScoreSpecified
		{
			get { return LeftScoreHasVal; }
		}
		// 任务
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public global::System.Collections.Generic.List<WELTATROStarCraftMissionData> MissionList = new global::System.Collections.Generic.List<WELTATROStarCraftMissionData>();
		// 奖励
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public WELTATROStarCraftUserReward RewardInfo
		{
			// RewardInfo is field 6 although it is declared after MissionList, which is field 7.
			// Matching is by number, so swapping the two declarations changes nothing on the wire.
			get { return _RewardInfo; }
			set { _RewardInfo = value; RewardInfoHasVal = true; }
		}
		public WELTATROStarCraftUserReward _RewardInfo;
		private bool RewardInfoHasVal = false;
		public bool RewardInfoSpecified
		{
			get { return RewardInfo != null && RewardInfoHasVal; }
		}
	}
	// 请求进入副本
	[global::MessageAttribute((ushort)1685)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XingYuEnterCopy_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int StarID
		{
			get { return _StarID; }
			set { _StarID = value; StarIDHasVal = true; }
		}
		public int _StarID;
		private bool StarIDHasVal = false;
		public bool StarIDSpecified
		{
			get { return StarIDHasVal; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int SceneId
		{
			// IsRequired = false. When a sender leaves SceneId unset, the receiver sees SceneId as
			// 0, and only SceneIdSpecified separates that from an explicit 0.
			get { return _SceneId; }
			set { _SceneId = value; SceneIdHasVal = true; }
		}
		public int _SceneId;
		private bool SceneIdHasVal = false;
		public bool SceneIdSpecified
		{
			get { return SceneIdHasVal; }
		}
	}
	// S2S 刷新星域数据
	[global::MessageAttribute((ushort)1686)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SS_RefreshXingYuData
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public WELTATROStarCraftServerRankUnit ServerData
		{
			get { return _ServerData; }
			set { _ServerData = value; ServerDataHasVal = true; }
		}
		public WELTATROStarCraftServerRankUnit _ServerData;
		private bool ServerDataHasVal = false;
		public bool ServerDataSpecified
		{
			get { return ServerData != null && ServerDataHasVal; }
		}

		/// <summary>
		/// ServerData is required and UserData optional, so a refresh can carry server-side data
		/// alone. Object members pass their Specified test only when they are non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROStarCraftUserRankUnit UserData
		{
			get { return _UserData; }
			set { _UserData = value; UserDataHasVal = true; }
		}
		public WELTATROStarCraftUserRankUnit _UserData;
		private bool UserDataHasVal = false;
		public bool UserDataSpecified
		{
			get { return UserData != null && UserDataHasVal; }
		}
	}
	// 战令礼包购买
	[global::MessageAttribute((ushort)1687)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ZhanLingLibaoBuyTest_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int IdData
		{
			get { return _IdData; }
			set { _IdData = value; IdDataHasVal = true; }
		}
		public int _IdData;
		private bool IdDataHasVal = false;
		public bool IdDataSpecified
		{
			get { return IdDataHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1688)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ChengZhangLibaoBuyTest_Ask
	{
		/// <summary>
		/// Has the same single IdData field as CG_ZhanLingLibaoBuyTest_Ask and
		/// CG_ChengZhangLibao_Ask. Only the message id distinguishes the three requests.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int IdData
		{
			get { return _IdData; }
			set { _IdData = value; IdDataHasVal = true; }
		}
		public int _IdData;
		private bool IdDataHasVal = false;
		public bool IdDataSpecified
		{
			get { return IdDataHasVal; }
		}
	}

	[global::MessageAttribute((ushort)1689)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SyncAllGroupPointObjPos
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int GroupPointId
		{
			get { return _GroupPointId; }
			set { _GroupPointId = value; GroupPointIdHasVal = true; }
		}
		public int _GroupPointId;
		private bool GroupPointIdHasVal = false;
		public bool GroupPointIdSpecified
		{
			get { return GroupPointIdHasVal; }
		}

		/// <summary>
		/// ObjIdList, ObjXPosList and ObjZPosList are separate repeated fields. The class does not
		/// keep them equal in length or tie them to Count, so a reader that indexes one list by
		/// another's position should compare their lengths first.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public global::System.Collections.Generic.List<int> ObjIdList = new global::System.Collections.Generic.List<int>();

		/// <summary>
		/// Positions arrive as one float list per axis, X here and Z below. There is no list for a
		/// third axis.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public global::System.Collections.Generic.List<float> ObjXPosList = new global::System.Collections.Generic.List<float>();

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<float> ObjZPosList = new global::System.Collections.Generic.List<float>();

		/// <summary>
		/// Count is field 2 although it is declared last. It is an int the sender sets on its own,
		/// not derived from the lists: three ids with Count left unset still give CountSpecified
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal = true; }
		}
		public int _Count;
		private bool CountHasVal = false;
		public bool CountSpecified
		{
			get { return CountHasVal; }
		}
	}
	#endregion
}
