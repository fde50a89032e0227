/*
 * Defines the protobuf-net contracts for messages numbered 312 through 340, covering mail, PvP
 * matching and rewards, life skills and friends, with each class tagged by a Message id and
 * ProtoContract. Every scalar member follows the same pattern. A public backing field holds the
 * value, a private flag is set only by the property setter, the property carries the ProtoMember
 * tag, and a companion Specified property reports the flag. For reference types, Specified also
 * requires a non-null value. Repeated members are public List fields that start empty, so they are
 * not null on a new instance. The classes hold no logic or shared state: callers create one, fill
 * it through its properties and pass it to the serializer.
 */
namespace Garrevex {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	#region Messages

	// message id: 312
	[Message(312)][ProtoContract]
	public class GC_OpenMail_Ret {

		/// <summary>
		/// Writing _Result directly skips the flag, so ResultSpecified stays false even though the
		/// field holds a value; assign through Result to mark it present.
		/// </summary>
		public int _Result;
		/// <summary>
		/// False on construction and set to true only by the Result setter; nothing in this class
		/// clears it again.
		/// </summary>
		private bool ResultHasVal;
		/// <summary>
		/// Tag 1 is the field number on the wire, so changing it breaks decoding with peers that
		/// still use 1. In protobuf-net, IsRequired = true asks for the value to be written even
		/// when it equals the type default.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			// Every assignment sets the flag, including a zero. After Result = 0, ResultSpecified
			// is true, while a new instance that also holds 0 reports false.
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			// The discarded read has no effect on the outcome, which is the flag alone.
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

	}
	// message id: 313
	[Message(313)][ProtoContract]
	public class CG_GetMailAttachment {

		/// <summary>
		/// Repeated tag 1 of longs. The list is created empty, so a request built without adding
		/// entries carries no ids rather than a null list.
		/// </summary>
		[ProtoMember(1)]
		public List<long> MailGuid = new List<long>();

	}
	// message id: 314
	[Message(314)][ProtoContract]
	public class GC_GetMailAttachment_Ret {

		/// <summary>
		/// Result sits at tag 1 here; MailData and MailAttachments follow at tags 2 and 3, each
		/// with its own presence handling.
		/// </summary>
		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

		/// <summary>
		/// A reference-typed member: assigning null still sets MailDataHasVal, but
		/// MailDataSpecified checks for null first and so stays false.
		/// </summary>
		public WELTATROMailData _MailData;
		private bool MailDataHasVal;
		[ProtoMember(2, IsRequired = true)]
		public WELTATROMailData MailData  {
			get { return this._MailData; }
			set { this._MailData = value; MailDataHasVal = true; }
		}
		public bool MailDataSpecified {
			// Both conditions are needed: for example, after MailData = null this returns false,
			// and on a new instance it returns false because the flag is unset.
			get { return MailData != null && (MailDataHasVal); }
		}

		/// <summary>
		/// Repeated tag 3. Nothing here ties the number of attachments to MailData; a reader should
		/// not assume any count.
		/// </summary>
		[ProtoMember(3)]
		public List<WELTATROMailAttachment> MailAttachments = new List<WELTATROMailAttachment>();

	}
	// message id: 315
	[Message(315)][ProtoContract]
	public class CG_DeleteMail {

		/// <summary>
		/// Same shape as the attachment request: a repeated tag 1 of longs that starts as an empty
		/// list.
		/// </summary>
		[ProtoMember(1)]
		public List<long> MailGuid = new List<long>();

	}
	// message id: 316
	[Message(316)][ProtoContract]
	public class CG_LeaveForMailNpc {

		/// <summary>
		/// NpcId is the only member. NpcId = 0 still makes NpcIdSpecified true, which separates an
		/// explicit zero from an id that was never set.
		/// </summary>
		public int _NpcId;
		private bool NpcIdHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int NpcId  {
			get { return this._NpcId; }
			set { this._NpcId = value; NpcIdHasVal = true; }
		}
		public bool NpcIdSpecified {
			get { var ___dummy = this.NpcId; return NpcIdHasVal; }
		}

	}
	// message id: 317
	[Message(317)][ProtoContract]
	public class GC_LeaveForMailNpc_Ret {

		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

		/// <summary>
		/// NpcId is at tag 2 after Result at tag 1. The two flags are independent, so a response
		/// can report one as specified without the other.
		/// </summary>
		public int _NpcId;
		private bool NpcIdHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int NpcId  {
			get { return this._NpcId; }
			set { this._NpcId = value; NpcIdHasVal = true; }
		}
		public bool NpcIdSpecified {
			get { var ___dummy = this.NpcId; return NpcIdHasVal; }
		}

	}
	// message id: 318
	[Message(318)][ProtoContract]
	public class GC_PvpEnd {

		/// <summary>
		/// The member name is lowercase end, and endSpecified follows that spelling. Assigning
		/// false still marks it specified.
		/// </summary>
		public bool _end;
		private bool endHasVal;
		[ProtoMember(1, IsRequired = true)]
		public bool end  {
			get { return this._end; }
			set { this._end = value; endHasVal = true; }
		}
		public bool endSpecified {
			get { var ___dummy = this.end; return endHasVal; }
		}

	}
	// message id: 319
	[Message(319)][ProtoContract]
	public class CG_PvpEnroll {

		/// <summary>
		/// CG_PvpEnroll, CG_PvpMatch and CG_PvpMatchCancel all carry WELTATROPvpMatchData at tag 1. A
		/// null PvpMatchData is never reported as specified, even after assignment.
		/// </summary>
		public WELTATROPvpMatchData _PvpMatchData;
		private bool PvpMatchDataHasVal;
		[ProtoMember(1, IsRequired = true)]
		public WELTATROPvpMatchData PvpMatchData  {
			get { return this._PvpMatchData; }
			set { this._PvpMatchData = value; PvpMatchDataHasVal = true; }
		}
		public bool PvpMatchDataSpecified {
			get { return PvpMatchData != null && (PvpMatchDataHasVal); }
		}

	}
	// message id: 320
	[Message(320)][ProtoContract]
	public class GC_PvpEnroll_Ret {

		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

		/// <summary>
		/// Repeated tag 2 sits between the scalar tags 1 and 3. Wire identity comes from the tag
		/// numbers, not from the order in which members are declared.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROPvpFailureReason> Reasons = new List<WELTATROPvpFailureReason>();

		public int _PvpType;
		private bool PvpTypeHasVal;
		[ProtoMember(3, IsRequired = true)]
		public int PvpType  {
			get { return this._PvpType; }
			set { this._PvpType = value; PvpTypeHasVal = true; }
		}
		public bool PvpTypeSpecified {
			get { var ___dummy = this.PvpType; return PvpTypeHasVal; }
		}

	}
	// message id: 321
	[Message(321)][ProtoContract]
	public class CG_PvpMatch {

		/// <summary>
		/// Carries the same match data at tag 1 as the enroll and cancel requests, plus PvpType at
		/// tag 2.
		/// </summary>
		public WELTATROPvpMatchData _PvpMatchData;
		private bool PvpMatchDataHasVal;
		[ProtoMember(1, IsRequired = true)]
		public WELTATROPvpMatchData PvpMatchData  {
			get { return this._PvpMatchData; }
			set { this._PvpMatchData = value; PvpMatchDataHasVal = true; }
		}
		public bool PvpMatchDataSpecified {
			get { return PvpMatchData != null && (PvpMatchDataHasVal); }
		}

		/// <summary>
		/// PvpType is an int with no range check here; any value, including negatives, is accepted
		/// and marked specified.
		/// </summary>
		public int _PvpType;
		private bool PvpTypeHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int PvpType  {
			get { return this._PvpType; }
			set { this._PvpType = value; PvpTypeHasVal = true; }
		}
		public bool PvpTypeSpecified {
			get { var ___dummy = this.PvpType; return PvpTypeHasVal; }
		}

	}
	// message id: 322
	[Message(322)][ProtoContract]
	public class GC_PvpMatch_Ret {

		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

		/// <summary>
		/// Self and opponent use the same match data type under separate tags, 2 and 5, and each
		/// has its own null-aware Specified check.
		/// </summary>
		public WELTATROPvpMatchData _SelfPvpMatchData;
		private bool SelfPvpMatchDataHasVal;
		[ProtoMember(2, IsRequired = true)]
		public WELTATROPvpMatchData SelfPvpMatchData  {
			get { return this._SelfPvpMatchData; }
			set { this._SelfPvpMatchData = value; SelfPvpMatchDataHasVal = true; }
		}
		public bool SelfPvpMatchDataSpecified {
			get { return SelfPvpMatchData != null && (SelfPvpMatchDataHasVal); }
		}

		/// <summary>
		/// SelfModelId and SelfName are separate repeated fields. Nothing in this class pairs their
		/// entries or keeps their lengths equal, so a consumer has to check both counts before
		/// indexing them together.
		/// </summary>
		[ProtoMember(3)]
		public List<int> SelfModelId = new List<int>();

		[ProtoMember(4)]
		public List<string> SelfName = new List<string>();

		public WELTATROPvpMatchData _OpponentPvpMatchData;
		private bool OpponentPvpMatchDataHasVal;
		[ProtoMember(5, IsRequired = true)]
		public WELTATROPvpMatchData OpponentPvpMatchData  {
			get { return this._OpponentPvpMatchData; }
			set { this._OpponentPvpMatchData = value; OpponentPvpMatchDataHasVal = true; }
		}
		public bool OpponentPvpMatchDataSpecified {
			get { return OpponentPvpMatchData != null && (OpponentPvpMatchDataHasVal); }
		}

		/// <summary>
		/// Opponent lists at tags 6 and 7 mirror the self lists at 3 and 4, with the same lack of
		/// length coupling.
		/// </summary>
		[ProtoMember(6)]
		public List<int> OpponentModelId = new List<int>();

		[ProtoMember(7)]
		public List<string> OpponentName = new List<string>();

	}
	// message id: 323
	[Message(323)][ProtoContract]
	public class CG_PvpMatchCancel {

		/// <summary>
		/// The cancel request repeats the enroll request's single member at tag 1, with the same
		/// null rule for PvpMatchDataSpecified.
		/// </summary>
		public WELTATROPvpMatchData _PvpMatchData;
		private bool PvpMatchDataHasVal;
		[ProtoMember(1, IsRequired = true)]
		public WELTATROPvpMatchData PvpMatchData  {
			get { return this._PvpMatchData; }
			set { this._PvpMatchData = value; PvpMatchDataHasVal = true; }
		}
		public bool PvpMatchDataSpecified {
			get { return PvpMatchData != null && (PvpMatchDataHasVal); }
		}

	}
	// message id: 324
	[Message(324)][ProtoContract]
	public class GC_PvpMatchCancel_Ret {

		/// <summary>
		/// Result is the only member, as in the sync message that follows.
		/// </summary>
		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

	}
	// message id: 325
	[Message(325)][ProtoContract]
	public class GC_Sync_PvpMatchState {

		/// <summary>
		/// Same single-member layout as the cancel response, under its own message id.
		/// </summary>
		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

	}
	// message id: 326
	[Message(326)][ProtoContract]
	public class CG_GetPvpRankData {

		/// <summary>
		/// PlayerId is a long, unlike the int ids elsewhere in this file. Assigning 0 still marks
		/// it specified.
		/// </summary>
		public long _PlayerId;
		private bool PlayerIdHasVal;
		[ProtoMember(1, IsRequired = true)]
		public long PlayerId  {
			get { return this._PlayerId; }
			set { this._PlayerId = value; PlayerIdHasVal = true; }
		}
		public bool PlayerIdSpecified {
			get { var ___dummy = this.PlayerId; return PlayerIdHasVal; }
		}

	}
	// message id: 327
	[Message(327)][ProtoContract]
	public class GC_GetPvpRankData_Ret {

		/// <summary>
		/// The largest response here: nine tags, mixing scalars, one nested rank object and two
		/// repeated lists, and each scalar tracks its own presence.
		/// </summary>
		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

		/// <summary>
		/// PvpRankDataSpecified is false if the rank data is left null, even when the other fields
		/// are filled.
		/// </summary>
		public WELTATROPvpRankData _PvpRankData;
		private bool PvpRankDataHasVal;
		[ProtoMember(2, IsRequired = true)]
		public WELTATROPvpRankData PvpRankData  {
			get { return this._PvpRankData; }
			set { this._PvpRankData = value; PvpRankDataHasVal = true; }
		}
		public bool PvpRankDataSpecified {
			get { return PvpRankData != null && (PvpRankDataHasVal); }
		}

		/// <summary>
		/// Tags 3 and 4 are independent repeated lists, both empty by default.
		/// </summary>
		[ProtoMember(3)]
		public List<WELTATROPvpTopPlayer> PvpTopPlayers = new List<WELTATROPvpTopPlayer>();

		[ProtoMember(4)]
		public List<WELTATROPvpWinningStreak> PvpWinningStreak = new List<WELTATROPvpWinningStreak>();

		/// <summary>
		/// Time is a plain int. Nothing in this class constrains its range or interprets it.
		/// </summary>
		public int _Time;
		private bool TimeHasVal;
		[ProtoMember(5, IsRequired = true)]
		public int Time  {
			get { return this._Time; }
			set { this._Time = value; TimeHasVal = true; }
		}
		public bool TimeSpecified {
			get { var ___dummy = this.Time; return TimeHasVal; }
		}

		public int _PvpType;
		private bool PvpTypeHasVal;
		[ProtoMember(6, IsRequired = true)]
		public int PvpType  {
			get { return this._PvpType; }
			set { this._PvpType = value; PvpTypeHasVal = true; }
		}
		public bool PvpTypeSpecified {
			get { var ___dummy = this.PvpType; return PvpTypeHasVal; }
		}

		/// <summary>
		/// IsPvpMatch = false is recorded as specified, the same as true; only a never-assigned
		/// value reports unspecified.
		/// </summary>
		public bool _IsPvpMatch;
		private bool IsPvpMatchHasVal;
		[ProtoMember(7, IsRequired = true)]
		public bool IsPvpMatch  {
			get { return this._IsPvpMatch; }
			set { this._IsPvpMatch = value; IsPvpMatchHasVal = true; }
		}
		public bool IsPvpMatchSpecified {
			get { var ___dummy = this.IsPvpMatch; return IsPvpMatchHasVal; }
		}

		/// <summary>
		/// FirstWinGift and FiveBattleGift at tags 8 and 9 are ints with no range check here.
		/// </summary>
		public int _FirstWinGift;
		private bool FirstWinGiftHasVal;
		[ProtoMember(8, IsRequired = true)]
		public int FirstWinGift  {
			get { return this._FirstWinGift; }
			set { this._FirstWinGift = value; FirstWinGiftHasVal = true; }
		}
		public bool FirstWinGiftSpecified {
			get { var ___dummy = this.FirstWinGift; return FirstWinGiftHasVal; }
		}

		public int _FiveBattleGift;
		private bool FiveBattleGiftHasVal;
		[ProtoMember(9, IsRequired = true)]
		public int FiveBattleGift  {
			get { return this._FiveBattleGift; }
			set { this._FiveBattleGift = value; FiveBattleGiftHasVal = true; }
		}
		public bool FiveBattleGiftSpecified {
			get { var ___dummy = this.FiveBattleGift; return FiveBattleGiftHasVal; }
		}

	}
	// message id: 328
	[Message(328)][ProtoContract]
	public class GC_PvpBattleResult {

		/// <summary>
		/// Win = false counts as specified, so a loss is distinguishable from a result whose Win
		/// was never set.
		/// </summary>
		public bool _Win;
		private bool WinHasVal;
		[ProtoMember(1, IsRequired = true)]
		public bool Win  {
			get { return this._Win; }
			set { this._Win = value; WinHasVal = true; }
		}
		public bool WinSpecified {
			get { var ___dummy = this.Win; return WinHasVal; }
		}

		public int _WinningStreak;
		private bool WinningStreakHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int WinningStreak  {
			get { return this._WinningStreak; }
			set { this._WinningStreak = value; WinningStreakHasVal = true; }
		}
		public bool WinningStreakSpecified {
			get { var ___dummy = this.WinningStreak; return WinningStreakHasVal; }
		}

		/// <summary>
		/// Exp and ExtraExp are longs, while Score and ExtraScore at tags 5 and 6 are ints, so the
		/// value widths differ between the two pairs.
		/// </summary>
		public long _Exp;
		private bool ExpHasVal;
		[ProtoMember(3, IsRequired = true)]
		public long Exp  {
			get { return this._Exp; }
			set { this._Exp = value; ExpHasVal = true; }
		}
		public bool ExpSpecified {
			get { var ___dummy = this.Exp; return ExpHasVal; }
		}

		public long _ExtraExp;
		private bool ExtraExpHasVal;
		[ProtoMember(4, IsRequired = true)]
		public long ExtraExp  {
			get { return this._ExtraExp; }
			set { this._ExtraExp = value; ExtraExpHasVal = true; }
		}
		public bool ExtraExpSpecified {
			get { var ___dummy = this.ExtraExp; return ExtraExpHasVal; }
		}

		public int _Score;
		private bool ScoreHasVal;
		[ProtoMember(5, IsRequired = true)]
		public int Score  {
			get { return this._Score; }
			set { this._Score = value; ScoreHasVal = true; }
		}
		public bool ScoreSpecified {
			get { var ___dummy = this.Score; return ScoreHasVal; }
		}

		public int _ExtraScore;
		private bool ExtraScoreHasVal;
		[ProtoMember(6, IsRequired = true)]
		public int ExtraScore  {
			get { return this._ExtraScore; }
			set { this._ExtraScore = value; ExtraScoreHasVal = true; }
		}
		public bool ExtraScoreSpecified {
			get { var ___dummy = this.ExtraScore; return ExtraScoreHasVal; }
		}

		/// <summary>
		/// RewardItemId (tag 7) and RewardItemCount (tag 8) are separate lists. Nothing here
		/// enforces equal lengths; for example, two ids with one count encode without complaint.
		/// </summary>
		[ProtoMember(7)]
		public List<int> RewardItemId = new List<int>();

		[ProtoMember(8)]
		public List<int> RewardItemCount = new List<int>();

	}
	// message id: 329
	[Message(329)][ProtoContract]
	public class CG_GetPvpReward {

		/// <summary>
		/// ClickRewardType is the only member; any int value is accepted and marked specified.
		/// </summary>
		public int _ClickRewardType;
		private bool ClickRewardTypeHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int ClickRewardType  {
			get { return this._ClickRewardType; }
			set { this._ClickRewardType = value; ClickRewardTypeHasVal = true; }
		}
		public bool ClickRewardTypeSpecified {
			get { var ___dummy = this.ClickRewardType; return ClickRewardTypeHasVal; }
		}

	}
	// message id: 330
	[Message(330)][ProtoContract]
	public class GC_GetPvpReward {

		/// <summary>
		/// Unlike most responses in this file, Result is at tag 3 here, after the two reward fields
		/// at tags 1 and 2.
		/// </summary>
		public int _FirstWinReward;
		private bool FirstWinRewardHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int FirstWinReward  {
			get { return this._FirstWinReward; }
			set { this._FirstWinReward = value; FirstWinRewardHasVal = true; }
		}
		public bool FirstWinRewardSpecified {
			get { var ___dummy = this.FirstWinReward; return FirstWinRewardHasVal; }
		}

		public int _FiveBattleReward;
		private bool FiveBattleRewardHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int FiveBattleReward  {
			get { return this._FiveBattleReward; }
			set { this._FiveBattleReward = value; FiveBattleRewardHasVal = true; }
		}
		public bool FiveBattleRewardSpecified {
			get { var ___dummy = this.FiveBattleReward; return FiveBattleRewardHasVal; }
		}

		public int _Result;
		private bool ResultHasVal;
		[ProtoMember(3, IsRequired = true)]
		public int Result  {
			get { return this._Result; }
			set { this._Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified {
			get { var ___dummy = this.Result; return ResultHasVal; }
		}

	}
	// message id: 331
	[Message(331)][ProtoContract]
	public class GC_PvpChatMessage {

		/// <summary>
		/// channelId at tag 1 is an int; assigning 0 still marks it specified.
		/// </summary>
		public int _channelId;
		private bool channelIdHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int channelId  {
			get { return this._channelId; }
			set { this._channelId = value; channelIdHasVal = true; }
		}
		public bool channelIdSpecified {
			get { var ___dummy = this.channelId; return channelIdHasVal; }
		}

		/// <summary>
		/// msg is a string, so msgSpecified requires a non-null value as well as the flag;
		/// assigning null leaves it unspecified.
		/// </summary>
		public string _msg;
		private bool msgHasVal;
		[ProtoMember(2, IsRequired = true)]
		public string msg  {
			get { return this._msg; }
			set { this._msg = value; msgHasVal = true; }
		}
		public bool msgSpecified {
			get { return msg != null && (msgHasVal); }
		}

	}
	// message id: 332
	[Message(332)][ProtoContract]
	public class CG_LifeSkillLearn_Ask {

		/// <summary>
		/// skillType and skillId are independent ints at tags 1 and 2. Each has its own flag, so
		/// setting one does not mark the other.
		/// </summary>
		public int _skillType;
		private bool skillTypeHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int skillType  {
			get { return this._skillType; }
			set { this._skillType = value; skillTypeHasVal = true; }
		}
		public bool skillTypeSpecified {
			get { var ___dummy = this.skillType; return skillTypeHasVal; }
		}

		public int _skillId;
		private bool skillIdHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int skillId  {
			get { return this._skillId; }
			set { this._skillId = value; skillIdHasVal = true; }
		}
		public bool skillIdSpecified {
			get { var ___dummy = this.skillId; return skillIdHasVal; }
		}

	}
	// message id: 333
	[Message(333)][ProtoContract]
	public class GC_LifeSkillLearn_Ret {

		/// <summary>
		/// The response repeats the request's tags 1 and 2 for skillType and skillId and adds
		/// curGuildContribute at tag 3.
		/// </summary>
		public int _skillType;
		private bool skillTypeHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int skillType  {
			get { return this._skillType; }
			set { this._skillType = value; skillTypeHasVal = true; }
		}
		public bool skillTypeSpecified {
			get { var ___dummy = this.skillType; return skillTypeHasVal; }
		}

		public int _skillId;
		private bool skillIdHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int skillId  {
			get { return this._skillId; }
			set { this._skillId = value; skillIdHasVal = true; }
		}
		public bool skillIdSpecified {
			get { var ___dummy = this.skillId; return skillIdHasVal; }
		}

		/// <summary>
		/// curGuildContribute is an int with no range check; a negative value is accepted and
		/// marked specified.
		/// </summary>
		public int _curGuildContribute;
		private bool curGuildContributeHasVal;
		[ProtoMember(3, IsRequired = true)]
		public int curGuildContribute  {
			get { return this._curGuildContribute; }
			set { this._curGuildContribute = value; curGuildContributeHasVal = true; }
		}
		public bool curGuildContributeSpecified {
			get { var ___dummy = this.curGuildContribute; return curGuildContributeHasVal; }
		}

	}
	// message id: 334
	[Message(334)][ProtoContract]
	public class CG_LifeSkillMake_Ask {

		/// <summary>
		/// Same two members and tags as the learn request, under message id 334.
		/// </summary>
		public int _skillType;
		private bool skillTypeHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int skillType  {
			get { return this._skillType; }
			set { this._skillType = value; skillTypeHasVal = true; }
		}
		public bool skillTypeSpecified {
			get { var ___dummy = this.skillType; return skillTypeHasVal; }
		}

		public int _skillId;
		private bool skillIdHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int skillId  {
			get { return this._skillId; }
			set { this._skillId = value; skillIdHasVal = true; }
		}
		public bool skillIdSpecified {
			get { var ___dummy = this.skillId; return skillIdHasVal; }
		}

	}
	// message id: 335
	[Message(335)][ProtoContract]
	public class GC_LifeSkillMake_Ret {

		/// <summary>
		/// vitality is the only member; vitality = 0 still reports vitalitySpecified true.
		/// </summary>
		public int _vitality;
		private bool vitalityHasVal;
		[ProtoMember(1, IsRequired = true)]
		public int vitality  {
			get { return this._vitality; }
			set { this._vitality = value; vitalityHasVal = true; }
		}
		public bool vitalitySpecified {
			get { var ___dummy = this.vitality; return vitalityHasVal; }
		}

	}
	// message id: 336
	[Message(336)][ProtoContract]
	public class CG_AddFriend {

		/// <summary>
		/// Guid and FriendType at tags 1 and 2 are required; the remaining four tags are declared
		/// with IsRequired = false.
		/// </summary>
		public long _Guid;
		private bool GuidHasVal;
		[ProtoMember(1, IsRequired = true)]
		public long Guid  {
			get { return this._Guid; }
			set { this._Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified {
			get { var ___dummy = this.Guid; return GuidHasVal; }
		}

		public int _FriendType;
		private bool FriendTypeHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int FriendType  {
			get { return this._FriendType; }
			set { this._FriendType = value; FriendTypeHasVal = true; }
		}
		public bool FriendTypeSpecified {
			get { var ___dummy = this.FriendType; return FriendTypeHasVal; }
		}

		/// <summary>
		/// Level and VipLvl keep the same flag and Specified pattern as the required members. Only
		/// the ProtoMember setting differs, so the serializer is not told to always write them.
		/// </summary>
		public int _Level;
		private bool LevelHasVal;
		[ProtoMember(3, IsRequired = false)]
		public int Level  {
			get { return this._Level; }
			set { this._Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified {
			get { var ___dummy = this.Level; return LevelHasVal; }
		}

		public int _VipLvl;
		private bool VipLvlHasVal;
		[ProtoMember(4, IsRequired = false)]
		public int VipLvl  {
			get { return this._VipLvl; }
			set { this._VipLvl = value; VipLvlHasVal = true; }
		}
		public bool VipLvlSpecified {
			get { var ___dummy = this.VipLvl; return VipLvlHasVal; }
		}

		/// <summary>
		/// PlayerName and ChatContent are strings, so their Specified checks also require non-null
		/// values.
		/// </summary>
		public string _PlayerName;
		private bool PlayerNameHasVal;
		[ProtoMember(5, IsRequired = false)]
		public string PlayerName  {
			get { return this._PlayerName; }
			set { this._PlayerName = value; PlayerNameHasVal = true; }
		}
		public bool PlayerNameSpecified {
			get { return PlayerName != null && (PlayerNameHasVal); }
		}

		public string _ChatContent;
		private bool ChatContentHasVal;
		[ProtoMember(6, IsRequired = false)]
		public string ChatContent  {
			get { return this._ChatContent; }
			set { this._ChatContent = value; ChatContentHasVal = true; }
		}
		public bool ChatContentSpecified {
			get { return ChatContent != null && (ChatContentHasVal); }
		}

	}
	// message id: 337
	[Message(337)][ProtoContract]
	public class GC_AddFriend {

		/// <summary>
		/// FriendUnitSpecified requires both a non-null FriendUnit and an assignment through the
		/// setter.
		/// </summary>
		public WELTATROFriendUnit _FriendUnit;
		private bool FriendUnitHasVal;
		[ProtoMember(1, IsRequired = true)]
		public WELTATROFriendUnit FriendUnit  {
			get { return this._FriendUnit; }
			set { this._FriendUnit = value; FriendUnitHasVal = true; }
		}
		public bool FriendUnitSpecified {
			get { return this.FriendUnit != null && (FriendUnitHasVal); }
		}

	}
	// message id: 338
	[Message(338)][ProtoContract]
	public class CG_DelFriend {

		/// <summary>
		/// Guid at tag 1 and FriendType at tag 2 match the add-friend request's required pair.
		/// </summary>
		public long _Guid;
		private bool GuidHasVal;
		[ProtoMember(1, IsRequired = true)]
		public long Guid  {
			get { return this._Guid; }
			set { this._Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified {
			get { var ___dummy = this.Guid; return GuidHasVal; }
		}

		public int _FriendType;
		private bool FriendTypeHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int FriendType  {
			get { return this._FriendType; }
			set { this._FriendType = value; FriendTypeHasVal = true; }
		}
		public bool FriendTypeSpecified {
			get { var ___dummy = this.FriendType; return FriendTypeHasVal; }
		}

	}
	// message id: 339
	[Message(339)][ProtoContract]
	public class GC_DelFriend {

		/// <summary>
		/// The response names its tag 2 member Type rather than FriendType, but its int flag logic
		/// matches.
		/// </summary>
		public long _Guid;
		private bool GuidHasVal;
		[ProtoMember(1, IsRequired = true)]
		public long Guid  {
			get { return this._Guid; }
			set { this._Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified {
			get { var ___dummy = this.Guid; return GuidHasVal; }
		}

		public int _Type;
		private bool TypeHasVal;
		[ProtoMember(2, IsRequired = true)]
		public int Type  {
			get { return this._Type; }
			set { this._Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified {
			get { var ___dummy = this.Type; return TypeHasVal; }
		}

		/// <summary>
		/// Name at tag 3 is declared with IsRequired = false, unlike tags 1 and 2. NameSpecified
		/// needs a non-null Name assigned through the setter.
		/// </summary>
		public string _Name;
		private bool NameHasVal;
		[ProtoMember(3, IsRequired = false)]
		public string Name  {
			get { return this._Name; }
			set { this._Name = value; NameHasVal = true; }
		}
		public bool NameSpecified {
			get { return Name != null && (NameHasVal); }
		}

	}
	// message id: 340
	[Message(340)][ProtoContract]
	public class CG_SyncFriends {

	}

	#endregion
}
