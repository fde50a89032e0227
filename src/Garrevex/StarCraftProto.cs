/*
 * Declares protobuf-net message classes that nest into one tree: user data holds a reward record
 * and mission entries, the reward holds star statuses, and the aggregate data holds user rank
 * units, two lists of server rank units and star units, which in turn hold share entries. Every
 * scalar member is a property whose setter writes a public backing field and raises a private
 * HasVal flag, and a paired Specified property reports that flag. For string and message members,
 * Specified also requires a non-null value. Repeated members are lists created by field
 * initializers, so they are never null on a new instance.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Garrevex
{
	/// <summary>
	/// Top-level record built from five scalar tags (1 to 5), one nested reward message at tag 6
	/// and a repeated mission list at tag 7. The number given to MessageAttribute differs for each
	/// class here, running from 2135 to 2145 in declaration order, so a new class must not reuse
	/// one of them.
	/// </summary>
	[MessageAttribute(2135)]
	[ProtoContract]
	public class WELTATROStarCraftUserData
	{
		/// <summary>
		/// The setter does two things: it stores the value and marks the member as set. Decoding
		/// assigns through this setter, so any field read from the wire also ends up marked.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long SeasonStartDate
		{
			get
			{
				return this._SeasonStartDate;
			}
			set
			{
				this._SeasonStartDate = value;
				this.SeasonStartDateHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net can use a bool property named after a member plus Specified to decide
		/// whether to write that member. On a new instance, SeasonStartDate reads 0 and this
		/// returns false. After SeasonStartDate = 0 it returns true, which separates an explicit
		/// zero from an unset value.
		/// </summary>
		public bool SeasonStartDateSpecified
		{
			get
			{
				long seasonStartDate = this.SeasonStartDate;
				return this.SeasonStartDateHasVal;
			}
		}

		/// <summary>
		/// Same set-and-mark pattern as SeasonStartDate but typed int. The name is used as it
		/// stands.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int MenPiao
		{
			get
			{
				return this._MenPiao;
			}
			set
			{
				this._MenPiao = value;
				this.MenPiaoHasVal = true;
			}
		}

		/// <summary>
		/// The result depends only on whether the setter has run, not on the value. A setter call
		/// that assigns 0 still counts as specified.
		/// </summary>
		public bool MenPiaoSpecified
		{
			get
			{
				int menPiao = this.MenPiao;
				return this.MenPiaoHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 3. Its flag is independent of MenPiao's, so setting one does not
		/// mark the other.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int MenPiaoRate
		{
			get
			{
				return this._MenPiaoRate;
			}
			set
			{
				this._MenPiaoRate = value;
				this.MenPiaoRateHasVal = true;
			}
		}

		public bool MenPiaoRateSpecified
		{
			get
			{
				int menPiaoRate = this.MenPiaoRate;
				return this.MenPiaoRateHasVal;
			}
		}

		/// <summary>
		/// UserScore at tag 4 and LeftScore at tag 5 are separate required ints. No code here ties
		/// one to the other.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int UserScore
		{
			get
			{
				return this._UserScore;
			}
			set
			{
				this._UserScore = value;
				this.UserScoreHasVal = true;
			}
		}

		public bool UserScoreSpecified
		{
			get
			{
				int userScore = this.UserScore;
				return this.UserScoreHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public int LeftScore
		{
			get
			{
				return this._LeftScore;
			}
			set
			{
				this._LeftScore = value;
				this.LeftScoreHasVal = true;
			}
		}

		public bool LeftScoreSpecified
		{
			get
			{
				int leftScore = this.LeftScore;
				return this.LeftScoreHasVal;
			}
		}

		/// <summary>
		/// Holds the nested reward message. Assigning null still raises RewardInfoHasVal; only the
		/// null check in RewardInfoSpecified keeps that from reading as present.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		public WELTATROStarCraftUserReward RewardInfo
		{
			get
			{
				return this._RewardInfo;
			}
			set
			{
				this._RewardInfo = value;
				this.RewardInfoHasVal = true;
			}
		}

		/// <summary>
		/// Returns true only when the reward is non-null and has been assigned through the setter.
		/// For example, setting RewardInfo to an instance and then to null leaves the flag true,
		/// but this returns false.
		/// </summary>
		public bool RewardInfoSpecified
		{
			get
			{
				bool result;
				if (this.RewardInfo != null)
				{
					result = this.RewardInfoHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// The HasVal flags are private and are set only by the property setters. Nothing in these
		/// classes clears them, so once a member is marked it stays marked for the life of the
		/// instance.
		/// </summary>
		private bool SeasonStartDateHasVal;

		/// <summary>
		/// The backing fields are public. Writing _SeasonStartDate directly changes the value
		/// without raising the flag, so SeasonStartDateSpecified keeps its old answer. Assign
		/// through the property when the member must count as set.
		/// </summary>
		public long _SeasonStartDate;

		private bool MenPiaoHasVal;

		public int _MenPiao;

		private bool MenPiaoRateHasVal;

		public int _MenPiaoRate;

		private bool UserScoreHasVal;

		public int _UserScore;

		private bool LeftScoreHasVal;

		public int _LeftScore;

		private bool RewardInfoHasVal;

		/// <summary>
		/// Backing field for the nested reward. Like the scalar backing fields, writing it directly
		/// bypasses the flag, and RewardInfoSpecified then returns false unless the setter ran
		/// earlier.
		/// </summary>
		public WELTATROStarCraftUserReward _RewardInfo;

		/// <summary>
		/// Repeated field at tag 7 with no Specified companion. The list is created at
		/// construction, so decoding adds entries to it rather than finding null, and an empty list
		/// simply writes no entries.
		/// </summary>
		[ProtoMember(7)]
		public List<WELTATROStarCraftMissionData> MissionList = new List<WELTATROStarCraftMissionData>();
	}

	/// <summary>
	/// This message is one entry of WELTATROStarCraftUserData.MissionList.
	/// </summary>
	[Message(2136)]
	[ProtoContract]
	public class WELTATROStarCraftMissionData
	{
		/// <summary>
		/// The first of two required scalars in a mission entry. Its tag is 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int StarCraftMissionId
		{
			get
			{
				return this._StarCraftMissionId;
			}
			set
			{
				this._StarCraftMissionId = value;
				this.StarCraftMissionIdHasVal = true;
			}
		}

		public bool StarCraftMissionIdSpecified
		{
			get
			{
				int starCraftMissionId = this.StarCraftMissionId;
				return this.StarCraftMissionIdHasVal;
			}
		}

		/// <summary>
		/// This property is declared before RewardStageIDs yet carries tag 3 while the list carries
		/// tag 2. The tag, not the declaration order, identifies the field on the wire, so
		/// reordering declarations does not change the format.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int CurProgress
		{
			get
			{
				return this._CurProgress;
			}
			set
			{
				this._CurProgress = value;
				this.CurProgressHasVal = true;
			}
		}

		/// <summary>
		/// Returns true only after CurProgress has been assigned. A decoded message that lacks tag
		/// 3 leaves it false and the value 0.
		/// </summary>
		public bool CurProgressSpecified
		{
			get
			{
				int curProgress = this.CurProgress;
				return this.CurProgressHasVal;
			}
		}

		/// <summary>
		/// Repeated ints at tag 2. They are kept in a list created up front, so callers can add to
		/// it without a null check.
		/// </summary>
		[ProtoMember(2)]
		public List<int> RewardStageIDs = new List<int>();

		/// <summary>
		/// Flag for tag 1. Setting _StarCraftMissionId directly leaves this false.
		/// </summary>
		private bool StarCraftMissionIdHasVal;

		public int _StarCraftMissionId;

		private bool CurProgressHasVal;

		public int _CurProgress;
	}

	/// <summary>
	/// This message is carried by WELTATROStarCraftUserData.RewardInfo.
	/// </summary>
	[Message(2137)]
	[ProtoContract]
	public class WELTATROStarCraftUserReward
	{
		/// <summary>
		/// Repeated nested star statuses at tag 1. Each entry is a WELTATROStarCraftStarStatus with
		/// its own flags.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROStarCraftStarStatus> StarStatus = new List<WELTATROStarCraftStarStatus>();

		/// <summary>
		/// Repeated ints at tag 2. Like the other lists, it has no presence flag, so an empty list
		/// and an absent field look the same after decoding.
		/// </summary>
		[ProtoMember(2)]
		public List<int> TicketBonusReward = new List<int>();

		/// <summary>
		/// Marked IsRequired = false, unlike most scalars here. It still uses the same setter flag
		/// and Specified property, so presence tracking works the same way whichever IsRequired
		/// setting a member has.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int DayGetMenPiao
		{
			get
			{
				return this._DayGetMenPiao;
			}
			set
			{
				this._DayGetMenPiao = value;
				this.DayGetMenPiaoHasVal = true;
			}
		}

		public bool DayGetMenPiaoSpecified
		{
			get
			{
				int dayGetMenPiao = this.DayGetMenPiao;
				return this.DayGetMenPiaoHasVal;
			}
		}

		/// <summary>
		/// The only flag in this class, since the other two members are lists.
		/// </summary>
		private bool DayGetMenPiaoHasVal;

		public int _DayGetMenPiao;
	}

	/// <summary>
	/// This message is one entry of WELTATROStarCraftUserReward.StarStatus.
	/// </summary>
	[Message(2138)]
	[ProtoContract]
	public class WELTATROStarCraftStarStatus
	{
		/// <summary>
		/// Required int that identifies the star entry. It is independent of the StarID members in
		/// WELTATROStarCraftStarUnit and WELTATROStarCraftJiJieInfo, which carry their own flags.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int StarID
		{
			get
			{
				return this._StarID;
			}
			set
			{
				this._StarID = value;
				this.StarIDHasVal = true;
			}
		}

		public bool StarIDSpecified
		{
			get
			{
				int starID = this.StarID;
				return this.StarIDHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 2, stored and marked the same way as StarID.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int StarIDRewardStatus
		{
			get
			{
				return this._StarIDRewardStatus;
			}
			set
			{
				this._StarIDRewardStatus = value;
				this.StarIDRewardStatusHasVal = true;
			}
		}

		public bool StarIDRewardStatusSpecified
		{
			get
			{
				int starIDRewardStatus = this.StarIDRewardStatus;
				return this.StarIDRewardStatusHasVal;
			}
		}

		/// <summary>
		/// Optional at tag 3. When it is never assigned, UserRankSpecified stays false and reading
		/// the property gives 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int UserRank
		{
			get
			{
				return this._UserRank;
			}
			set
			{
				this._UserRank = value;
				this.UserRankHasVal = true;
			}
		}

		public bool UserRankSpecified
		{
			get
			{
				int userRank = this.UserRank;
				return this.UserRankHasVal;
			}
		}

		/// <summary>
		/// Optional at tag 4, the last tag in this message. The name is used as it stands.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int MaxPingFen
		{
			get
			{
				return this._MaxPingFen;
			}
			set
			{
				this._MaxPingFen = value;
				this.MaxPingFenHasVal = true;
			}
		}

		public bool MaxPingFenSpecified
		{
			get
			{
				int maxPingFen = this.MaxPingFen;
				return this.MaxPingFenHasVal;
			}
		}

		/// <summary>
		/// Private flags paired one-to-one with the public backing fields that follow them. A
		/// maintainer adding a member needs the same pair plus the Specified property.
		/// </summary>
		private bool StarIDHasVal;

		public int _StarID;

		private bool StarIDRewardStatusHasVal;

		public int _StarIDRewardStatus;

		private bool UserRankHasVal;

		public int _UserRank;

		private bool MaxPingFenHasVal;

		public int _MaxPingFen;
	}

	/// <summary>
	/// Scalars at tags 1 to 5 and 7 to 9, plus a repeated int list at tag 6. Tags 7 to 9 are
	/// declared first but are optional, while tags 1 to 5 are required.
	/// </summary>
	[Message(2139)]
	[ProtoContract]
	public class WELTATROStarCraftServerData
	{
		/// <summary>
		/// Optional int at tag 7. Declaring it ahead of tag 1 has no effect on its wire position.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int CenterCurScore
		{
			get
			{
				return this._CenterCurScore;
			}
			set
			{
				this._CenterCurScore = value;
				this.CenterCurScoreHasVal = true;
			}
		}

		public bool CenterCurScoreSpecified
		{
			get
			{
				int centerCurScore = this.CenterCurScore;
				return this.CenterCurScoreHasVal;
			}
		}

		/// <summary>
		/// Optional long at tag 8 in this class. Any code that copies values between this class and
		/// the rank unit must match members by name, not by tag.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public long CenterSuccessTime
		{
			get
			{
				return this._CenterSuccessTime;
			}
			set
			{
				this._CenterSuccessTime = value;
				this.CenterSuccessTimeHasVal = true;
			}
		}

		public bool CenterSuccessTimeSpecified
		{
			get
			{
				long centerSuccessTime = this.CenterSuccessTime;
				return this.CenterSuccessTimeHasVal;
			}
		}

		/// <summary>
		/// Optional long at tag 9, stored and flagged like the other scalars.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public long AllSuccessUseTime
		{
			get
			{
				return this._AllSuccessUseTime;
			}
			set
			{
				this._AllSuccessUseTime = value;
				this.AllSuccessUseTimeHasVal = true;
			}
		}

		public bool AllSuccessUseTimeSpecified
		{
			get
			{
				long allSuccessUseTime = this.AllSuccessUseTime;
				return this.AllSuccessUseTimeHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 1 that names the server entry, and the first tag of the message.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ServerID
		{
			get
			{
				return this._ServerID;
			}
			set
			{
				this._ServerID = value;
				this.ServerIDHasVal = true;
			}
		}

		public bool ServerIDSpecified
		{
			get
			{
				int serverID = this.ServerID;
				return this.ServerIDHasVal;
			}
		}

		/// <summary>
		/// Required string at tag 2. Assigning null raises ServerNameHasVal but ServerNameSpecified
		/// still returns false.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string ServerName
		{
			get
			{
				return this._ServerName;
			}
			set
			{
				this._ServerName = value;
				this.ServerNameHasVal = true;
			}
		}

		/// <summary>
		/// Combines a null check with the setter flag. Setting "a" gives true, and a later
		/// assignment of null gives false even though the flag stays raised.
		/// </summary>
		public bool ServerNameSpecified
		{
			get
			{
				bool result;
				if (this.ServerName != null)
				{
					result = this.ServerNameHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int CurTotalScore
		{
			get
			{
				return this._CurTotalScore;
			}
			set
			{
				this._CurTotalScore = value;
				this.CurTotalScoreHasVal = true;
			}
		}

		public bool CurTotalScoreSpecified
		{
			get
			{
				int curTotalScore = this.CurTotalScore;
				return this.CurTotalScoreHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 4, independent of CurTotalScore at tag 3. No code here limits one by
		/// the other.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int MaxScore
		{
			get
			{
				return this._MaxScore;
			}
			set
			{
				this._MaxScore = value;
				this.MaxScoreHasVal = true;
			}
		}

		public bool MaxScoreSpecified
		{
			get
			{
				int maxScore = this.MaxScore;
				return this.MaxScoreHasVal;
			}
		}

		/// <summary>
		/// Required string at tag 5. It follows the same null rule as ServerName through
		/// ProgressSpecified.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public string Progress
		{
			get
			{
				return this._Progress;
			}
			set
			{
				this._Progress = value;
				this.ProgressHasVal = true;
			}
		}

		public bool ProgressSpecified
		{
			get
			{
				bool result;
				if (this.Progress != null)
				{
					result = this.ProgressHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Repeated ints at tag 6 with no presence flag. The list starts empty and is filled by
		/// decoding or by callers.
		/// </summary>
		[ProtoMember(6)]
		public List<int> SuccessIDList = new List<int>();

		private bool ServerIDHasVal;

		public int _ServerID;

		private bool ServerNameHasVal;

		/// <summary>
		/// Public string backing field. Writing it directly skips ServerNameHasVal, so the value is
		/// reported as unspecified unless the setter ran before.
		/// </summary>
		public string _ServerName;

		private bool CurTotalScoreHasVal;

		public int _CurTotalScore;

		private bool MaxScoreHasVal;

		public int _MaxScore;

		private bool ProgressHasVal;

		public string _Progress;

		/// <summary>
		/// These three flags belong to the optional tags 7 to 9. They are declared after the flags
		/// for tags 1 to 5, but their order has no effect on the format.
		/// </summary>
		private bool CenterCurScoreHasVal;

		public int _CenterCurScore;

		private bool CenterSuccessTimeHasVal;

		public long _CenterSuccessTime;

		private bool AllSuccessUseTimeHasVal;

		public long _AllSuccessUseTime;
	}

	/// <summary>
	/// This message shares member names with WELTATROStarCraftServerData, but its layout differs. Here
	/// tag 8 is AllSuccessUseTime and tag 9 is CenterSuccessTime, where WELTATROStarCraftServerData uses
	/// the reverse order. Tags 3 to 5 are also optional here but required there. Do not copy tag
	/// numbers between the two classes.
	/// </summary>
	[Message(2140)]
	[ProtoContract]
	public class WELTATROStarCraftServerRankUnit
	{
		/// <summary>
		/// Required int at tag 1, the same tag and type as ServerID in WELTATROStarCraftServerData.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ServerID
		{
			get
			{
				return this._ServerID;
			}
			set
			{
				this._ServerID = value;
				this.ServerIDHasVal = true;
			}
		}

		public bool ServerIDSpecified
		{
			get
			{
				int serverID = this.ServerID;
				return this.ServerIDHasVal;
			}
		}

		/// <summary>
		/// Required string at tag 2, the same tag, type and null rule as in the server data class.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string ServerName
		{
			get
			{
				return this._ServerName;
			}
			set
			{
				this._ServerName = value;
				this.ServerNameHasVal = true;
			}
		}

		/// <summary>
		/// Returns false for a null name even after assignment. For example, ServerName = null
		/// raises the flag, but this check still yields false.
		/// </summary>
		public bool ServerNameSpecified
		{
			get
			{
				bool result;
				if (this.ServerName != null)
				{
					result = this.ServerNameHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// This member is optional in this class, unlike the same-named member of
		/// WELTATROStarCraftServerData.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int CurTotalScore
		{
			get
			{
				return this._CurTotalScore;
			}
			set
			{
				this._CurTotalScore = value;
				this.CurTotalScoreHasVal = true;
			}
		}

		public bool CurTotalScoreSpecified
		{
			get
			{
				int curTotalScore = this.CurTotalScore;
				return this.CurTotalScoreHasVal;
			}
		}

		/// <summary>
		/// Optional here at tag 4, stored and flagged the same way as the required member of the
		/// same name in the server data class.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int MaxScore
		{
			get
			{
				return this._MaxScore;
			}
			set
			{
				this._MaxScore = value;
				this.MaxScoreHasVal = true;
			}
		}

		public bool MaxScoreSpecified
		{
			get
			{
				int maxScore = this.MaxScore;
				return this.MaxScoreHasVal;
			}
		}

		/// <summary>
		/// Optional string at tag 5. ProgressSpecified needs both a non-null value and a prior
		/// setter call.
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public string Progress
		{
			get
			{
				return this._Progress;
			}
			set
			{
				this._Progress = value;
				this.ProgressHasVal = true;
			}
		}

		public bool ProgressSpecified
		{
			get
			{
				bool result;
				if (this.Progress != null)
				{
					result = this.ProgressHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Repeated ints at tag 6, matching the server data class in tag and element type.
		/// </summary>
		[ProtoMember(6)]
		public List<int> SuccessIDList = new List<int>();

		/// <summary>
		/// Optional int at tag 7, the same tag as CenterCurScore in the server data class.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int CenterCurScore
		{
			get
			{
				return this._CenterCurScore;
			}
			set
			{
				this._CenterCurScore = value;
				this.CenterCurScoreHasVal = true;
			}
		}

		public bool CenterCurScoreSpecified
		{
			get
			{
				int centerCurScore = this.CenterCurScore;
				return this.CenterCurScoreHasVal;
			}
		}

		/// <summary>
		/// Tag 8 here corresponds to tag 9 in WELTATROStarCraftServerData.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public long AllSuccessUseTime
		{
			get
			{
				return this._AllSuccessUseTime;
			}
			set
			{
				this._AllSuccessUseTime = value;
				this.AllSuccessUseTimeHasVal = true;
			}
		}

		public bool AllSuccessUseTimeSpecified
		{
			get
			{
				long allSuccessUseTime = this.AllSuccessUseTime;
				return this.AllSuccessUseTimeHasVal;
			}
		}

		/// <summary>
		/// Tag 9 here corresponds to tag 8 in WELTATROStarCraftServerData.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public long CenterSuccessTime
		{
			get
			{
				return this._CenterSuccessTime;
			}
			set
			{
				this._CenterSuccessTime = value;
				this.CenterSuccessTimeHasVal = true;
			}
		}

		public bool CenterSuccessTimeSpecified
		{
			get
			{
				long centerSuccessTime = this.CenterSuccessTime;
				return this.CenterSuccessTimeHasVal;
			}
		}

		/// <summary>
		/// Flags and public backing fields. Direct writes to the underscore fields bypass the
		/// flags, just as in the other classes.
		/// </summary>
		private bool ServerIDHasVal;

		public int _ServerID;

		private bool ServerNameHasVal;

		public string _ServerName;

		private bool CurTotalScoreHasVal;

		public int _CurTotalScore;

		private bool MaxScoreHasVal;

		public int _MaxScore;

		private bool ProgressHasVal;

		public string _Progress;

		private bool CenterCurScoreHasVal;

		public int _CenterCurScore;

		private bool AllSuccessUseTimeHasVal;

		public long _AllSuccessUseTime;

		private bool CenterSuccessTimeHasVal;

		public long _CenterSuccessTime;
	}

	/// <summary>
	/// Aggregate message: four repeated lists at tags 1 to 4 and three scalars at tags 5 to 7. The
	/// scalars are declared first but carry the higher tags.
	/// </summary>
	[Message(2141)]
	[ProtoContract]
	public class WELTATROStarCraftData
	{
		/// <summary>
		/// Required long at tag 5, whereas in WELTATROStarCraftUserData the member of this name is
		/// at tag 1. Tags are per class.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public long SeasonStartDate
		{
			get
			{
				return this._SeasonStartDate;
			}
			set
			{
				this._SeasonStartDate = value;
				this.SeasonStartDateHasVal = true;
			}
		}

		public bool SeasonStartDateSpecified
		{
			get
			{
				long seasonStartDate = this.SeasonStartDate;
				return this.SeasonStartDateHasVal;
			}
		}

		/// <summary>
		/// Optional long at tag 6. When it is unset, AllSuccessDateSpecified is false and the value
		/// reads 0.
		/// </summary>
		[ProtoMember(6, IsRequired = false)]
		public long AllSuccessDate
		{
			get
			{
				return this._AllSuccessDate;
			}
			set
			{
				this._AllSuccessDate = value;
				this.AllSuccessDateHasVal = true;
			}
		}

		public bool AllSuccessDateSpecified
		{
			get
			{
				long allSuccessDate = this.AllSuccessDate;
				return this.AllSuccessDateHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 7, the highest tag in this message.
		/// </summary>
		[ProtoMember(7, IsRequired = true)]
		public int GroupID
		{
			get
			{
				return this._GroupID;
			}
			set
			{
				this._GroupID = value;
				this.GroupIDHasVal = true;
			}
		}

		public bool GroupIDSpecified
		{
			get
			{
				int groupID = this.GroupID;
				return this.GroupIDHasVal;
			}
		}

		/// <summary>
		/// Repeated user rank units at tag 1. Each element tracks its own member flags.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROStarCraftUserRankUnit> UserRankData = new List<WELTATROStarCraftUserRankUnit>();

		/// <summary>
		/// The same element type is used at tag 2 and at tag 3. The two lists stay separate on the
		/// wire because of their tags, so entries must be added to the intended list.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROStarCraftServerRankUnit> JingSuRankData = new List<WELTATROStarCraftServerRankUnit>();

		/// <summary>
		/// Second list of WELTATROStarCraftServerRankUnit, kept apart from JingSuRankData by tag 3.
		/// </summary>
		[ProtoMember(3)]
		public List<WELTATROStarCraftServerRankUnit> AllMapRankData = new List<WELTATROStarCraftServerRankUnit>();

		/// <summary>
		/// Repeated star units at tag 4. Each unit may carry its own nested share list.
		/// </summary>
		[ProtoMember(4)]
		public List<WELTATROStarCraftStarUnit> StarUnit = new List<WELTATROStarCraftStarUnit>();

		private bool SeasonStartDateHasVal;

		public long _SeasonStartDate;

		private bool AllSuccessDateHasVal;

		public long _AllSuccessDate;

		private bool GroupIDHasVal;

		public int _GroupID;
	}

	/// <summary>
	/// This message is one entry of WELTATROStarCraftData.UserRankData.
	/// </summary>
	[Message(2142)]
	[ProtoContract]
	public class WELTATROStarCraftUserRankUnit
	{
		/// <summary>
		/// Required long at tag 1 that identifies the ranked user entry.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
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

		[ProtoMember(2, IsRequired = true)]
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

		/// <summary>
		/// Returns true only for a non-null name that was assigned through the setter.
		/// </summary>
		public bool UserNameSpecified
		{
			get
			{
				bool result;
				if (this.UserName != null)
				{
					result = this.UserNameHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Required int at tag 3. An explicit 0 still counts as specified once it has been set.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Score
		{
			get
			{
				return this._Score;
			}
			set
			{
				this._Score = value;
				this.ScoreHasVal = true;
			}
		}

		public bool ScoreSpecified
		{
			get
			{
				int score = this.Score;
				return this.ScoreHasVal;
			}
		}

		private bool UserGuidHasVal;

		public long _UserGuid;

		private bool UserNameHasVal;

		public string _UserName;

		private bool ScoreHasVal;

		public int _Score;
	}

	/// <summary>
	/// This message is one entry of WELTATROStarCraftData.StarUnit.
	/// </summary>
	[Message(2143)]
	[ProtoContract]
	public class WELTATROStarCraftStarUnit
	{
		/// <summary>
		/// Required int at tag 1. Tags 1 to 4 are required in this message, and the tags from 5
		/// upward are optional.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int StarID
		{
			get
			{
				return this._StarID;
			}
			set
			{
				this._StarID = value;
				this.StarIDHasVal = true;
			}
		}

		public bool StarIDSpecified
		{
			get
			{
				int starID = this.StarID;
				return this.StarIDHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int CurScore
		{
			get
			{
				return this._CurScore;
			}
			set
			{
				this._CurScore = value;
				this.CurScoreHasVal = true;
			}
		}

		public bool CurScoreSpecified
		{
			get
			{
				int curScore = this.CurScore;
				return this.CurScoreHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int MaxScore
		{
			get
			{
				return this._MaxScore;
			}
			set
			{
				this._MaxScore = value;
				this.MaxScoreHasVal = true;
			}
		}

		public bool MaxScoreSpecified
		{
			get
			{
				int maxScore = this.MaxScore;
				return this.MaxScoreHasVal;
			}
		}

		/// <summary>
		/// Required string at tag 4. PowerSpecified returns false whenever the value is null,
		/// whatever the flag says.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public string Power
		{
			get
			{
				return this._Power;
			}
			set
			{
				this._Power = value;
				this.PowerHasVal = true;
			}
		}

		public bool PowerSpecified
		{
			get
			{
				bool result;
				if (this.Power != null)
				{
					result = this.PowerHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Optional long at tag 5. When it is unset it reads 0, so check SuccessDateSpecified
		/// rather than the value.
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public long SuccessDate
		{
			get
			{
				return this._SuccessDate;
			}
			set
			{
				this._SuccessDate = value;
				this.SuccessDateHasVal = true;
			}
		}

		public bool SuccessDateSpecified
		{
			get
			{
				long successDate = this.SuccessDate;
				return this.SuccessDateHasVal;
			}
		}

		/// <summary>
		/// Optional int at tag 7. Tag 6 is the ShareData list, which is declared further down.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int StarCraftFightIndex
		{
			get
			{
				return this._StarCraftFightIndex;
			}
			set
			{
				this._StarCraftFightIndex = value;
				this.StarCraftFightIndexHasVal = true;
			}
		}

		public bool StarCraftFightIndexSpecified
		{
			get
			{
				int starCraftFightIndex = this.StarCraftFightIndex;
				return this.StarCraftFightIndexHasVal;
			}
		}

		/// <summary>
		/// Optional int at tag 8, stored and flagged like the other scalars.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public int RewardStatus
		{
			get
			{
				return this._RewardStatus;
			}
			set
			{
				this._RewardStatus = value;
				this.RewardStatusHasVal = true;
			}
		}

		public bool RewardStatusSpecified
		{
			get
			{
				int rewardStatus = this.RewardStatus;
				return this.RewardStatusHasVal;
			}
		}

		/// <summary>
		/// Optional long at tag 9, the highest scalar tag in this message.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public long FirstDate
		{
			get
			{
				return this._FirstDate;
			}
			set
			{
				this._FirstDate = value;
				this.FirstDateHasVal = true;
			}
		}

		public bool FirstDateSpecified
		{
			get
			{
				long firstDate = this.FirstDate;
				return this.FirstDateHasVal;
			}
		}

		/// <summary>
		/// Repeated share entries at tag 6, declared after tags 7 to 9. Declaration order does not
		/// affect the wire layout.
		/// </summary>
		[ProtoMember(6)]
		public List<WELTATROStarCraftStarShareData> ShareData = new List<WELTATROStarCraftStarShareData>();

		private bool StarIDHasVal;

		public int _StarID;

		private bool CurScoreHasVal;

		public int _CurScore;

		private bool MaxScoreHasVal;

		public int _MaxScore;

		private bool PowerHasVal;

		public string _Power;

		private bool SuccessDateHasVal;

		public long _SuccessDate;

		private bool StarCraftFightIndexHasVal;

		public int _StarCraftFightIndex;

		private bool RewardStatusHasVal;

		public int _RewardStatus;

		private bool FirstDateHasVal;

		public long _FirstDate;
	}

	/// <summary>
	/// This message is one entry of WELTATROStarCraftStarUnit.ShareData.
	/// </summary>
	[Message(2144)]
	[ProtoContract]
	public class WELTATROStarCraftStarShareData
	{
		/// <summary>
		/// Required long at tag 1. Tags 1, 2 and 17 are required in this message, and all other
		/// scalars are optional.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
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

		/// <summary>
		/// Required string at tag 2, subject to the same null check in RoleNameSpecified as the
		/// other string members.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string RoleName
		{
			get
			{
				return this._RoleName;
			}
			set
			{
				this._RoleName = value;
				this.RoleNameHasVal = true;
			}
		}

		public bool RoleNameSpecified
		{
			get
			{
				bool result;
				if (this.RoleName != null)
				{
					result = this.RoleNameHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Wing
		{
			get
			{
				return this._Wing;
			}
			set
			{
				this._Wing = value;
				this.WingHasVal = true;
			}
		}

		public bool WingSpecified
		{
			get
			{
				int wing = this.Wing;
				return this.WingHasVal;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int Occupation
		{
			get
			{
				return this._Occupation;
			}
			set
			{
				this._Occupation = value;
				this.OccupationHasVal = true;
			}
		}

		public bool OccupationSpecified
		{
			get
			{
				int occupation = this.Occupation;
				return this.OccupationHasVal;
			}
		}

		[ProtoMember(5, IsRequired = false)]
		public int Horse
		{
			get
			{
				return this._Horse;
			}
			set
			{
				this._Horse = value;
				this.HorseHasVal = true;
			}
		}

		public bool HorseSpecified
		{
			get
			{
				int horse = this.Horse;
				return this.HorseHasVal;
			}
		}

		/// <summary>
		/// Optional long at tag 7, one of the few long members in this message next to Guid.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public long Fighting
		{
			get
			{
				return this._Fighting;
			}
			set
			{
				this._Fighting = value;
				this.FightingHasVal = true;
			}
		}

		public bool FightingSpecified
		{
			get
			{
				long fighting = this.Fighting;
				return this.FightingHasVal;
			}
		}

		[ProtoMember(8, IsRequired = false)]
		public int StarSoul
		{
			get
			{
				return this._StarSoul;
			}
			set
			{
				this._StarSoul = value;
				this.StarSoulHasVal = true;
			}
		}

		public bool StarSoulSpecified
		{
			get
			{
				int starSoul = this.StarSoul;
				return this.StarSoulHasVal;
			}
		}

		[ProtoMember(9, IsRequired = false)]
		public int OnlineState
		{
			get
			{
				return this._OnlineState;
			}
			set
			{
				this._OnlineState = value;
				this.OnlineStateHasVal = true;
			}
		}

		public bool OnlineStateSpecified
		{
			get
			{
				int onlineState = this.OnlineState;
				return this.OnlineStateHasVal;
			}
		}

		/// <summary>
		/// Optional nested message at tag 10. KneadFaceFinalDataSpecified returns false for null
		/// even after a setter call, as RewardInfoSpecified does for the user reward.
		/// </summary>
		[ProtoMember(10, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get
			{
				return this._KneadFaceFinalData;
			}
			set
			{
				this._KneadFaceFinalData = value;
				this.KneadFaceFinalDataHasVal = true;
			}
		}

		public bool KneadFaceFinalDataSpecified
		{
			get
			{
				bool result;
				if (this.KneadFaceFinalData != null)
				{
					result = this.KneadFaceFinalDataHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Repeated ChatShowEquip entries at tag 6. This list is declared after tag 10, but tags
		/// decide the layout.
		/// </summary>
		[ProtoMember(6)]
		public List<ChatShowEquip> OtherEquipList = new List<ChatShowEquip>();

		/// <summary>
		/// Repeated AvatarColorInfo entries at tag 11. The field and its element type share a name,
		/// and in the generic type argument the name resolves to the type.
		/// </summary>
		[ProtoMember(11)]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();

		[ProtoMember(12, IsRequired = false)]
		public int ClothModelID
		{
			get
			{
				return this._ClothModelID;
			}
			set
			{
				this._ClothModelID = value;
				this.ClothModelIDHasVal = true;
			}
		}

		public bool ClothModelIDSpecified
		{
			get
			{
				int clothModelID = this.ClothModelID;
				return this.ClothModelIDHasVal;
			}
		}

		[ProtoMember(13, IsRequired = false)]
		public int WeaponModelID
		{
			get
			{
				return this._WeaponModelID;
			}
			set
			{
				this._WeaponModelID = value;
				this.WeaponModelIDHasVal = true;
			}
		}

		public bool WeaponModelIDSpecified
		{
			get
			{
				int weaponModelID = this.WeaponModelID;
				return this.WeaponModelIDHasVal;
			}
		}

		[ProtoMember(14, IsRequired = false)]
		public int HairModelID
		{
			get
			{
				return this._HairModelID;
			}
			set
			{
				this._HairModelID = value;
				this.HairModelIDHasVal = true;
			}
		}

		public bool HairModelIDSpecified
		{
			get
			{
				int hairModelID = this.HairModelID;
				return this.HairModelIDHasVal;
			}
		}

		[ProtoMember(15, IsRequired = false)]
		public int Sex
		{
			get
			{
				return this._Sex;
			}
			set
			{
				this._Sex = value;
				this.SexHasVal = true;
			}
		}

		public bool SexSpecified
		{
			get
			{
				int sex = this.Sex;
				return this.SexHasVal;
			}
		}

		[ProtoMember(16, IsRequired = false)]
		public int WarPetTableId
		{
			get
			{
				return this._WarPetTableId;
			}
			set
			{
				this._WarPetTableId = value;
				this.WarPetTableIdHasVal = true;
			}
		}

		public bool WarPetTableIdSpecified
		{
			get
			{
				int warPetTableId = this.WarPetTableId;
				return this.WarPetTableIdHasVal;
			}
		}

		/// <summary>
		/// Required int at tag 17, the highest tag here and the only required member above tag 2. A
		/// sender must assign it through the setter for ShareScoreSpecified to report it.
		/// </summary>
		[ProtoMember(17, IsRequired = true)]
		public int ShareScore
		{
			get
			{
				return this._ShareScore;
			}
			set
			{
				this._ShareScore = value;
				this.ShareScoreHasVal = true;
			}
		}

		public bool ShareScoreSpecified
		{
			get
			{
				int shareScore = this.ShareScore;
				return this.ShareScoreHasVal;
			}
		}

		/// <summary>
		/// One private flag per scalar or message member, with fourteen pairs in all. The three
		/// lists have no flags.
		/// </summary>
		private bool GuidHasVal;

		public long _Guid;

		private bool RoleNameHasVal;

		public string _RoleName;

		private bool WingHasVal;

		public int _Wing;

		private bool OccupationHasVal;

		public int _Occupation;

		private bool HorseHasVal;

		public int _Horse;

		private bool FightingHasVal;

		public long _Fighting;

		private bool StarSoulHasVal;

		public int _StarSoul;

		private bool OnlineStateHasVal;

		public int _OnlineState;

		private bool KneadFaceFinalDataHasVal;

		public WELTATROKneadFaceFinalData _KneadFaceFinalData;

		private bool ClothModelIDHasVal;

		public int _ClothModelID;

		private bool WeaponModelIDHasVal;

		public int _WeaponModelID;

		private bool HairModelIDHasVal;

		public int _HairModelID;

		private bool SexHasVal;

		public int _Sex;

		private bool WarPetTableIdHasVal;

		public int _WarPetTableId;

		private bool ShareScoreHasVal;

		public int _ShareScore;
	}

	/// <summary>
	/// Small record of three required scalars: a long at tag 1, an int at tag 2 and a long at tag
	/// 3. It has no lists or nested messages.
	/// </summary>
	[Message(2145)]
	[ProtoContract]
	public class WELTATROStarCraftJiJieInfo
	{
		[ProtoMember(1, IsRequired = true)]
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

		[ProtoMember(2, IsRequired = true)]
		public int StarID
		{
			get
			{
				return this._StarID;
			}
			set
			{
				this._StarID = value;
				this.StarIDHasVal = true;
			}
		}

		public bool StarIDSpecified
		{
			get
			{
				int starID = this.StarID;
				return this.StarIDHasVal;
			}
		}

		/// <summary>
		/// Required long at tag 3. Its meaning as a time value is not interpreted here, and it is
		/// only stored and flagged.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public long Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				this._Time = value;
				this.TimeHasVal = true;
			}
		}

		public bool TimeSpecified
		{
			get
			{
				long time = this.Time;
				return this.TimeHasVal;
			}
		}

		/// <summary>
		/// Flags for the three required members. A freshly constructed record reports all of them
		/// as unspecified until each setter runs.
		/// </summary>
		private bool UserGuidHasVal;

		public long _UserGuid;

		private bool StarIDHasVal;

		public int _StarID;

		private bool TimeHasVal;

		public long _Time;
	}
}
