/*
 * Declares protobuf-net wire contracts for request and reply messages, each class tagged with a
 * ushort message id from 949 through 968 through MessageAttribute and holding data only. Scalar
 * members follow one pattern: a public backing field, a private HasVal flag, a property whose
 * setter stores the value and raises the flag, and a read-only XSpecified property reporting that
 * flag, which protobuf-net consults to decide whether the member is written. Repeated members are
 * List fields created empty. A message is filled by assigning properties and then serialized;
 * flags stay false until a setter runs.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
	// 单次兑换
	[global::MessageAttribute((ushort)949)]
	[ProtoContract]
	public class GC_DrawOppoReward_Ret
	{
		/// <summary>
		/// Raised only by the RewardType setter, so an explicitly assigned 0 can be told apart from
		/// the int default of a new instance; writing _RewardType directly stores the value but
		/// leaves this flag false.
		/// </summary>
		private bool RewardTypeHasVal;
		public int _RewardType;
		private bool ResultHasVal;
		public int _Result;
		/// <summary>
		/// The ProtoMember number is what goes on the wire, so it has to match what the other side
		/// decodes; the property name can change freely, the number cannot.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int RewardType
		{
			get
			{
				return _RewardType;
			}
			set
			{
				_RewardType = value;
				// Raising the flag on every set, even to 0, is what makes RewardTypeSpecified true
				// for a deliberately zero reward type.
				RewardTypeHasVal = true;
			}
		}

		public bool RewardTypeSpecified
		{
			get
			{
				// Reads the property and discards the value, so the result depends on
				// RewardTypeHasVal alone; a fresh instance reports false here while RewardType
				// still reads 0.
				_ = RewardType;
				return RewardTypeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set
			{
				_Result = value;
				// Same rule as RewardType: after Result = 0 the flag is true, so ResultSpecified
				// reports true even though the value equals the default.
				ResultHasVal = true;
			}
		}

		public bool ResultSpecified
		{
			get
			{
				_ = Result;
				return ResultHasVal;
			}
		}
	}

	// OPP积分打印
	[global::MessageAttribute((ushort)950)]
	[ProtoContract]
	public class CG_OppoPrintPoint_Ask
	{
		/// <summary>
		/// Only the Type setter raises this flag; a caller that fills _Type directly gets
		/// TypeSpecified false.
		/// </summary>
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
				// The discarded read has no effect on the outcome, which comes from TypeHasVal.
				_ = Type;
				return TypeHasVal;
			}
		}
	}

	//世界杯相关
	// 清求显示世界杯信息
	[global::MessageAttribute((ushort)951)]
	[ProtoContract]
	public class CG_RequestWorldCupData
	{
		private bool TypeHasVal;		// 财富、或者点数
		/// <summary>
		/// Public so code can read or write the raw value, but only the Type property keeps
		/// TypeHasVal in step.
		/// </summary>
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
				// Setting Type twice leaves the flag true and keeps only the second value.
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
	}

	// 返回本次世界杯数据
	[global::MessageAttribute((ushort)952)]
	[ProtoContract]
	public class GC_WorldCupData_Ret
	{
		/// <summary>
		/// Each of the fifteen scalar properties below pairs with its own flag, so a sender that
		/// assigns only some of them leaves the others unspecified; a full record needs every
		/// setter called.
		/// </summary>
		private bool MatchIdHasVal;
		public int _MatchId;
		private bool Team1IdHasVal;
		public int _Team1Id;
		private bool Team2IdHasVal;
		public int _Team2Id;
		private bool BetTeam1RateHasVal;
		/// <summary>
		/// The three rates are float, so a value such as 1.1 is held as the nearest
		/// single-precision number, not the exact decimal.
		/// </summary>
		public float _BetTeam1Rate;
		private bool BetTeam2RateHasVal;
		public float _BetTeam2Rate;
		private bool BetDrawRateHasVal;
		public float _BetDrawRate;
		private bool BetTeam1PlayerCountHasVal;
		public int _BetTeam1PlayerCount;
		private bool BetTeam2PlayerCountHasVal;
		public int _BetTeam2PlayerCount;
		private bool BetDrawPlayerCountHasVal;
		public int _BetDrawPlayerCount;
		private bool BetTeam1WorldCupPointHasVal;
		public int _BetTeam1WorldCupPoint;
		private bool BetTeam2WorldCupPointHasVal;
		public int _BetTeam2WorldCupPoint;
		private bool BetDrawWorldCupPointHasVal;
		public int _BetDrawWorldCupPoint;
		private bool MatchBeginTimeHasVal;
		/// <summary>
		/// MatchBeginTime is a long; its unit is not fixed by anything in this class.
		/// </summary>
		public long _MatchBeginTime;
		private bool MaxBetPointHasVal;
		public int _MaxBetPoint;
		private bool IsCanDrawHasVal;
		/// <summary>
		/// For a bool the flag matters most: IsCanDraw = false sets IsCanDrawHasVal, while a
		/// never-assigned IsCanDraw also reads false but reports unspecified.
		/// </summary>
		public bool _IsCanDraw;
		private bool LastMatchInfoHasVal;
		/// <summary>
		/// Nested message, field 16, the only member of this class that is a reference and can be
		/// null, and the only one marked not required.
		/// </summary>
		public GCLastMatchData _LastMatchInfo;
		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}

			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Team1Id
		{
			get
			{
				return _Team1Id;
			}

			set
			{
				_Team1Id = value;
				Team1IdHasVal = true;
			}
		}

		public bool Team1IdSpecified
		{
			get
			{
				_ = Team1Id;
				return Team1IdHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int Team2Id
		{
			get
			{
				return _Team2Id;
			}

			set
			{
				_Team2Id = value;
				Team2IdHasVal = true;
			}
		}
		public bool Team2IdSpecified
		{
			get
			{
				_ = Team2Id;
				return Team2IdHasVal;
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public float BetTeam1Rate
		{
			get
			{
				return _BetTeam1Rate;
			}

			set
			{
				_BetTeam1Rate = value;
				// Assigning 0f still raises the flag, so a zero rate is reported as specified.
				BetTeam1RateHasVal = true;
			}
		}
		public bool BetTeam1RateSpecified
		{
			get
			{
				_ = BetTeam1Rate;
				return BetTeam1RateHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public float BetTeam2Rate
		{
			get
			{
				return _BetTeam2Rate;
			}

			set
			{
				_BetTeam2Rate = value;
				BetTeam2RateHasVal = true;
			}
		}
		public bool BetTeam2RateSpecified
		{
			get
			{
				_ = BetTeam2Rate;
				return BetTeam2RateHasVal;
			}
		}

		[ProtoMember(6, IsRequired = true)]
		public float BetDrawRate
		{
			get
			{
				return _BetDrawRate;
			}

			set
			{
				_BetDrawRate = value;
				BetDrawRateHasVal = true;
			}
		}
		public bool BetDrawRateSpecified
		{
			get
			{
				_ = BetDrawRate;
				return BetDrawRateHasVal;
			}
		}

		// 投注人数，总共为选择的玩家人数
		[ProtoMember(7, IsRequired = true)]
		 public int BetTeam1PlayerCount
		{
			get
			{
				return _BetTeam1PlayerCount;
			}

			set
			{
				_BetTeam1PlayerCount = value;
				// Each of the three player counts has its own flag; setting BetTeam1PlayerCount
				// does not mark the team 2 or draw counts.
				BetTeam1PlayerCountHasVal = true;
			}
		}
		public bool BetTeam1PlayerCountSpecified
		{
			get
			{
				_ = BetTeam1PlayerCount;
				return BetTeam1PlayerCountHasVal;
			}
		}

		[ProtoMember(8, IsRequired = true)]
		 public int BetTeam2PlayerCount
		{
			get
			{
				return _BetTeam2PlayerCount;
			}

			set
			{
				_BetTeam2PlayerCount = value;
				BetTeam2PlayerCountHasVal = true;
			}
		}
		public bool BetTeam2PlayerCountSpecified
		{
			get
			{
				_ = BetTeam2PlayerCount;
				return BetTeam2PlayerCountHasVal;
			}
		}

		[ProtoMember(9, IsRequired = true)]
		public int BetDrawPlayerCount
		{
			get
			{
				return _BetDrawPlayerCount;
			}

			set
			{
				_BetDrawPlayerCount = value;
				BetDrawPlayerCountHasVal = true;
			}
		}
		public bool BetDrawPlayerCountSpecified
		{
			get
			{
				_ = BetDrawPlayerCount;
				return BetDrawPlayerCountHasVal;
			}
		}

		// 押注世界杯点数
		[ProtoMember(10, IsRequired = true)]
		public int BetTeam1WorldCupPoint
		{
			get
			{
				return _BetTeam1WorldCupPoint;
			}

			set
			{
				_BetTeam1WorldCupPoint = value;
				// Field numbers 10 to 12 follow the same team 1, team 2, draw order as the rates
				// (4 to 6) and player counts (7 to 9).
				BetTeam1WorldCupPointHasVal = true;
			}
		}
		public bool BetTeam1WorldCupPointSpecified
		{
			get
			{
				_ = BetTeam1WorldCupPoint;
				return BetTeam1WorldCupPointHasVal;
			}
		}

		[ProtoMember(11, IsRequired = true)]
		 public int BetTeam2WorldCupPoint
		{
			get
			{
				return _BetTeam2WorldCupPoint;
			}

			set
			{
				_BetTeam2WorldCupPoint = value;
				BetTeam2WorldCupPointHasVal = true;
			}
		}
		public bool BetTeam2WorldCupPointSpecified
		{
			get
			{
				_ = BetTeam2WorldCupPoint;
				return BetTeam2WorldCupPointHasVal;
			}
		}

		[ProtoMember(12, IsRequired = true)]
		public int BetDrawWorldCupPoint
		{
			get
			{
				return _BetDrawWorldCupPoint;
			}

			set
			{
				_BetDrawWorldCupPoint = value;
				BetDrawWorldCupPointHasVal = true;
			}
		}
		public bool BetDrawWorldCupPointSpecified
		{
			get
			{
				_ = BetDrawWorldCupPoint;
				return BetDrawWorldCupPointHasVal;
			}
		}

		[ProtoMember(13, IsRequired = true)]
		public long MatchBeginTime
		{
			get
			{
				return _MatchBeginTime;
			}

			set
			{
				_MatchBeginTime = value;
				// The setter keeps any long, including negative values; no range is enforced here.
				MatchBeginTimeHasVal = true;
			}
		}
		public bool MatchBeginTimeSpecified
		{
			get
			{
				_ = MatchBeginTime;
				return MatchBeginTimeHasVal;
			}
		}

		// 最大下注数量
		[ProtoMember(14, IsRequired = true)]
		 public int MaxBetPoint
		{
			get
			{
				return _MaxBetPoint;
			}

			set
			{
				_MaxBetPoint = value;
				// No check ties MaxBetPoint to the bet point totals; the class only carries the
				// number.
				MaxBetPointHasVal = true;
			}

		}
		public bool MaxBetPointSpecified
		{
			get
			{
				_ = MaxBetPoint;
				return MaxBetPointHasVal;
			}
		}

		// 是否能够领奖
		[ProtoMember(15, IsRequired = true)]
		 public bool IsCanDraw
		{
			get
			{
				return _IsCanDraw;
			}

			set
			{
				_IsCanDraw = value;
				IsCanDrawHasVal = true;
			}

		}
		public bool IsCanDrawSpecified
		{
			get
			{
				_ = IsCanDraw;
				return IsCanDrawHasVal;
			}
		}

		[ProtoMember(16, IsRequired = false)]
		 public GCLastMatchData LastMatchInfo
		{
			get
			{
				return _LastMatchInfo;
			}

			set
			{
				_LastMatchInfo = value;
				// The flag is raised even when value is null, which is why LastMatchInfoSpecified
				// also tests the reference.
				LastMatchInfoHasVal = true;
			}
		}
		public bool LastMatchInfoSpecified
		{
			get
			{
				// Unlike the scalar checks this also needs a non-null object: assigning null
				// through the setter raises the flag yet reports false here, so a null last-match
				// record is left out of the encoding instead of written.
				return LastMatchInfo != null && LastMatchInfoHasVal;
			}
		}
	}


	// 返回上一次比赛信息
	[global::MessageAttribute((ushort)953)]
	[ProtoContract]
	public class GCLastMatchData
	{
		/// <summary>
		/// Carries its own message id 953 and is also nested as field 16 of GC_WorldCupData_Ret;
		/// all five scalars are required ints with their own flags.
		/// </summary>
		private bool Team1IdHasVal;
		public int _Team1Id;
		private bool Team2IdHasVal;
		public int _Team2Id;
		private bool Team1GoalHasVal;
		public int _Team1Goal;
		private bool Team2GoalHasVal;
		public int _Team2Goal;
		private bool PointHasVal;
		public int _Point;
		[ProtoMember(1, IsRequired = true)]
		public int Team1Id
		{
			get
			{
				return _Team1Id;
			}

			set
			{
				_Team1Id = value;
				// Team1Id and Team2Id here are independent of the ids in GC_WorldCupData_Ret;
				// nothing links the two objects.
				Team1IdHasVal = true;
			}
		}

		public bool Team1IdSpecified
		{
			get
			{
				_ = Team1Id;
				return Team1IdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Team2Id
		{
			get
			{
				return _Team2Id;
			}

			set
			{
				_Team2Id = value;
				Team2IdHasVal = true;
			}
		}
		public bool Team2IdSpecified
		{
			get
			{
				_ = Team2Id;
				return Team2IdHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int Team1Goal
		{
			get
			{
				return _Team1Goal;
			}
			set
			{
				_Team1Goal = value;
				// Goals are plain ints; a 0 goal count is still marked specified once set.
				Team1GoalHasVal = true;
			}
		}
		public bool Team1GoalSpecified
		{
			get
			{
				_ = Team1Goal;
				return Team1GoalHasVal;
			}
		}


		[ProtoMember(4, IsRequired = true)]
		public int Team2Goal
		{
			get
			{
				return _Team2Goal;
			}
			set
			{
				_Team2Goal = value;
				Team2GoalHasVal = true;
			}
		}
		public bool Team2GoalSpecified
		{
			get
			{
				_ = Team2Goal;
				return Team2GoalHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		 public int Point
		{
			get
			{
				return _Point;
			}

			set
			{
				_Point = value;
				// Point is set separately from the goals; no value here is computed from the
				// others.
				PointHasVal = true;
			}
		}
		public bool PointSpecified
		{
			get
			{
				_ = Point;
				return PointHasVal;
			}
		}
	}

	// 获取世界商店的显示内容
	[global::MessageAttribute((ushort)954)]
	[ProtoContract]
	public class GC_WorldCupShopData_Ret
	{
		/// <summary>
		/// Created empty so callers can Add without a null check; an empty list adds nothing to the
		/// encoded message.
		/// </summary>
		[ProtoMember(1)]
		public List<GCWorldCupShopData> WorldCupShopData = new List<GCWorldCupShopData>();

		/// <summary>
		/// Uses GCWorldCupRankReward as its element type, so each entry is a pair of int lists
		/// rather than a shop row.
		/// </summary>
		[ProtoMember(2)]
		public List<GCWorldCupRankReward> WorldCupItemUseList = new List<GCWorldCupRankReward>();
	}

	/// <summary>
	/// One row of the shop list in GC_WorldCupShopData_Ret; all six fields are required ints with
	/// flags.
	/// </summary>
	[global::MessageAttribute((ushort)955)]
	[ProtoContract]
	public class GCWorldCupShopData
	{
		private bool IdHasVal;
		public int _Id; // 世界杯商店里面的唯一id
		private bool TypeHasVal;
		public int _Type;			// 物品类型
		private bool ItemIdHasVal;	// 道具表id
		public int _ItemId;
		private bool MoneyCostHasVal; // 花费（世界杯点数）
		public int _MoneyCost;
		private bool BuyCountHasVal;	// 购买的数量
		public int _BuyCount;
		private bool LimitHasVal;		// 限制购买总数，为-1是无限制
		public int _Limit;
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
				// Id, Type and ItemId are set independently; the class does not check that they
				// agree.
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

		[ProtoMember(2, IsRequired = true)]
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

		[ProtoMember(3, IsRequired = true)]
		public int ItemId
		{
			get
			{
				return _ItemId;
			}

			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		{
			get
			{
				_ = ItemId;
				return ItemIdHasVal;
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public int MoneyCost
		{
			get
			{
				return _MoneyCost;
			}

			set
			{
				_MoneyCost = value;
				MoneyCostHasVal = true;
			}
		}
		public bool MoneyCostSpecified
		{
			get
			{
				_ = MoneyCost;
				return MoneyCostHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public int BuyCount
		{
			get
			{
				return _BuyCount;
			}

			set
			{
				_BuyCount = value;
				// BuyCount and Limit are separate fields; nothing here compares them or stops
				// BuyCount passing Limit.
				BuyCountHasVal = true;
			}
		}
		public bool BuyCountSpecified
		{
			get
			{
				_ = BuyCount;
				return BuyCountHasVal;
			}
		}

		[ProtoMember(6, IsRequired = true)]
		public int Limit
		{
			get
			{
				return _Limit;
			}

			set
			{
				_Limit = value;
				// Setting Limit to -1 raises the flag like any other value.
				LimitHasVal = true;
			}
		}
		public bool LimitSpecified
		{
			get
			{
				_ = Limit;
				return LimitHasVal;
			}
		}
	}

	// 排名界面所有需要的数据
	[global::MessageAttribute((ushort)956)]
	[ProtoContract]
	public class GC_WorldCupRank_Ret
	{
		/// <summary>
		/// Declared before the flagged scalars yet numbered 1 and 2; the ProtoMember numbers, not
		/// the order of declarations, decide the wire layout.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROWorldCupRankUnit> RankList = new List<WELTATROWorldCupRankUnit>();

		[ProtoMember(2)]
		public List<GCWorldCupRankReward> RankRewardList = new List<GCWorldCupRankReward>();

		private bool WorldCupPointHasVal;
		public int _WorldCupPoint;
		private bool RankHasVal;
		public int _Rank;
		/// <summary>
		/// WorldCupPoint is required while Rank is optional, so a reply can carry points with no
		/// rank.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int WorldCupPoint
		{
			get
			{
				return _WorldCupPoint;
			}

			set
			{
				_WorldCupPoint = value;
				WorldCupPointHasVal = true;
			}
		}

		public bool WorldCupPointSpecified
		{
			get
			{
				_ = WorldCupPoint;
				return WorldCupPointHasVal;
			}
		}

		/// <summary>
		/// Marked not required; when unset Rank still reads 0, so check RankSpecified to tell a
		/// missing rank from a zero value.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int Rank
		{
			get
			{
				return _Rank;
			}
			set
			{
				_Rank = value;
				RankHasVal = true;
			}
		}
		public bool RankSpecified
		{
			get
			{
				_ = Rank;
				return RankHasVal;
			}
		}
	}

	/// <summary>
	/// Two parallel int lists; nothing here keeps their lengths equal, so code pairing
	/// RewardItemList[i] with RewardItemCount[i] has to check both counts itself.
	/// </summary>
	[global::MessageAttribute((ushort)957)]
	[ProtoContract]
	public class GCWorldCupRankReward
	{
		[ProtoMember(1)]
		public List<int> RewardItemList = new List<int>();

		[ProtoMember(2)]
		public List<int> RewardItemCount = new List<int>();
	}

	// 下注请求
	[global::MessageAttribute((ushort)958)]
	[ProtoContract]
	public class CG_BetWorldCup_Ask
	{
		/// <summary>
		/// Layout matches GC_BetWorldCup_Ret field for field (MatchId 1, Point 2, Type 3), so a
		/// reply can copy the request's values directly.
		/// </summary>
		private bool MatchIdHasVal;
		public int _MatchId;
		private bool PointHasVal;
		public int _Point;
		private bool TypeHasVal;
		public int _Type;

		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}

			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Point
		{
			get
			{
				return _Point;
			}

			set
			{
				_Point = value;
				// Point is not range-checked here; zero or negative values are accepted by the
				// setter and marked specified.
				PointHasVal = true;
			}
		}
		public bool PointSpecified
		{
			get
			{
				_ = Point;
				return PointHasVal;
			}
		}

		// 下注类型，隊伍1，隊伍2，還是平手
		[ProtoMember(3, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}

			set
			{
				_Type = value;
				// Only the setter marks Type; the int codes for the three outcomes are not
				// declared in this class.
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
	}

	// 返回下注结果
	[global::MessageAttribute((ushort)959)]
	[ProtoContract]
	public class GC_BetWorldCup_Ret
	{
		/// <summary>
		/// Same three required ints as CG_BetWorldCup_Ask with the same field numbers.
		/// </summary>
		private bool MatchIdHasVal;
		public int _MatchId;
		private bool PointHasVal;
		public int _Point;
		private bool TypeHasVal;
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}

			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Point
		{
			get
			{
				return _Point;
			}

			set
			{
				_Point = value;
				PointHasVal = true;
			}
		}
		public bool PointSpecified
		{
			get
			{
				_ = Point;
				return PointHasVal;
			}
		}

		// 下注类型，队伍1，队伍2，还是平手
		[ProtoMember(3, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}

			set
			{
				_Type = value;
				// Echoes the bet type; as with every flag here, assigning 0 still marks it
				// specified.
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
	}

	// 兑换道具请求
	[global::MessageAttribute((ushort)960)]
	[ProtoContract]
	public class CG_BuyWorldCupShopItem
	{
		/// <summary>
		/// Id and Count use field numbers 1 and 2, the same as GC_BuyWorldCupShopItem_Ret.
		/// </summary>
		private bool IdHasVal;
		public int _Id;
		private bool CountHasVal;
		public int _Count;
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

		[ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get
			{
				return _Count;
			}
			set
			{
				_Count = value;
				// Count is not checked against any shop Limit or BuyCount here.
				CountHasVal = true;
			}
		}

		public bool CountSpecified
		{
			get
			{
				_ = Count;
				return CountHasVal;
			}
		}
	}

	// 兑换道具回调
	[global::MessageAttribute((ushort)961)]
	[ProtoContract]
	public class GC_BuyWorldCupShopItem_Ret
	{
		/// <summary>
		/// Mirrors CG_BuyWorldCupShopItem, so both sides encode Id and Count identically.
		/// </summary>
		private bool IdHasVal;
		public int _Id;
		private bool CountHasVal;
		public int _Count;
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

		[ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get
			{
				return _Count;
			}
			set
			{
				_Count = value;
				CountHasVal = true;
			}
		}

		public bool CountSpecified
		{
			get
			{
				_ = Count;
				return CountHasVal;
			}
		}
	}

	/// <summary>
	/// No members, so an instance encodes to an empty protobuf body and carries meaning only
	/// through its type and id.
	/// </summary>
	[global::MessageAttribute((ushort)962)]
	[ProtoContract]
	public class GC_WorldCupMatchChange
	{
	}

	// 技能子弹等修改生命上限
	[global::MessageAttribute((ushort)963)]
	[ProtoContract]
	public class GC_UpdateObjHpMax
	{
		/// <summary>
		/// HpMax is a long while ObjId is an int, so maximum HP values above int.MaxValue
		/// (2147483647) fit without overflow.
		/// </summary>
		private bool ObjIdHasVal;
		public int _ObjId;
		private bool HpMaxHasVal;
		public long _HpMax;
		[ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get
			{
				return _ObjId;
			}

			set
			{
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				_ = ObjId;
				return ObjIdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public long HpMax
		{
			get
			{
				return _HpMax;
			}

			set
			{
				_HpMax = value;
				HpMaxHasVal = true;
			}
		}

		public bool HpMaxSpecified
		{
			get
			{
				_ = HpMax;
				return HpMaxHasVal;
			}
		}
	}

	/// <summary>
	/// OptType is required but Param is not, so read ParamSpecified before using Param; its meaning
	/// switches on OptType.
	/// </summary>
	[global::MessageAttribute((ushort)964)]
	[ProtoContract]
	public class CG_EquipGhost_Ask
	{
		private bool OptTypeHasVal;
		public int _OptType;
		private bool ParamHasVal;
		public int _Param;
		[ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get
			{
				return _OptType;
			}
			set
			{
				_OptType = value;
				OptTypeHasVal = true;
			}
		}

		public bool OptTypeSpecified
		{
			get
			{
				_ = OptType;
				return OptTypeHasVal;
			}
		}

		//如果操作类型为装备幽灵，则为幽灵id
		//如果操作类型为卸载幽灵，则为属性类型
		[ProtoMember(2, IsRequired = false)]
		public int Param
		{
			get
			{
				return _Param;
			}
			set
			{
				_Param = value;
				// Setting Param to 0 marks it specified, which differs from an operation that
				// never set it.
				ParamHasVal = true;
			}
		}
		public bool ParamSpecified
		{
			get
			{
				_ = Param;
				return ParamHasVal;
			}
		}
	}

	/// <summary>
	/// Carries a GhostList (field 2) and a single GhostUnit (field 3) of the same element type;
	/// either can be empty or unset independently of the other.
	/// </summary>
	[global::MessageAttribute((ushort)965)]
	[ProtoContract]
	public class GC_EquipGhost_Ret
	{
		private bool OptTypeHasVal;
		public int _OptType;
		private bool GhostUnitHasVal;
		public WELTATROEquipFuLingUnit _GhostUnit;
		private bool HuLingGongLevelHasVal;
		public int _HuLingGongLevel;
		private bool HuLingYuLevelHasVal;
		public int _HuLingYuLevel;

		[ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			get
			{
				return _OptType;
			}
			set
			{
				_OptType = value;
				OptTypeHasVal = true;
			}
		}
		public bool OptTypeSpecified
		{
			get
			{
				_ = OptType;
				return OptTypeHasVal;
			}
		}

		[ProtoMember(2)]
		public List<WELTATROEquipFuLingUnit> GhostList = new List<WELTATROEquipFuLingUnit>();

		//幽灵数据
		[ProtoMember(3, IsRequired = false)]
		 public WELTATROEquipFuLingUnit GhostUnit
		{
			get
			{
				return _GhostUnit;
			}
			set
			{
				_GhostUnit = value;
				// As with LastMatchInfo, the flag goes up even for null.
				GhostUnitHasVal = true;
			}
		}

		public bool GhostUnitSpecified
		{
			get
			{
				// Needs a non-null GhostUnit as well as the flag, so assigning null leaves the
				// field out of the encoding.
				return GhostUnit != null && GhostUnitHasVal;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		 public int HuLingGongLevel
		{
			get
			{
				return _HuLingGongLevel;
			}
			set
			{
				_HuLingGongLevel = value;
				// Both levels are optional and flagged separately; sending one does not imply the
				// other.
				HuLingGongLevelHasVal = true;
			}
		}
		public bool HuLingGongLevelSpecified
		{
			get
			{
				_ = HuLingGongLevel;
				return HuLingGongLevelHasVal;
			}
		}


		[ProtoMember(5, IsRequired = false)]
		 public int HuLingYuLevel
		{
			get
			{
				return _HuLingYuLevel;
			}
			set
			{
				_HuLingYuLevel = value;
				HuLingYuLevelHasVal = true;
			}
		}
		public bool HuLingYuLevelSpecified
		{
			get
			{
				_ = HuLingYuLevel;
				return HuLingYuLevelHasVal;
			}
		}
	}

	/// <summary>
	/// Empty contract like GC_WorldCupMatchChange; an instance encodes to zero bytes.
	/// </summary>
	[global::MessageAttribute((ushort)966)]
	[ProtoContract]
	public class GC_TianDaoShengYuanInit
	{
	}

	/// <summary>
	/// Rewards arrive as two sets of parallel lists (fields 3/4 and 7/8) plus two BenYuan unit
	/// lists (10 and 11), with field numbers interleaved among the scalars, so new members need
	/// numbers not already used.
	/// </summary>
	[global::MessageAttribute((ushort)967)]
	[ProtoContract]
	public class GC_TianDaoShengYuanEnd
	{
		private bool IsWinHasVal;
		public bool _IsWin;
		private bool TimeHasVal;
		public int _Time;
		private bool ExpHasVal;
		/// <summary>
		/// Exp is a long, so it can exceed the int range used by the other scalars.
		/// </summary>
		public long _Exp;
		private bool CSEvaluationHasVal;
		public int _CSEvaluation;
		private bool IndexHasVal;
		public int _Index;

		[ProtoMember(1, IsRequired = true)]
		public bool IsWin
		{
			get
			{
				return _IsWin;
			}
			set
			{
				_IsWin = value;
				IsWinHasVal = true;
			}
		}
		public bool IsWinSpecified
		{
			get
			{
				_ = IsWin;
				return IsWinHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Time
		{
			get
			{
				return _Time;
			}
			set
			{
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get
			{
				_ = Time;
				return TimeHasVal;
			}
		}

		/// <summary>
		/// Matched to ItemNumList_1 by position; their lengths are not checked here.
		/// </summary>
		[ProtoMember(3)]
		public List<int> ItemIdList_1 = new List<int>();

		[ProtoMember(4)]
		public List<int> ItemNumList_1 = new List<int>();

		[ProtoMember(5, IsRequired = true)]
		 public long Exp
		{
			get
			{
				return _Exp;
			}
			set
			{
				_Exp = value;
				ExpHasVal = true;
			}
		}
		public bool ExpSpecified
		{
			get
			{
				_ = Exp;
				return ExpHasVal;
			}
		}

		[ProtoMember(6, IsRequired = true)]
		 public int CSEvaluation
		{
			get
			{
				return _CSEvaluation;
			}
			set
			{
				_CSEvaluation = value;
				CSEvaluationHasVal = true;
			}
		}
		public bool CSEvaluationSpecified
		{
			get
			{
				_ = CSEvaluation;
				return CSEvaluationHasVal;
			}
		}

		/// <summary>
		/// Second item set, paired with ItemNumList_2 by position in the same way as the first set.
		/// </summary>
		[ProtoMember(7)]
		public List<int> ItemIdList_2 = new List<int>();

		[ProtoMember(8)]
		public List<int> ItemNumList_2 = new List<int>();

		[ProtoMember(9, IsRequired = true)]
		 public int Index
		{
			get
			{
				return _Index;
			}
			set
			{
				_Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get
			{
				_ = Index;
				return IndexHasVal;
			}
		}

		[ProtoMember(10)]
		public List<WELTATROBenYuanItemUnit> BenYuanList1 = new List<WELTATROBenYuanItemUnit>();

		[ProtoMember(11)]
		public List<WELTATROBenYuanItemUnit> BenYuanList2 = new List<WELTATROBenYuanItemUnit>();
	}

	[global::MessageAttribute((ushort)968)]
	[ProtoContract]
	 public class GC_HuanTianShengDianStage
	{
		/// <summary>
		/// The only member of this message, a single required int.
		/// </summary>
		private bool StateHasVal;
		public int _State;
		[ProtoMember(1, IsRequired = true)]
		 public int State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
				StateHasVal = true;
			}
		}
		public bool StateSpecified
		{
			get
			{
				_ = State;
				return StateHasVal;
			}
		}
	}
}
