/*
 * Declares protobuf-net data contracts, each tagged with its own message number, that carry combat
 * stats, mail groups with per-mail data and attachments, and PvP match, rank, top-player, streak
 * and failure data. Every scalar member follows one pattern: a private HasVal flag, a public
 * underscore backing field, a tagged property whose setter stores the value and raises the flag,
 * and a read-only Specified property that reports it. protobuf-net reads and writes through the
 * tagged properties, so decoding a value also raises its flag. Repeated members are public lists
 * that start empty, and mail nests data inside groups and attachments inside data.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Thirteen stat members use tags 1 to 13, all marked IsRequired. Hp is the only long; the rest
	/// are int.
	/// </summary>
	[Message(1861)]
	[ProtoContract]
	public class WELTATROFormation
	{

		/// <summary>
		/// Starts false and only the Hp setter sets it. Nothing clears it, so after Hp = 0 it stays
		/// true, and there is no way back to "unset" short of a new instance.
		/// </summary>
		private bool HpHasVal;
		/// <summary>
		/// Public, so code can assign it directly, but that skips the setter and leaves HpHasVal
		/// false. HpSpecified would then still report false even though _Hp holds a value.
		/// </summary>
		public long _Hp;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this tag even when the value is the default
		/// 0, so a zero Hp still appears on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public  long Hp
		{
			get{ return _Hp;}
			set{ _Hp=value; HpHasVal=true; }
		}

	
		/// <summary>
		/// The name follows the protobuf-net XxxSpecified pattern. Because Hp is a long, comparing
		/// it with null is always true, so the result is just HpHasVal: false on a new instance and
		/// true after any assignment, including Hp = 0.
		/// </summary>
		public  bool HpSpecified
	 	{
			get{ return Hp!=null && HpHasVal; }
		}

		private bool PMAttackHasVal;
		public int _PMAttack;
		[ProtoMember(2, IsRequired = true)]
		public  int PMAttack
		{
			get{ return _PMAttack;}
			set{ _PMAttack=value; PMAttackHasVal=true; }
		}

	
		/// <summary>
		/// PMAttack is an int, so the null test never fails and this reduces to PMAttackHasVal, as
		/// with every value-type member in this file.
		/// </summary>
		public  bool PMAttackSpecified
	 	{
			get{ return PMAttack!=null && PMAttackHasVal; }
		}

		private bool PDefenceHasVal;
		public int _PDefence;
		[ProtoMember(3, IsRequired = true)]
		public  int PDefence
		{
			get{ return _PDefence;}
			set{ _PDefence=value; PDefenceHasVal=true; }
		}

	
		public  bool PDefenceSpecified
	 	{
			get{ return PDefence!=null && PDefenceHasVal; }
		}

		private bool MDefenceHasVal;
		public int _MDefence;
		[ProtoMember(4, IsRequired = true)]
		public  int MDefence
		{
			get{ return _MDefence;}
			set{ _MDefence=value; MDefenceHasVal=true; }
		}

	
		public  bool MDefenceSpecified
	 	{
			get{ return MDefence!=null && MDefenceHasVal; }
		}

		private bool HitHasVal;
		public int _Hit;
		[ProtoMember(5, IsRequired = true)]
		public  int Hit
		{
			get{ return _Hit;}
			set{ _Hit=value; HitHasVal=true; }
		}

	
		public  bool HitSpecified
	 	{
			get{ return Hit!=null && HitHasVal; }
		}

		private bool MissHasVal;
		public int _Miss;
		[ProtoMember(6, IsRequired = true)]
		public  int Miss
		{
			get{ return _Miss;}
			set{ _Miss=value; MissHasVal=true; }
		}

	
		public  bool MissSpecified
	 	{
			get{ return Miss!=null && MissHasVal; }
		}

		/// <summary>
		/// Critical and DeCritical, tags 7 and 8, are separate fields. No code here combines them
		/// or checks one against the other.
		/// </summary>
		private bool CriticalHasVal;
		public int _Critical;
		[ProtoMember(7, IsRequired = true)]
		public  int Critical
		{
			get{ return _Critical;}
			set{ _Critical=value; CriticalHasVal=true; }
		}

	
		public  bool CriticalSpecified
	 	{
			get{ return Critical!=null && CriticalHasVal; }
		}

		private bool DeCriticalHasVal;
		public int _DeCritical;
		[ProtoMember(8, IsRequired = true)]
		public  int DeCritical
		{
			get{ return _DeCritical;}
			set{ _DeCritical=value; DeCriticalHasVal=true; }
		}

	
		public  bool DeCriticalSpecified
	 	{
			get{ return DeCritical!=null && DeCriticalHasVal; }
		}

		private bool PenetrateHasVal;
		public int _Penetrate;
		[ProtoMember(9, IsRequired = true)]
		public  int Penetrate
		{
			get{ return _Penetrate;}
			set{ _Penetrate=value; PenetrateHasVal=true; }
		}

	
		public  bool PenetrateSpecified
	 	{
			get{ return Penetrate!=null && PenetrateHasVal; }
		}

		private bool TenacityHasVal;
		public int _Tenacity;
		[ProtoMember(10, IsRequired = true)]
		public  int Tenacity
		{
			get{ return _Tenacity;}
			set{ _Tenacity=value; TenacityHasVal=true; }
		}

	
		public  bool TenacitySpecified
	 	{
			get{ return Tenacity!=null && TenacityHasVal; }
		}

		/// <summary>
		/// CritDamInc and CritDamDec, tags 11 and 12, follow the same pattern. Neither has a range
		/// check, so negative values are stored and sent as given.
		/// </summary>
		private bool CritDamIncHasVal;
		public int _CritDamInc;
		[ProtoMember(11, IsRequired = true)]
		public  int CritDamInc
		{
			get{ return _CritDamInc;}
			set{ _CritDamInc=value; CritDamIncHasVal=true; }
		}

	
		public  bool CritDamIncSpecified
	 	{
			get{ return CritDamInc!=null && CritDamIncHasVal; }
		}

		private bool CritDamDecHasVal;
		public int _CritDamDec;
		[ProtoMember(12, IsRequired = true)]
		public  int CritDamDec
		{
			get{ return _CritDamDec;}
			set{ _CritDamDec=value; CritDamDecHasVal=true; }
		}

	
		public  bool CritDamDecSpecified
	 	{
			get{ return CritDamDec!=null && CritDamDecHasVal; }
		}

		/// <summary>
		/// GuildFormation is the last member at tag 13. A new member needs a tag number not used in
		/// this class.
		/// </summary>
		private bool GuildFormationHasVal;
		public int _GuildFormation;
		[ProtoMember(13, IsRequired = true)]
		public  int GuildFormation
		{
			get{ return _GuildFormation;}
			set{ _GuildFormation=value; GuildFormationHasVal=true; }
		}

	
		public  bool GuildFormationSpecified
	 	{
			get{ return GuildFormation!=null && GuildFormationHasVal; }
		}

	}

	// 邮件组
	[Message(1862)]
	[ProtoContract()]
	public class WELTATROMails
	{

		/// <summary>
		/// MailSerial is the only scalar in the group, at tag 1, and the entries follow in
		/// MailList.
		/// </summary>
		private bool MailSerialHasVal;
		public int _MailSerial;
		[ProtoMember(1, IsRequired = true)]
		public  int MailSerial
		{
			get{ return _MailSerial;}
			set{ _MailSerial=value; MailSerialHasVal=true; }
		}

	
		public  bool MailSerialSpecified
	 	{
			get{ return MailSerial!=null && MailSerialHasVal; }
		}

		/// <summary>
		/// A repeated member created empty, never null, so callers can Add without a check. An
		/// empty list writes no tag 2 entries. When decoding, protobuf-net adds items to the
		/// existing list.
		/// </summary>
		[ProtoMember(2)]
		public  List<WELTATROMailData> MailList = new List<WELTATROMailData>();
	}

	//WELTATROMail数据
	[Message(1863)]
	[ProtoContract()]
	public class WELTATROMailData
	{

		/// <summary>
		/// The mail entry has fifteen members. Tags 1 to 11 are marked IsRequired and tags 12 to 15
		/// are not; tag 8 is the attachment list.
		/// </summary>
		private bool ReceiverGuidHasVal;
		public long _ReceiverGuid;
		[ProtoMember(1, IsRequired = true)]
		public  long ReceiverGuid
		{
			get{ return _ReceiverGuid;}
			set{ _ReceiverGuid=value; ReceiverGuidHasVal=true; }
		}

	
		public  bool ReceiverGuidSpecified
	 	{
			get{ return ReceiverGuid!=null && ReceiverGuidHasVal; }
		}

		/// <summary>
		/// SendTime is a long like ReceiverGuid and MailGuid. The code does no conversion or range
		/// check on it.
		/// </summary>
		private bool SendTimeHasVal;
		public long _SendTime;
		[ProtoMember(2, IsRequired = true)]
		public  long SendTime
		{
			get{ return _SendTime;}
			set{ _SendTime=value; SendTimeHasVal=true; }
		}

	
		public  bool SendTimeSpecified
	 	{
			get{ return SendTime!=null && SendTimeHasVal; }
		}

		/// <summary>
		/// For a string, the Specified check also needs a non-null value. Example: Desc = null sets
		/// DescHasVal to true, but DescSpecified still returns false.
		/// </summary>
		private bool DescHasVal;
		public string _Desc;
		[ProtoMember(3, IsRequired = true)]
		public  string Desc
		{
			get{ return _Desc;}
			set{ _Desc=value; DescHasVal=true; }
		}

	
		public  bool DescSpecified
	 	{
			get{ return Desc!=null && DescHasVal; }
		}

		/// <summary>
		/// Title and Content, tags 4 and 5, follow the same string rule: null means not specified,
		/// whatever the flag says.
		/// </summary>
		private bool TitleHasVal;
		public string _Title;
		[ProtoMember(4, IsRequired = true)]
		public  string Title
		{
			get{ return _Title;}
			set{ _Title=value; TitleHasVal=true; }
		}

	
		public  bool TitleSpecified
	 	{
			get{ return Title!=null && TitleHasVal; }
		}

		private bool ContentHasVal;
		public string _Content;
		[ProtoMember(5, IsRequired = true)]
		public  string Content
		{
			get{ return _Content;}
			set{ _Content=value; ContentHasVal=true; }
		}

	
		public  bool ContentSpecified
	 	{
			get{ return Content!=null && ContentHasVal; }
		}

		private bool NpcIdHasVal;
		public int _NpcId;
		[ProtoMember(6, IsRequired = true)]
		public  int NpcId
		{
			get{ return _NpcId;}
			set{ _NpcId=value; NpcIdHasVal=true; }
		}

	
		public  bool NpcIdSpecified
	 	{
			get{ return NpcId!=null && NpcIdHasVal; }
		}

		/// <summary>
		/// Stored on its own. Nothing in this class keeps AttachmentNum equal to Attachments.Count,
		/// so code that sets one must set the other.
		/// </summary>
		private bool AttachmentNumHasVal;
		public int _AttachmentNum;
		[ProtoMember(7, IsRequired = true)]
		public  int AttachmentNum
		{
			get{ return _AttachmentNum;}
			set{ _AttachmentNum=value; AttachmentNumHasVal=true; }
		}

	
		public  bool AttachmentNumSpecified
	 	{
			get{ return AttachmentNum!=null && AttachmentNumHasVal; }
		}

		/// <summary>
		/// Repeated tag 8 sits between AttachmentNum (7) and MailState (9). It starts empty and has
		/// no HasVal or Specified pair.
		/// </summary>
		[ProtoMember(8)]
		public  List<WELTATROMailAttachment> Attachments = new List<WELTATROMailAttachment>();
		private bool MailStateHasVal;
		public int _MailState;
		[ProtoMember(9, IsRequired = true)]
		public  int MailState
		{
			get{ return _MailState;}
			set{ _MailState=value; MailStateHasVal=true; }
		}

	
		public  bool MailStateSpecified
	 	{
			get{ return MailState!=null && MailStateHasVal; }
		}

		private bool MailTypeHasVal;
		public int _MailType;
		[ProtoMember(10, IsRequired = true)]
		public  int MailType
		{
			get{ return _MailType;}
			set{ _MailType=value; MailTypeHasVal=true; }
		}

	
		public  bool MailTypeSpecified
	 	{
			get{ return MailType!=null && MailTypeHasVal; }
		}

		/// <summary>
		/// MailGuid is tag 11 even though it is declared after MailState and MailType. The wire
		/// format follows the tag numbers, not the order of declaration.
		/// </summary>
		private bool MailGuidHasVal;
		public long _MailGuid;
		[ProtoMember(11, IsRequired = true)]
		public  long MailGuid
		{
			get{ return _MailGuid;}
			set{ _MailGuid=value; MailGuidHasVal=true; }
		}

	
		public  bool MailGuidSpecified
	 	{
			get{ return MailGuid!=null && MailGuidHasVal; }
		}

		private bool ValidateTimeHasVal;
		public long _ValidateTime;
		/// <summary>
		/// Tags 12 to 15 have no IsRequired. Unlike tags 1 to 11, they are left to protobuf-net's
		/// default handling.
		/// </summary>
		[ProtoMember(12)]
		public  long ValidateTime
		{
			get{ return _ValidateTime;}
			set{ _ValidateTime=value; ValidateTimeHasVal=true; }
		}

	
		public  bool ValidateTimeSpecified
	 	{
			get{ return ValidateTime!=null && ValidateTimeHasVal; }
		}

		private bool LevelStartHasVal;
		public int _LevelStart;
		[ProtoMember(13)]
		public  int LevelStart
		{
			get{ return _LevelStart;}
			set{ _LevelStart=value; LevelStartHasVal=true; }
		}

	
		public  bool LevelStartSpecified
	 	{
			get{ return LevelStart!=null && LevelStartHasVal; }
		}

		private bool LevelEndHasVal;
		public int _LevelEnd;
		[ProtoMember(14)]
		public  int LevelEnd
		{
			get{ return _LevelEnd;}
			set{ _LevelEnd=value; LevelEndHasVal=true; }
		}

	
		public  bool LevelEndSpecified
	 	{
			get{ return LevelEnd!=null && LevelEndHasVal; }
		}

		/// <summary>
		/// The name is used as spelled; it is part of the public member surface.
		/// </summary>
		private bool StarCarftScoreLimitHasVal;
		public int _StarCarftScoreLimit;
		[ProtoMember(15)]
		public  int StarCarftScoreLimit
		{
			get{ return _StarCarftScoreLimit;}
			set{ _StarCarftScoreLimit=value; StarCarftScoreLimitHasVal=true; }
		}

	
		public  bool StarCarftScoreLimitSpecified
	 	{
			get{ return StarCarftScoreLimit!=null && StarCarftScoreLimitHasVal; }
		}
	}

	//WELTATROMailAttachment
	[Message(1864)]
	[ProtoContract()]
	public class WELTATROMailAttachment
	{

		/// <summary>
		/// Holds plain currency and experience amounts plus two nested message members, ComItem and
		/// EquipItem. All members but GuildMoney are marked IsRequired.
		/// </summary>
		private bool MailAttachmentTypeHasVal;
		public int _MailAttachmentType;
		[ProtoMember(1, IsRequired = true)]
		public  int MailAttachmentType
		{
			get{ return _MailAttachmentType;}
			set{ _MailAttachmentType=value; MailAttachmentTypeHasVal=true; }
		}

	
		public  bool MailAttachmentTypeSpecified
	 	{
			get{ return MailAttachmentType!=null && MailAttachmentTypeHasVal; }
		}

		private bool YuanBaoHasVal;
		public int _YuanBao;
		[ProtoMember(2, IsRequired = true)]
		public  int YuanBao
		{
			get{ return _YuanBao;}
			set{ _YuanBao=value; YuanBaoHasVal=true; }
		}

	
		public  bool YuanBaoSpecified
	 	{
			get{ return YuanBao!=null && YuanBaoHasVal; }
		}

		private bool MoneyHasVal;
		public int _Money;
		[ProtoMember(3, IsRequired = true)]
		public  int Money
		{
			get{ return _Money;}
			set{ _Money=value; MoneyHasVal=true; }
		}

	
		public  bool MoneySpecified
	 	{
			get{ return Money!=null && MoneyHasVal; }
		}

		private bool BindMoneyHasVal;
		public int _BindMoney;
		[ProtoMember(4, IsRequired = true)]
		public  int BindMoney
		{
			get{ return _BindMoney;}
			set{ _BindMoney=value; BindMoneyHasVal=true; }
		}

	
		public  bool BindMoneySpecified
	 	{
			get{ return BindMoney!=null && BindMoneyHasVal; }
		}

		private bool ExpHasVal;
		public int _Exp;
		[ProtoMember(5, IsRequired = true)]
		public  int Exp
		{
			get{ return _Exp;}
			set{ _Exp=value; ExpHasVal=true; }
		}

	
		public  bool ExpSpecified
	 	{
			get{ return Exp!=null && ExpHasVal; }
		}

		/// <summary>
		/// ComItem is a reference type, so ComItemSpecified is false while it is null, even after
		/// an explicit ComItem = null assignment.
		/// </summary>
		private bool ComItemHasVal;
		public WELTATROComItem _ComItem;
		[ProtoMember(6, IsRequired = true)]
		public  WELTATROComItem ComItem
		{
			get{ return _ComItem;}
			set{ _ComItem=value; ComItemHasVal=true; }
		}

	
		public  bool ComItemSpecified
	 	{
			get{ return ComItem!=null && ComItemHasVal; }
		}

		/// <summary>
		/// EquipItem follows the same rule as ComItem: it counts as specified only when it is
		/// non-null and has been set through the property.
		/// </summary>
		private bool EquipItemHasVal;
		public WELTATROEquipItem _EquipItem;
		[ProtoMember(7, IsRequired = true)]
		public  WELTATROEquipItem EquipItem
		{
			get{ return _EquipItem;}
			set{ _EquipItem=value; EquipItemHasVal=true; }
		}

	
		public  bool EquipItemSpecified
	 	{
			get{ return EquipItem!=null && EquipItemHasVal; }
		}

		/// <summary>
		/// A bool member, so the null test is always true. Example: IsReceived = false still makes
		/// IsReceivedSpecified true, because only the flag matters.
		/// </summary>
		private bool IsReceivedHasVal;
		public bool _IsReceived;
		[ProtoMember(8, IsRequired = true)]
		public  bool IsReceived
		{
			get{ return _IsReceived;}
			set{ _IsReceived=value; IsReceivedHasVal=true; }
		}

	
		public  bool IsReceivedSpecified
	 	{
			get{ return IsReceived!=null && IsReceivedHasVal; }
		}

		/// <summary>
		/// GuildMoney, tag 9, is the only member of this class without IsRequired.
		/// </summary>
		private bool GuildMoneyHasVal;
		public int _GuildMoney;
		[ProtoMember(9)]
		public  int GuildMoney
		{
			get{ return _GuildMoney;}
			set{ _GuildMoney=value; GuildMoneyHasVal=true; }
		}

	
		public  bool GuildMoneySpecified
	 	{
			get{ return GuildMoney!=null && GuildMoneyHasVal; }
		}
	}

    //WELTATROPvpMatchData
    [Message(1865)]
    [ProtoContract()]
    public class WELTATROPvpMatchData
    {

        /// <summary>
        /// Four required scalars, tags 1 to 4, are followed by three repeated lists, tags 5 to 7.
        /// </summary>
        private bool PlayerIdHasVal;
        public long _PlayerId;
        [ProtoMember(1, IsRequired = true)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }


        public bool PlayerIdSpecified
        {
            get { return PlayerId != null && PlayerIdHasVal; }
        }

        /// <summary>
        /// PlayerName is a string, so PlayerNameSpecified needs both the flag and a non-null value.
        /// </summary>
        private bool PlayerNameHasVal;
        public string _PlayerName;
        [ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; PlayerNameHasVal = true; }
        }


        public bool PlayerNameSpecified
        {
            get { return PlayerName != null && PlayerNameHasVal; }
        }

        private bool TeamIdHasVal;
        public int _TeamId;
        [ProtoMember(3, IsRequired = true)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; TeamIdHasVal = true; }
        }


        public bool TeamIdSpecified
        {
            get { return TeamId != null && TeamIdHasVal; }
        }

        private bool LeaderGuidHasVal;
        public long _LeaderGuid;
        [ProtoMember(4, IsRequired = true)]
        public long LeaderGuid
        {
            get { return _LeaderGuid; }
            set { _LeaderGuid = value; LeaderGuidHasVal = true; }
        }


        public bool LeaderGuidSpecified
        {
            get { return LeaderGuid != null && LeaderGuidHasVal; }
        }

        /// <summary>
        /// Three independent lists that each start empty. No code here ties their lengths or orders
        /// together, so any pairing by index is up to the callers.
        /// </summary>
        [ProtoMember(5)]
        public List<long> PlayerGuidList = new List<long>();
        [ProtoMember(6)]
        public List<int> PlayerLevelList = new List<int>();
        [ProtoMember(7)]
        public List<int> PlayerRealmList = new List<int>();
    }

    //WELTATROPvpRankData
    [Message(1866)]
    [ProtoContract()]
    public class WELTATROPvpRankData
    {

        /// <summary>
        /// Eleven required members, tags 1 to 11. PlayerId and TimeStamp are long and the others
        /// are int or string.
        /// </summary>
        private bool PlayerIdHasVal;
        public long _PlayerId;
        [ProtoMember(1, IsRequired = true)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; PlayerIdHasVal = true; }
        }


        public bool PlayerIdSpecified
        {
            get { return PlayerId != null && PlayerIdHasVal; }
        }

        private bool PlayerNameHasVal;
        public string _PlayerName;
        [ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; PlayerNameHasVal = true; }
        }


        public bool PlayerNameSpecified
        {
            get { return PlayerName != null && PlayerNameHasVal; }
        }

        private bool WinNumHasVal;
        public int _WinNum;
        [ProtoMember(3, IsRequired = true)]
        public int WinNum
        {
            get { return _WinNum; }
            set { _WinNum = value; WinNumHasVal = true; }
        }


        public bool WinNumSpecified
        {
            get { return WinNum != null && WinNumHasVal; }
        }

        private bool LoseNumHasVal;
        public int _LoseNum;
        [ProtoMember(4, IsRequired = true)]
        public int LoseNum
        {
            get { return _LoseNum; }
            set { _LoseNum = value; LoseNumHasVal = true; }
        }


        public bool LoseNumSpecified
        {
            get { return LoseNum != null && LoseNumHasVal; }
        }

        private bool WinningStreakHasVal;
        public int _WinningStreak;
        [ProtoMember(5, IsRequired = true)]
        public int WinningStreak
        {
            get { return _WinningStreak; }
            set { _WinningStreak = value; WinningStreakHasVal = true; }
        }


        public bool WinningStreakSpecified
        {
            get { return WinningStreak != null && WinningStreakHasVal; }
        }

        /// <summary>
        /// MaxWinningStreak is stored apart from WinningStreak. This class never compares or
        /// updates one from the other.
        /// </summary>
        private bool MaxWinningStreakHasVal;
        public int _MaxWinningStreak;
        [ProtoMember(6, IsRequired = true)]
        public int MaxWinningStreak
        {
            get { return _MaxWinningStreak; }
            set { _MaxWinningStreak = value; MaxWinningStreakHasVal = true; }
        }


        public bool MaxWinningStreakSpecified
        {
            get { return MaxWinningStreak != null && MaxWinningStreakHasVal; }
        }

        private bool ScoreHasVal;
        public int _Score;
        [ProtoMember(7, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }


        public bool ScoreSpecified
        {
            get { return Score != null && ScoreHasVal; }
        }

        private bool RankHasVal;
        public int _Rank;
        [ProtoMember(8, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }


        public bool RankSpecified
        {
            get { return Rank != null && RankHasVal; }
        }

        /// <summary>
        /// A long with no conversion or validation here. Its meaning is set by whoever fills it in.
        /// </summary>
        private bool TimeStampHasVal;
        public long _TimeStamp;
        [ProtoMember(9, IsRequired = true)]
        public long TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; TimeStampHasVal = true; }
        }


        public bool TimeStampSpecified
        {
            get { return TimeStamp != null && TimeStampHasVal; }
        }

        private bool RealmLevelHasVal;
        public int _RealmLevel;
        [ProtoMember(10, IsRequired = true)]
        public int RealmLevel
        {
            get { return _RealmLevel; }
            set { _RealmLevel = value; RealmLevelHasVal = true; }
        }


        public bool RealmLevelSpecified
        {
            get { return RealmLevel != null && RealmLevelHasVal; }
        }

        private bool VipLevelHasVal;
        public int _VipLevel;
        [ProtoMember(11, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; VipLevelHasVal = true; }
        }


        public bool VipLevelSpecified
        {
            get { return VipLevel != null && VipLevelHasVal; }
        }

    }

    //WELTATROPvpTopPlayer
    [Message(1867)]
    [ProtoContract()]
    public class WELTATROPvpTopPlayer
    {

        /// <summary>
        /// Rank is tag 1 here but tag 8 in WELTATROPvpRankData. Tag numbers only need to be unique
        /// within one class.
        /// </summary>
        private bool RankHasVal;
        public int _Rank;
        [ProtoMember(1, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }


        public bool RankSpecified
        {
            get { return Rank != null && RankHasVal; }
        }

        private bool PlayerNameHasVal;
        public string _PlayerName;
        [ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; PlayerNameHasVal = true; }
        }


        public bool PlayerNameSpecified
        {
            get { return PlayerName != null && PlayerNameHasVal; }
        }

        /// <summary>
        /// WinNum and LoseNum mirror the rank data fields but have their own tags (3 and 4) in this
        /// message.
        /// </summary>
        private bool WinNumHasVal;
        public int _WinNum;
        [ProtoMember(3, IsRequired = true)]
        public int WinNum
        {
            get { return _WinNum; }
            set { _WinNum = value; WinNumHasVal = true; }
        }


        public bool WinNumSpecified
        {
            get { return WinNum != null && WinNumHasVal; }
        }

        private bool LoseNumHasVal;
        public int _LoseNum;
        [ProtoMember(4, IsRequired = true)]
        public int LoseNum
        {
            get { return _LoseNum; }
            set { _LoseNum = value; LoseNumHasVal = true; }
        }


        public bool LoseNumSpecified
        {
            get { return LoseNum != null && LoseNumHasVal; }
        }

        private bool ScoreHasVal;
        public int _Score;
        [ProtoMember(5, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }


        public bool ScoreSpecified
        {
            get { return Score != null && ScoreHasVal; }
        }

        private bool RealmLevelHasVal;
        public int _RealmLevel;
        [ProtoMember(6, IsRequired = true)]
        public int RealmLevel
        {
            get { return _RealmLevel; }
            set { _RealmLevel = value; RealmLevelHasVal = true; }
        }


        public bool RealmLevelSpecified
        {
            get { return RealmLevel != null && RealmLevelHasVal; }
        }

        private bool VipLevelHasVal;
        public int _VipLevel;
        [ProtoMember(7, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; VipLevelHasVal = true; }
        }


        public bool VipLevelSpecified
        {
            get { return VipLevel != null && VipLevelHasVal; }
        }

    }

    //WELTATROPvpWinningStreak
    [Message(1868)]
    [ProtoContract()]
    public class WELTATROPvpWinningStreak
    {
        /// <summary>
        /// The declaration order here (tag 2 first, then 1, 4, 3) differs from the tag order.
        /// Reordering declarations leaves the wire format unchanged, but renumbering a tag changes
        /// it.
        /// </summary>
        [ProtoMember(2)]
        public List<long> PlayerGuidWin = new List<long>();

        private bool PlayerNameWinHasVal;
        public string _PlayerNameWin;
        [ProtoMember(1, IsRequired = true)]
        public string PlayerNameWin
        {
            get { return _PlayerNameWin; }
            set { _PlayerNameWin = value; PlayerNameWinHasVal = true; }
        }


        public bool PlayerNameWinSpecified
        {
            get { return PlayerNameWin != null && PlayerNameWinHasVal; }
        }

        [ProtoMember(4)]
        public List<long> PlayerGuidLose = new List<long>();

        private bool PlayerNameLoseHasVal;
        public string _PlayerNameLose;
        [ProtoMember(3, IsRequired = true)]
        public string PlayerNameLose
        {
            get { return _PlayerNameLose; }
            set { _PlayerNameLose = value; PlayerNameLoseHasVal = true; }
        }


        public bool PlayerNameLoseSpecified
        {
            get { return PlayerNameLose != null && PlayerNameLoseHasVal; }
        }

        /// <summary>
        /// PlayerMatchNumWin and PlayerMatchNumLose (tags 5 and 6) are independent of PlayerGuidWin
        /// and PlayerGuidLose. Nothing here keeps their lengths aligned.
        /// </summary>
        [ProtoMember(5)]
        public List<int> PlayerMatchNumWin = new List<int>();
        [ProtoMember(6)]
        public List<int> PlayerMatchNumLose = new List<int>();

        private bool WinningStreakHasVal;
        public int _WinningStreak;
        [ProtoMember(7, IsRequired = true)]
        public int WinningStreak
        {
            get { return _WinningStreak; }
            set { _WinningStreak = value; WinningStreakHasVal = true; }
        }


        public bool WinningStreakSpecified
        {
            get { return WinningStreak != null && WinningStreakHasVal; }
        }

        /// <summary>
        /// A bool member, so IsShutDownSpecified depends only on the flag, and setting false still
        /// counts as specified.
        /// </summary>
        private bool IsShutDownHasVal;
        public bool _IsShutDown;
        [ProtoMember(8, IsRequired = true)]
        public bool IsShutDown
        {
            get { return _IsShutDown; }
            set { _IsShutDown = value; IsShutDownHasVal = true; }
        }


        public bool IsShutDownSpecified
        {
            get { return IsShutDown != null && IsShutDownHasVal; }
        }

    }

    //WELTATROPvpFailureReason
    [Message(1869)]
    [ProtoContract()]
    public class WELTATROPvpFailureReason
    {

        /// <summary>
        /// Only two members: a string name at tag 1 and an int code at tag 2, both marked
        /// IsRequired.
        /// </summary>
        private bool PlayerNameHasVal;
        public string _PlayerName;
        [ProtoMember(1, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; PlayerNameHasVal = true; }
        }


        public bool PlayerNameSpecified
        {
            get { return PlayerName != null && PlayerNameHasVal; }
        }

        /// <summary>
        /// Reason is sent as a raw int. This class does no mapping or validation of the value.
        /// </summary>
        private bool ReasonHasVal;
        public int _Reason;
        [ProtoMember(2, IsRequired = true)]
        public int Reason
        {
            get { return _Reason; }
            set { _Reason = value; ReasonHasVal = true; }
        }


        public bool ReasonSpecified
        {
            get { return Reason != null && ReasonHasVal; }
        }

    }

}
