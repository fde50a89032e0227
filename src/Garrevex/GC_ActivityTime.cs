/*
 * Defines protobuf-net message contracts: each class pairs a MessageAttribute number with
 * ProtoContract, and its members carry ProtoMember tag numbers that fix the wire layout. Scalar
 * members share one pattern: a public backing field, a property whose setter also raises a private
 * flag, and a companion Specified property that reports that flag. This lets a message tell a
 * member that was assigned, including by deserialization through the setter, from one left at its
 * default. GC_GetFestivalShopItemInfo nests FestivalShopItemInfo and LuckyRollItem lists, and
 * GC_GetSameSceneUserInfo nests SameSceneUserInfo entries. Several classes have no members at all.
 */
using System;
using Garrevex;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{

	/// <summary>
	/// Seven scalar members, all marked IsRequired, which asks protobuf-net to write each value
	/// even when it equals the type default, such as an ActivityId of 0.
	/// </summary>
	[MessageAttribute(614)]				//614
	[ProtoContract]
	public class GC_ActivityTime
	{
		/// <summary>
		/// Starts false and becomes true only inside the TAId setter. Nothing in the class resets
		/// it, so once TAId is assigned, even to 0, it stays marked as set for the life of the
		/// object.
		/// </summary>
		private bool TAIdHasVal = false;
		/// <summary>
		/// Writing _TAId directly changes the value without raising TAIdHasVal, so TAIdSpecified
		/// would still report false. Assign through TAId whenever the flag matters.
		/// </summary>
		public int _TAId;
		/// <summary>
		/// Tag 1, not the member name or its position in the class, identifies this value on the
		/// wire. Changing it breaks compatibility with any peer built against the current layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TAId
		{
			get { return _TAId; }
			// Because the ProtoMember attribute sits on the property rather than the field,
			// protobuf-net assigns values through this setter when reading. That is how a
			// deserialized message ends up with the flag raised.
			set { _TAId = value ; TAIdHasVal = true;}
		}
		/// <summary>
		/// Answers only whether the setter has run; the value itself does not decide the result. An
		/// assigned TAId of 0 therefore counts as specified, while a fresh object reports false.
		/// </summary>
		public bool TAIdSpecified { get { var x = TAId; return TAIdHasVal; } }
		private bool ABIdHasVal = false;
		public int _ABId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ABId
		{
			get { return _ABId; }
			set { _ABId = value ; ABIdHasVal = true;}
		}
		public bool ABIdSpecified { get { var x = ABId; return ABIdHasVal; } }
		private bool StartTimeHasVal = false;
		/// <summary>
		/// Int64 values are written as varints. A value from 0 to 127 takes one byte after the tag,
		/// while any negative value takes ten.
		/// </summary>
		public Int64 _StartTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public Int64 StartTime
		{
			get { return _StartTime; }
			set { _StartTime = value ; StartTimeHasVal = true;}
		}
		public bool StartTimeSpecified { get { var x = StartTime; return StartTimeHasVal; } }
		private bool EndTimeHasVal = false;
		public Int64 _EndTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public Int64 EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value ; EndTimeHasVal = true;}
		}
		public bool EndTimeSpecified { get { var x = EndTime; return EndTimeHasVal; } }
		private bool WorldLevelHasVal = false;
		public int _WorldLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int WorldLevel
		{
			get { return _WorldLevel; }
			set { _WorldLevel = value ; WorldLevelHasVal = true;}
		}
		public bool WorldLevelSpecified { get { var x = WorldLevel; return WorldLevelHasVal; } }
		private bool RewardRateHasVal = false;
		public int _RewardRate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int RewardRate
		{
			get { return _RewardRate; }
			set { _RewardRate = value ; RewardRateHasVal = true;}
		}
		public bool RewardRateSpecified { get { var x = RewardRate; return RewardRateHasVal; } }
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value ; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { var x = ActivityId; return ActivityIdHasVal; } }
	}

	/// <summary>
	/// One entry of GC_GetSameSceneUserInfo.UserList, which also carries its own MessageAttribute
	/// number as a standalone contract.
	/// </summary>
	[MessageAttribute(615)]				//615
	[ProtoContract]
	public class SameSceneUserInfo
	{
		private bool GuidHasVal = false;
		/// <summary>
		/// Inside this class the name Guid resolves to this Int64 property, not System.Guid. Code
		/// added here that needs the framework type must qualify it.
		/// </summary>
		public Int64 _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public Int64 Guid
		{
			get { return _Guid; }
			set { _Guid = value ; GuidHasVal = true;}
		}
		public bool GuidSpecified { get { var x = Guid; return GuidHasVal; } }
		private bool NameHasVal = false;
		/// <summary>
		/// Stays null until assigned. protobuf-net writes strings as a length prefix followed by
		/// UTF-8 bytes.
		/// </summary>
		public string _Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value ; NameHasVal = true;}
		}
		/// <summary>
		/// Unlike the value-type members, this check also requires a non-null value. Assigning null
		/// still raises NameHasVal, yet NameSpecified returns false, so a null Name reads as
		/// absent.
		/// </summary>
		public bool NameSpecified { get { var x = Name; return x != null && NameHasVal; } }
		private bool RealmHasVal = false;
		public int _Realm;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Realm
		{
			get { return _Realm; }
			set { _Realm = value ; RealmHasVal = true;}
		}
		public bool RealmSpecified { get { var x = Realm; return RealmHasVal; } }
		private bool LevelHasVal = false;
		public int _Level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value ; LevelHasVal = true;}
		}
		public bool LevelSpecified { get { var x = Level; return LevelHasVal; } }
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value ; MenPaiHasVal = true;}
		}
		public bool MenPaiSpecified { get { var x = MenPai; return MenPaiHasVal; } }
		private bool OccupationHasVal = false;
		public int _Occupation;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Occupation
		{
			get { return _Occupation; }
			set { _Occupation = value ; OccupationHasVal = true;}
		}
		public bool OccupationSpecified { get { var x = Occupation; return OccupationHasVal; } }
		private bool SexHasVal = false;
		public int _Sex;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value ; SexHasVal = true;}
		}
		public bool SexSpecified { get { var x = Sex; return SexHasVal; } }
	}

	/// <summary>
	/// Tags 1 to 6 are required and only ConsumMoney at tag 7 is optional. A sender may leave
	/// ConsumMoney out, and the reader then sees ConsumMoney 0 with ConsumMoneySpecified false.
	/// </summary>
	[MessageAttribute(616)]				//616
	[ProtoContract]
	public class FestivalShopItemInfo
	{
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value ; ItemIdHasVal = true;}
		}
		public bool ItemIdSpecified { get { var x = ItemId; return ItemIdHasVal; } }
		private bool CanBuyNumHasVal = false;
		public int _CanBuyNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int CanBuyNum
		{
			get { return _CanBuyNum; }
			set { _CanBuyNum = value ; CanBuyNumHasVal = true;}
		}
		public bool CanBuyNumSpecified { get { var x = CanBuyNum; return CanBuyNumHasVal; } }
		private bool ConsumItemIdHasVal = false;
		public int _ConsumItemId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ConsumItemId
		{
			get { return _ConsumItemId; }
			set { _ConsumItemId = value ; ConsumItemIdHasVal = true;}
		}
		public bool ConsumItemIdSpecified { get { var x = ConsumItemId; return ConsumItemIdHasVal; } }
		private bool ConsumNumHasVal = false;
		public int _ConsumNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int ConsumNum
		{
			get { return _ConsumNum; }
			set { _ConsumNum = value ; ConsumNumHasVal = true;}
		}
		public bool ConsumNumSpecified { get { var x = ConsumNum; return ConsumNumHasVal; } }
		private bool ShopIdHasVal = false;
		public int _ShopId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int ShopId
		{
			get { return _ShopId; }
			set { _ShopId = value ; ShopIdHasVal = true;}
		}
		public bool ShopIdSpecified { get { var x = ShopId; return ShopIdHasVal; } }
		private bool ItemIndexHasVal = false;
		public int _ItemIndex;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int ItemIndex
		{
			get { return _ItemIndex; }
			set { _ItemIndex = value ; ItemIndexHasVal = true;}
		}
		public bool ItemIndexSpecified { get { var x = ItemIndex; return ItemIndexHasVal; } }
		private bool ConsumMoneyHasVal = false;
		public int _ConsumMoney;
		/// <summary>
		/// Optional member. When a message is read without tag 7, the setter never runs, so
		/// ConsumMoneySpecified is the only way to tell a missing amount from an assigned 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int ConsumMoney
		{
			get { return _ConsumMoney; }
			set { _ConsumMoney = value ; ConsumMoneyHasVal = true;}
		}
		public bool ConsumMoneySpecified { get { var x = ConsumMoney; return ConsumMoneyHasVal; } }
	}

	/// <summary>
	/// Declaration order differs from tag order: ItemList is 1, ShopType 2, LowRollList 3,
	/// HighRollList 4 and ActType 5. Only the tags matter on the wire, so members may be moved in
	/// source but their tags must stay as they are.
	/// </summary>
	[MessageAttribute(617)]				//617
	[ProtoContract]
	public class GC_GetFestivalShopItemInfo
	{
		/// <summary>
		/// Lists start empty rather than null, so readers can iterate without a null check. An
		/// empty list adds no bytes, and each element read from the wire is added to the existing
		/// list as its own FestivalShopItemInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<FestivalShopItemInfo> ItemList = new List<FestivalShopItemInfo>();
		
		/// <summary>
		/// LowRollList and HighRollList share the LuckyRollItem type; only tags 3 and 4 tell them
		/// apart in the stream.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<LuckyRollItem> LowRollList = new List<LuckyRollItem>();
		[global::ProtoBuf.ProtoMember(4)]
		public List<LuckyRollItem> HighRollList = new List<LuckyRollItem>();
		/// <summary>
		/// ShopType and ActType are the optional scalars of this message. Their flags stay false
		/// when tags 2 or 5 are absent, even though both values then read as 0.
		/// </summary>
		private bool ShopTypeHasVal = false;
		public int _ShopType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int ShopType
		{
			get { return _ShopType; }
			set { _ShopType = value ; ShopTypeHasVal = true;}
		}
		public bool ShopTypeSpecified { get { var x = ShopType; return ShopTypeHasVal; } }
		private bool ActTypeHasVal = false;
		public int _ActType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ActType
		{
			get { return _ActType; }
			set { _ActType = value ; ActTypeHasVal = true;}
		}
		public bool ActTypeSpecified { get { var x = ActType; return ActTypeHasVal; } }
	}

	/// <summary>
	/// Three required ints used as list elements by GC_GetFestivalShopItemInfo. It is declared
	/// after that class, which C# allows because type order within a namespace has no effect.
	/// </summary>
	[MessageAttribute(618)]				//618
	[ProtoContract]
	public class LuckyRollItem
	{
		private bool IndexIdHasVal = false;
		public int _IndexId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int IndexId
		{
			get { return _IndexId; }
			set { _IndexId = value ; IndexIdHasVal = true;}
		}
		public bool IndexIdSpecified { get { var x = IndexId; return IndexIdHasVal; } }
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value ; ItemIdHasVal = true;}
		}
		public bool ItemIdSpecified { get { var x = ItemId; return ItemIdHasVal; } }
		private bool RollIdHasVal = false;
		public int _RollId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int RollId
		{
			get { return _RollId; }
			set { _RollId = value ; RollIdHasVal = true;}
		}
		public bool RollIdSpecified { get { var x = RollId; return RollIdHasVal; } }
	}

	/// <summary>
	/// Has no members, so its serialized body is zero bytes. Only the type itself, with its
	/// MessageAttribute number, carries meaning.
	/// </summary>
	[MessageAttribute(619)]				//619
	[ProtoContract]
	public class CG_RequestSameSceneUserInfo
	{
	}

	/// <summary>
	/// With no users the body serializes to zero bytes, the same as the empty request above. Each
	/// user that is present becomes one length-prefixed SameSceneUserInfo entry under tag 1.
	/// </summary>
	[MessageAttribute(620)]				//620
	[ProtoContract]
	public class GC_GetSameSceneUserInfo
	{
		[global::ProtoBuf.ProtoMember(1)]
		public List<SameSceneUserInfo> UserList = new List<SameSceneUserInfo>();
		
	}

	/// <summary>
	/// Type is required and BindId optional at tag 2.
	/// </summary>
	[MessageAttribute(621)]				//621
	[ProtoContract]
	public class CG_UseFlyShoe_Ask
	{
		private bool TypeHasVal = false;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value ; TypeHasVal = true;}
		}
		public bool TypeSpecified { get { var x = Type; return TypeHasVal; } }
		private bool BindIdHasVal = false;
		public int _BindId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int BindId
		{
			get { return _BindId; }
			set { _BindId = value ; BindIdHasVal = true;}
		}
		public bool BindIdSpecified { get { var x = BindId; return BindIdHasVal; } }
	}

	/// <summary>
	/// Same two members and tags as CG_UseFlyShoe_Ask, so the two bodies share one byte layout
	/// while remaining distinct types.
	/// </summary>
	[MessageAttribute(622)]				//622
	[ProtoContract]
	public class GC_UseFlyShoe_Ret
	{
		private bool TypeHasVal = false;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value ; TypeHasVal = true;}
		}
		public bool TypeSpecified { get { var x = Type; return TypeHasVal; } }
		private bool BindIdHasVal = false;
		public int _BindId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int BindId
		{
			get { return _BindId; }
			set { _BindId = value ; BindIdHasVal = true;}
		}
		public bool BindIdSpecified { get { var x = BindId; return BindIdHasVal; } }
	}

    /// <summary>
    /// Has no members; an instance serializes to an empty body.
    /// </summary>
    [MessageAttribute(623)]				//623
    [ProtoContract]
    public class CG_UrgeTeamLeader
    {

    }

    /// <summary>
    /// A single required Int64 at tag 1. It is written even when it is 0 because it is marked
    /// IsRequired.
    /// </summary>
    [MessageAttribute(624)]				//624
    [ProtoContract]
    public class GC_MemberUrgeTeamLeader
    {
        private bool MemberGuidHasVal = false;
        public Int64 _MemberGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Int64 MemberGuid
        {
            get { return _MemberGuid; }
            set { _MemberGuid = value; MemberGuidHasVal = true; }
        }
        public bool MemberGuidSpecified { get { var x = MemberGuid; return MemberGuidHasVal; } }
    }

    /// <summary>
    /// Result is a bool written as a varint 0 or 1. Because it is required, false is sent
    /// explicitly rather than left out.
    /// </summary>
    [MessageAttribute(625)]				//625
    [ProtoContract]
    public class CG_ReturnGoToCopyScene
    {
        private bool ResultHasVal = false;
        public bool _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified { get { var x = this.Result; return ResultHasVal; } }
    }

    /// <summary>
    /// CopySceneId is required, while Accept and Multiple are optional, so a request may carry only
    /// the scene id. A reader that finds Accept absent gets false with AcceptSpecified false, and
    /// must use the flag to tell that from an explicit false.
    /// </summary>
    [MessageAttribute(626)]				//626
    [ProtoContract]
    public class CG_RequestGoToCopyScene
    {
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified { get { var x = CopySceneId; return CopySceneIdHasVal; } }
        private bool AcceptHasVal = false;
        public bool _Accept;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool Accept
        {
            get { return _Accept; }
            set { _Accept = value; AcceptHasVal = true; }
        }
        public bool AcceptSpecified { get { var x = Accept; return AcceptHasVal; } }
        private bool MultipleHasVal = false;
        public int _Multiple;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Multiple
        {
            get { return _Multiple; }
            set { _Multiple = value; MultipleHasVal = true; }
        }
        public bool MultipleSpecified { get { var x = Multiple; return MultipleHasVal; } }
    }

    /// <summary>
    /// Tags run from 1 to 11 but not in declaration order. AnswerNum (10) is declared between
    /// GainMoney (7) and IsSynAll (8), and GainScore (11) comes last.
    /// </summary>
    [MessageAttribute(627)]				//627
    [ProtoContract]
    public class GC_SynActivityQuestionData
    {

        /// <summary>
        /// A value read from the wire passes through the setter, so LastQuestionChangeTimeSpecified
        /// turns true on any message that contains tag 1.
        /// </summary>
        private bool LastQuestionChangeTimeHasVal = false;
        public Int64 _LastQuestionChangeTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Int64 LastQuestionChangeTime
        {
            get { return _LastQuestionChangeTime; }
            set { _LastQuestionChangeTime = value; LastQuestionChangeTimeHasVal = true; }
        }
        public bool LastQuestionChangeTimeSpecified { get { var x = LastQuestionChangeTime; return LastQuestionChangeTimeHasVal; } }
        private bool QuestionIdHasVal = false;
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; QuestionIdHasVal = true; }
        }
        public bool QuestionIdSpecified { get { var x = QuestionId; return QuestionIdHasVal; } }
        private bool QuestionNumHasVal = false;
        public int _QuestionNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int QuestionNum
        {
            get { return _QuestionNum; }
            set { _QuestionNum = value; QuestionNumHasVal = true; }
        }
        public bool QuestionNumSpecified { get { var x = QuestionNum; return QuestionNumHasVal; } }
        private bool QuestionStageHasVal = false;
        public int _QuestionStage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int QuestionStage
        {
            get { return _QuestionStage; }
            set { _QuestionStage = value; QuestionStageHasVal = true; }
        }
        public bool QuestionStageSpecified { get { var x = QuestionStage; return QuestionStageHasVal; } }
        private bool LastBackwordTimeHasVal = false;
        public Int64 _LastBackwordTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public Int64 LastBackwordTime
        {
            get { return _LastBackwordTime; }
            set { _LastBackwordTime = value; LastBackwordTimeHasVal = true; }
        }
        public bool LastBackwordTimeSpecified { get { var x = LastBackwordTime; return LastBackwordTimeHasVal; } }
        private bool GainExpHasVal = false;
        public Int64 _GainExp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public Int64 GainExp
        {
            get { return _GainExp; }
            set { _GainExp = value; GainExpHasVal = true; }
        }
        public bool GainExpSpecified { get { var x = GainExp; return GainExpHasVal; } }
        private bool GainMoneyHasVal = false;
        public Int64 _GainMoney;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public Int64 GainMoney
        {
            get { return _GainMoney; }
            set { _GainMoney = value; GainMoneyHasVal = true; }
        }
        public bool GainMoneySpecified { get { var x = GainMoney; return GainMoneyHasVal; } }
        /// <summary>
        /// Repeated ints are not marked packed, so protobuf-net writes each element as its own
        /// tag-10 varint. Deserializing into an object that already holds items appends to them
        /// rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public List<int> AnswerNum = new List<int>();
        /// <summary>
        /// A required bool, so false is written explicitly and IsSynAllSpecified is true after
        /// reading any message that contains tag 8.
        /// </summary>
        private bool IsSynAllHasVal = false;
        public bool _IsSynAll;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool IsSynAll
        {
            get { return _IsSynAll; }
            set { _IsSynAll = value; IsSynAllHasVal = true; }
        }
        public bool IsSynAllSpecified { get { var x = IsSynAll; return IsSynAllHasVal; } }
        private bool CorrectAnswerNumHasVal = false;
        public int _CorrectAnswerNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int CorrectAnswerNum
        {
            get { return _CorrectAnswerNum; }
            set { _CorrectAnswerNum = value; CorrectAnswerNumHasVal = true; }
        }
        public bool CorrectAnswerNumSpecified { get { var x = CorrectAnswerNum; return CorrectAnswerNumHasVal; } }

        private bool GainScoreHasVal = false;
        /// <summary>
        /// GainScore here is an int, while GC_ActivityQuestionEnd declares its GainScore as Int64.
        /// Code that copies one into the other needs a cast, and values outside int range do not
        /// fit this member.
        /// </summary>
        public int _GainScore;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int GainScore
        {
            get { return _GainScore; }
            set { _GainScore = value; GainScoreHasVal = true; }
        }
        public bool GainScoreSpecified { get { var x = GainScore; return GainScoreHasVal; } }
    }

    /// <summary>
    /// A single required int at tag 1.
    /// </summary>
    [MessageAttribute(628)]				//628
    [ProtoContract]
    public class GC_ShowQuestionUI
    {
        private bool UIIDHasVal = false;
        public int _UIID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int UIID
        {
            get { return _UIID; }
            set { _UIID = value; UIIDHasVal = true; }
        }
        public bool UIIDSpecified { get { var x = UIID; return UIIDHasVal; } }
    }

    /// <summary>
    /// Has no members; its serialized body is empty.
    /// </summary>
    [MessageAttribute(629)]				//629
    [ProtoContract]
    public class CG_SynQuestionData_Ask
    {

    }

    /// <summary>
    /// AnswerId and IsSuc are both required, so a false IsSuc is still written and read back as
    /// specified.
    /// </summary>
    [MessageAttribute(630)]				//630
    [ProtoContract]
    public class GC_AnswerQuestion_Ret
    {
        private bool AnswerIdHasVal = false;
        public int _AnswerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set { _AnswerId = value; AnswerIdHasVal = true; }
        }
        public bool AnswerIdSpecified { get { var x = AnswerId; return AnswerIdHasVal; } }
        private bool IsSucHasVal = false;
        public bool _IsSuc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsSuc
        {
            get { return _IsSuc; }
            set { _IsSuc = value; IsSucHasVal = true; }
        }
        public bool IsSucSpecified { get { var x = IsSuc; return IsSucHasVal; } }
    }

    /// <summary>
    /// Same AnswerId member at tag 1 as the first member of GC_AnswerQuestion_Ret.
    /// </summary>
    [MessageAttribute(631)]				//631
    [ProtoContract]
    public class CG_AnswerQuestion_Ask
    {
        private bool AnswerIdHasVal = false;
        public int _AnswerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set { _AnswerId = value; AnswerIdHasVal = true; }
        }
        public bool AnswerIdSpecified { get { var x = AnswerId; return AnswerIdHasVal; } }
    }

    /// <summary>
    /// All four members are required. GainExp, GainMoney and GainScore are Int64 varints, and
    /// RankPer is a float.
    /// </summary>
    [MessageAttribute(632)]				//632
    [ProtoContract]
    public class GC_ActivityQuestionEnd
    {
        private bool GainExpHasVal = false;
        public Int64 _GainExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Int64 GainExp
        {
            get { return _GainExp; }
            set { _GainExp = value; GainExpHasVal = true; }
        }
        public bool GainExpSpecified { get { var x = GainExp; return GainExpHasVal; } }
        private bool RankPerHasVal = false;
        /// <summary>
        /// A float is written as a fixed 32-bit value: four bytes after the tag, whatever its
        /// magnitude.
        /// </summary>
        public float _RankPer;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float RankPer
        {
            get { return _RankPer; }
            set { _RankPer = value; RankPerHasVal = true; }
        }
        public bool RankPerSpecified { get { var x = RankPer; return RankPerHasVal; } }
        private bool GainMoneyHasVal = false;
        public Int64 _GainMoney;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public Int64 GainMoney
        {
            get { return _GainMoney; }
            set { _GainMoney = value; GainMoneyHasVal = true; }
        }
        public bool GainMoneySpecified { get { var x = GainMoney; return GainMoneyHasVal; } }
        private bool GainScoreHasVal = false;
        public Int64 _GainScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public Int64 GainScore
        {
            get { return _GainScore; }
            set { _GainScore = value; GainScoreHasVal = true; }
        }
        public bool GainScoreSpecified { get { var x = GainScore; return GainScoreHasVal; } }
    }

    /// <summary>
    /// AnswerId is an int; AnswerUser is a string checked for null the same way as
    /// SameSceneUserInfo.Name.
    /// </summary>
    [MessageAttribute(633)]				//633
    [ProtoContract]
    public class GC_SynAnswerInfoToAlluser
    {
        private bool AnswerIdHasVal = false;
        public int _AnswerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set { _AnswerId = value; AnswerIdHasVal = true; }
        }
        public bool AnswerIdSpecified { get { var x = AnswerId; return AnswerIdHasVal; } }
        private bool AnswerUserHasVal = false;
        public string _AnswerUser;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string AnswerUser
        {
            get { return _AnswerUser; }
            set { _AnswerUser = value; AnswerUserHasVal = true; }
        }
        /// <summary>
        /// Returns false for a null AnswerUser even after assignment, so an explicit null reads as
        /// absent.
        /// </summary>
        public bool AnswerUserSpecified { get { var x = AnswerUser; return x != null && AnswerUserHasVal; } }
    }

    /// <summary>
    /// Only OptType is required. FingerCount, RewardType and IsWin may be left out, and each then
    /// reads as its default with its Specified flag false.
    /// </summary>
    [MessageAttribute(634)]				//634
    [ProtoContract]
    public class CG_MemoryChallenge_Ask
    {
        private bool OptTypeHasVal = false;
        public int _OptType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value; OptTypeHasVal = true; }
        }
        public bool OptTypeSpecified { get { var x = OptType; return OptTypeHasVal; } }
        private bool FingerCountHasVal = false;
        public int _FingerCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int FingerCount
        {
            get { return _FingerCount; }
            set { _FingerCount = value; FingerCountHasVal = true; }
        }
        public bool FingerCountSpecified { get { var x = FingerCount; return FingerCountHasVal; } }
        private bool RewardTypeHasVal = false;
        public int _RewardType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int RewardType
        {
            get { return _RewardType; }
            set { _RewardType = value; RewardTypeHasVal = true; }
        }
        public bool RewardTypeSpecified { get { var x = RewardType; return RewardTypeHasVal; } }
        private bool IsWinHasVal = false;
        public bool _IsWin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsWin
        {
            get { return _IsWin; }
            set { _IsWin = value; IsWinHasVal = true; }
        }
        public bool IsWinSpecified { get { var x = IsWin; return IsWinHasVal; } }
    }

    /// <summary>
    /// OptType is required, while Money and Exp are optional Int64 values. A reply without them
    /// leaves both at 0 with MoneySpecified and ExpSpecified false.
    /// </summary>
    [MessageAttribute(635)]				//635
    [ProtoContract]
    public class GC_MemoryChallenge_Ret
    {
        private bool OptTypeHasVal = false;
        public int _OptType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value; OptTypeHasVal = true; }
        }
        public bool OptTypeSpecified { get { var x = OptType; return OptTypeHasVal; } }
        private bool MoneyHasVal = false;
        public Int64 _Money;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public Int64 Money
        {
            get { return _Money; }
            set { _Money = value; MoneyHasVal = true; }
        }
        public bool MoneySpecified { get { var x = Money; return MoneyHasVal; } }
        private bool ExpHasVal = false;
        public Int64 _Exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public Int64 Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified { get { var x = Exp; return ExpHasVal; } }
    }

    /// <summary>
    /// Has no members; an instance serializes to an empty body.
    /// </summary>
    [MessageAttribute(636)]				//636
    [ProtoContract]
    public class CG_YingYanLevelStart_Ask
    {

    }

    /// <summary>
    /// Also has no members, so it cannot be told apart from its request by content, only by its
    /// type and MessageAttribute number.
    /// </summary>
    [MessageAttribute(637)]				//637
    [ProtoContract]
    public class GC_YingYanLevelStart_Ret
    {

    }

}
