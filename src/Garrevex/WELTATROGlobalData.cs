/*
 * Declares protobuf-net message contracts: WELTATROGlobalData is a large aggregate of counters,
 * activity ids, nested objects and repeated lists, and it nests WELTATRORankActData,
 * WELTATROLastActivityData (which holds WELTATROLastActivity entries) and WELTATROSceneBossInfo as
 * the element type of its SceneBoss list. Every scalar or single-object member follows one
 * pattern: a public underscore backing field, a private HasVal flag, a ProtoMember property whose
 * setter stores the value and raises the flag, and a read-only Specified property that reports
 * presence. Repeated members are plain public List fields that start empty and carry no flag.
 * Presence is therefore recorded only when a value passes through a property setter, whether
 * application code assigns it or the deserializer fills the annotated property.
 */
namespace Garrevex
{
	/// <summary>
	/// Marked as message 1931 through the Message attribute alongside the protobuf contract. On the
	/// protobuf wire only the ProtoMember numbers (1 through 67 here) identify members, so changing
	/// or reusing a number breaks agreement with data already encoded, while the member names play
	/// no part in the encoding.
	/// </summary>
	[ProtoBuf.ProtoContract]
	[Message((ushort)1931)]
	public class WELTATROGlobalData
	{
		/// <summary>
		/// Presence flag for CouplesCount. Only the property setter writes it, and only ever to
		/// true; nothing in this file clears it, so once raised it stays raised for the life of the
		/// instance. Every HasVal flag in this file behaves the same way.
		/// </summary>
		private bool CouplesCountHasVal;

		/// <summary>
		/// The backing field is public, so code can assign _CouplesCount directly. That changes the
		/// value the property returns and serializes, but it leaves CouplesCountHasVal untouched,
		/// so CouplesCountSpecified stays false. Every underscore field here has the same effect.
		/// </summary>
		public int _CouplesCount;

		private bool KingDataHasVal;

		/// <summary>
		/// May hold null. A null value and a value that was never assigned both make
		/// KingDataSpecified report false, although for different reasons: the null check in one
		/// case and the flag in the other.
		/// </summary>
		public WELTATROKingData _KingData;

		private bool YunGouDataHasVal;

		public WELTATROYunGouData _YunGouData;

		private bool m_RankActDataHasVal;

		public WELTATRORankActData _m_RankActData;

		private bool WorldCupDataHasVal;

		public WELTATROWorldCupData _WorldCupData;

		private bool ActivePlayerCountHasVal;

		public int _ActivePlayerCount;

		private bool OldActivePlayerCountHasVal;

		public int _OldActivePlayerCount;

		private bool TianXingBaoGeActivityIdHasVal;

		public int _TianXingBaoGeActivityId;

		private bool LastActivityDataHasVal;

		public WELTATROLastActivityData _LastActivityData;

		private bool RandomBossCountHasVal;

		public int _RandomBossCount;

		private bool OtherServerPlayerCountHasVal;

		public int _OtherServerPlayerCount;

		private bool OldOtherServerPlayerCountHasVal;

		public int _OldOtherServerPlayerCount;

		private bool DropItemCacheGuidHasVal;

		public long _DropItemCacheGuid;

		private bool LevelSealDataHasVal;

		public WELTATROGlobalLevelSealData _LevelSealData;

		private bool GongChengBossLevelHasVal;

		public int _GongChengBossLevel;

		private bool LevelRewardDataHasVal;

		public WELTATROLevelRewardData _LevelRewardData;

		private bool GlobalLuckyPacketSerialHasVal;

		public int _GlobalLuckyPacketSerial;

		private bool CardRankActIdHasVal;

		public int _CardRankActId;

		private bool LoveManRankActIdHasVal;

		public int _LoveManRankActId;

		private bool LoveGirlRankActIdHasVal;

		public int _LoveGirlRankActId;

		private bool ActivityCommonDataHasVal;

		public WELTATROActivityCommonData _ActivityCommonData;

		private bool StarWishActIdHasVal;

		public int _StarWishActId;

		private bool BattlefieldPlayerDataHasVal;

		public WELTATROBattlefieldPlayerData _BattlefieldPlayerData;

		private bool ClearBattlefieldBattleTimeHasVal;

		public long _ClearBattlefieldBattleTime;

		private bool QiYuanBaoGeActivityIdHasVal;

		public int _QiYuanBaoGeActivityId;

		private bool JuBaoPenActivityIdHasVal;

		public int _JuBaoPenActivityId;

		private bool PrayRecordHasVal;

		public WELTATROPrayRecordData _PrayRecord;

		private bool NiuDanJiActivityIdHasVal;

		public int _NiuDanJiActivityId;

		private bool JuBaoFuDaiDataHasVal;

		public WELTATROJuBaoFuDaiData _JuBaoFuDaiData;

		private bool JuBaoFuDaiLotteryActivityIdHasVal;

		public int _JuBaoFuDaiLotteryActivityId;

		private bool ArenaDataHasVal;

		public WELTATROArenaData _ArenaData;

		private bool LastYueKaTickDayHasVal;

		public int _LastYueKaTickDay;

		/// <summary>
		/// Required member 1. Setting it to 0 still marks it present, which is how an explicit zero
		/// is told apart from the default zero of a new instance. After CouplesCount = 0,
		/// CouplesCountSpecified is true; on a fresh object it is false, even though CouplesCount
		/// reads 0 in both cases.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CouplesCount
		{
			get
			{
				return this._CouplesCount;
			}
			set
			{
				this._CouplesCount = value;
				this.CouplesCountHasVal = true;
			}
		}

		/// <summary>
		/// The result comes only from the flag, never from the stored value, so any int, including
		/// 0 or a negative number, reads as specified once it has been set through the property.
		/// </summary>
		public bool CouplesCountSpecified
		{
			get
			{
				int couplesCount = this.CouplesCount;
				return this.CouplesCountHasVal;
			}
		}

		/// <summary>
		/// Repeated members need no flag. Each starts as an empty list, so callers can Add without
		/// a null check, and a list with no elements contributes no entries to the encoded message.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public System.Collections.Generic.List<WELTATROBossAttention> BossAttentionInfo = new System.Collections.Generic.List<WELTATROBossAttention>();

		/// <summary>
		/// TopList and CommonList share the DropItemNotice element type. Only tags 3 and 4 keep
		/// them apart in the encoded form, just as tags 22 and 23 do for WorldTopList and
		/// WorldCommontList.
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public System.Collections.Generic.List<DropItemNotice> TopList = new System.Collections.Generic.List<DropItemNotice>();

		[ProtoBuf.ProtoMember(4)]
		public System.Collections.Generic.List<DropItemNotice> CommonList = new System.Collections.Generic.List<DropItemNotice>();

		/// <summary>
		/// EquipList (tag 5) and WorldEquipList (tag 24) both hold ChatShowEquip items, so putting
		/// an item in the wrong list is not caught by any type check.
		/// </summary>
		[ProtoBuf.ProtoMember(5)]
		public System.Collections.Generic.List<ChatShowEquip> EquipList = new System.Collections.Generic.List<ChatShowEquip>();

		[ProtoBuf.ProtoMember(6)]
		public System.Collections.Generic.List<WELTATROClearPushData> ClearPushList = new System.Collections.Generic.List<WELTATROClearPushData>();

		/// <summary>
		/// For object members, the setter raises the flag even when it is given null. The Specified
		/// property below adds the null test to cover that case.
		/// </summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public WELTATROKingData KingData
		{
			get
			{
				return this._KingData;
			}
			set
			{
				this._KingData = value;
				this.KingDataHasVal = true;
			}
		}

		/// <summary>
		/// This requires both a non-null value and the flag. Traced: after KingData = null,
		/// KingDataHasVal is true but this returns false; after any non-null instance is assigned,
		/// it returns true; on a fresh object it returns false because the flag is still false.
		/// </summary>
		public bool KingDataSpecified
		{
			get
			{
				return this.KingData != null && this.KingDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(8)]
		public System.Collections.Generic.List<int> m_LevelGiftsNum = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Follows the same required-object pattern as KingData, and YunGouDataSpecified below
		/// applies the same test of a non-null value plus the flag.
		/// </summary>
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public WELTATROYunGouData YunGouData
		{
			get
			{
				return this._YunGouData;
			}
			set
			{
				this._YunGouData = value;
				this.YunGouDataHasVal = true;
			}
		}

		public bool YunGouDataSpecified
		{
			get
			{
				return this.YunGouData != null && this.YunGouDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(10)]
		public System.Collections.Generic.List<WELTATRORechargeTask> UncompletedRechargeList = new System.Collections.Generic.List<WELTATRORechargeTask>();

		/// <summary>
		/// This holds a WELTATRORankActData whose own ints use the same flag pattern, so presence
		/// is tracked at two levels. m_RankActDataSpecified tells whether the nested object was
		/// set, and each CurActivity Specified property inside it tells whether that particular int
		/// was set.
		/// </summary>
		[ProtoBuf.ProtoMember(11, IsRequired = true)]
		public WELTATRORankActData m_RankActData
		{
			get
			{
				return this._m_RankActData;
			}
			set
			{
				this._m_RankActData = value;
				this.m_RankActDataHasVal = true;
			}
		}

		public bool m_RankActDataSpecified
		{
			get
			{
				return this.m_RankActData != null && this.m_RankActDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(12)]
		public System.Collections.Generic.List<WELTATROTianXingBaoGeRecord> m_TianXingBaoGeRecord = new System.Collections.Generic.List<WELTATROTianXingBaoGeRecord>();

		/// <summary>
		/// Each WELTATROSceneBossInfo entry carries its own SceneId and BossNum flags. The List
		/// does not remove duplicates, so two entries with the same scene id are both kept.
		/// </summary>
		[ProtoBuf.ProtoMember(13)]
		public System.Collections.Generic.List<WELTATROSceneBossInfo> SceneBoss = new System.Collections.Generic.List<WELTATROSceneBossInfo>();

		[ProtoBuf.ProtoMember(14)]
		public System.Collections.Generic.List<WELTATROUserLadderRecord> LadderRecored1v1 = new System.Collections.Generic.List<WELTATROUserLadderRecord>();

		[ProtoBuf.ProtoMember(15, IsRequired = true)]
		public WELTATROWorldCupData WorldCupData
		{
			get
			{
				return this._WorldCupData;
			}
			set
			{
				this._WorldCupData = value;
				this.WorldCupDataHasVal = true;
			}
		}

		public bool WorldCupDataSpecified
		{
			get
			{
				return this.WorldCupData != null && this.WorldCupDataHasVal;
			}
		}

		/// <summary>
		/// Among the scalar and object members, only tags 1, 7, 9, 11, 15, 33 and 35 are marked
		/// IsRequired = true. This one and the rest are false, and apart from that setting they use
		/// the identical flag pattern.
		/// </summary>
		[ProtoBuf.ProtoMember(16, IsRequired = false)]
		public int ActivePlayerCount
		{
			get
			{
				return this._ActivePlayerCount;
			}
			set
			{
				this._ActivePlayerCount = value;
				this.ActivePlayerCountHasVal = true;
			}
		}

		/// <summary>
		/// Like every int and long Specified getter in this file, this one depends only on
		/// ActivePlayerCountHasVal.
		/// </summary>
		public bool ActivePlayerCountSpecified
		{
			get
			{
				int activePlayerCount = this.ActivePlayerCount;
				return this.ActivePlayerCountHasVal;
			}
		}

		/// <summary>
		/// This is flagged independently of ActivePlayerCount (tag 16). Setting one never marks the
		/// other, so an instance can carry either value alone, and likewise the pair at tags 26 and
		/// 27.
		/// </summary>
		[ProtoBuf.ProtoMember(17, IsRequired = false)]
		public int OldActivePlayerCount
		{
			get
			{
				return this._OldActivePlayerCount;
			}
			set
			{
				this._OldActivePlayerCount = value;
				this.OldActivePlayerCountHasVal = true;
			}
		}

		public bool OldActivePlayerCountSpecified
		{
			get
			{
				int oldActivePlayerCount = this.OldActivePlayerCount;
				return this.OldActivePlayerCountHasVal;
			}
		}

		[ProtoBuf.ProtoMember(18)]
		public System.Collections.Generic.List<WELTATROTianDaoShengYuanRank> m_TianDaoShengYuanRank = new System.Collections.Generic.List<WELTATROTianDaoShengYuanRank>();

		[ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int TianXingBaoGeActivityId
		{
			get
			{
				return this._TianXingBaoGeActivityId;
			}
			set
			{
				this._TianXingBaoGeActivityId = value;
				this.TianXingBaoGeActivityIdHasVal = true;
			}
		}

		public bool TianXingBaoGeActivityIdSpecified
		{
			get
			{
				int tianXingBaoGeActivityId = this.TianXingBaoGeActivityId;
				return this.TianXingBaoGeActivityIdHasVal;
			}
		}

		/// <summary>
		/// Optional wrapper object. Assigning an instance whose LastActivityList is empty still
		/// makes LastActivityDataSpecified true, because the check looks only at null and the flag,
		/// not at the list's contents.
		/// </summary>
		[ProtoBuf.ProtoMember(20, IsRequired = false)]
		public WELTATROLastActivityData LastActivityData
		{
			get
			{
				return this._LastActivityData;
			}
			set
			{
				this._LastActivityData = value;
				this.LastActivityDataHasVal = true;
			}
		}

		public bool LastActivityDataSpecified
		{
			get
			{
				return this.LastActivityData != null && this.LastActivityDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(21, IsRequired = false)]
		public int RandomBossCount
		{
			get
			{
				return this._RandomBossCount;
			}
			set
			{
				this._RandomBossCount = value;
				this.RandomBossCountHasVal = true;
			}
		}

		public bool RandomBossCountSpecified
		{
			get
			{
				int randomBossCount = this.RandomBossCount;
				return this.RandomBossCountHasVal;
			}
		}

		/// <summary>
		/// WorldTopList, WorldCommontList and WorldEquipList (tags 22 to 24) reuse the element
		/// types of tags 3 to 5. Only the tag number distinguishes them on the wire.
		/// </summary>
		[ProtoBuf.ProtoMember(22)]
		public System.Collections.Generic.List<DropItemNotice> WorldTopList = new System.Collections.Generic.List<DropItemNotice>();

		[ProtoBuf.ProtoMember(23)]
		public System.Collections.Generic.List<DropItemNotice> WorldCommontList = new System.Collections.Generic.List<DropItemNotice>();

		[ProtoBuf.ProtoMember(24)]
		public System.Collections.Generic.List<ChatShowEquip> WorldEquipList = new System.Collections.Generic.List<ChatShowEquip>();

		[ProtoBuf.ProtoMember(25)]
		public System.Collections.Generic.List<WELTATROMarryInfo> m_MarryInfo = new System.Collections.Generic.List<WELTATROMarryInfo>();

		[ProtoBuf.ProtoMember(26, IsRequired = false)]
		public int OtherServerPlayerCount
		{
			get
			{
				return this._OtherServerPlayerCount;
			}
			set
			{
				this._OtherServerPlayerCount = value;
				this.OtherServerPlayerCountHasVal = true;
			}
		}

		public bool OtherServerPlayerCountSpecified
		{
			get
			{
				int otherServerPlayerCount = this.OtherServerPlayerCount;
				return this.OtherServerPlayerCountHasVal;
			}
		}

		[ProtoBuf.ProtoMember(27, IsRequired = false)]
		public int OldOtherServerPlayerCount
		{
			get
			{
				return this._OldOtherServerPlayerCount;
			}
			set
			{
				this._OldOtherServerPlayerCount = value;
				this.OldOtherServerPlayerCountHasVal = true;
			}
		}

		public bool OldOtherServerPlayerCountSpecified
		{
			get
			{
				int oldOtherServerPlayerCount = this.OldOtherServerPlayerCount;
				return this.OldOtherServerPlayerCountHasVal;
			}
		}

		/// <summary>
		/// Because this is a long, the full 64-bit range is stored unchanged. Presence is judged
		/// only by DropItemCacheGuidHasVal, so a value of 0 set through the property counts as
		/// specified.
		/// </summary>
		[ProtoBuf.ProtoMember(28, IsRequired = false)]
		public long DropItemCacheGuid
		{
			get
			{
				return this._DropItemCacheGuid;
			}
			set
			{
				this._DropItemCacheGuid = value;
				this.DropItemCacheGuidHasVal = true;
			}
		}

		public bool DropItemCacheGuidSpecified
		{
			get
			{
				long dropItemCacheGuid = this.DropItemCacheGuid;
				return this.DropItemCacheGuidHasVal;
			}
		}

		[ProtoBuf.ProtoMember(29, IsRequired = false)]
		public WELTATROGlobalLevelSealData LevelSealData
		{
			get
			{
				return this._LevelSealData;
			}
			set
			{
				this._LevelSealData = value;
				this.LevelSealDataHasVal = true;
			}
		}

		public bool LevelSealDataSpecified
		{
			get
			{
				return this.LevelSealData != null && this.LevelSealDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(30, IsRequired = false)]
		public int GongChengBossLevel
		{
			get
			{
				return this._GongChengBossLevel;
			}
			set
			{
				this._GongChengBossLevel = value;
				this.GongChengBossLevelHasVal = true;
			}
		}

		public bool GongChengBossLevelSpecified
		{
			get
			{
				int gongChengBossLevel = this.GongChengBossLevel;
				return this.GongChengBossLevelHasVal;
			}
		}

		[ProtoBuf.ProtoMember(31)]
		public System.Collections.Generic.List<WELTATROChiJiRankData> ChiJiRankData = new System.Collections.Generic.List<WELTATROChiJiRankData>();

		[ProtoBuf.ProtoMember(32)]
		public System.Collections.Generic.List<MondayLuckDrawNotice> GlobalList = new System.Collections.Generic.List<MondayLuckDrawNotice>();

		/// <summary>
		/// This is required (tag 33), while the object members at tags 20, 29, 41, 45, 53, 58 and
		/// 61 are optional. The Specified test is the same for all of them.
		/// </summary>
		[ProtoBuf.ProtoMember(33, IsRequired = true)]
		public WELTATROLevelRewardData LevelRewardData
		{
			get
			{
				return this._LevelRewardData;
			}
			set
			{
				this._LevelRewardData = value;
				this.LevelRewardDataHasVal = true;
			}
		}

		public bool LevelRewardDataSpecified
		{
			get
			{
				return this.LevelRewardData != null && this.LevelRewardDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(34)]
		public System.Collections.Generic.List<WELTATROGuildLuckyPacket> GlobalLuckyPackets = new System.Collections.Generic.List<WELTATROGuildLuckyPacket>();

		/// <summary>
		/// Required int 35. The setter stores whatever it is given, with no range check and no
		/// increment, so any change to the number happens entirely in the caller.
		/// </summary>
		[ProtoBuf.ProtoMember(35, IsRequired = true)]
		public int GlobalLuckyPacketSerial
		{
			get
			{
				return this._GlobalLuckyPacketSerial;
			}
			set
			{
				this._GlobalLuckyPacketSerial = value;
				this.GlobalLuckyPacketSerialHasVal = true;
			}
		}

		public bool GlobalLuckyPacketSerialSpecified
		{
			get
			{
				int globalLuckyPacketSerial = this.GlobalLuckyPacketSerial;
				return this.GlobalLuckyPacketSerialHasVal;
			}
		}

		[ProtoBuf.ProtoMember(36)]
		public System.Collections.Generic.List<WELTATROBossFirstKillInfo> BossFirstKillInfo = new System.Collections.Generic.List<WELTATROBossFirstKillInfo>();

		/// <summary>
		/// HistoryDuoBaoData and HistoryGmHaoLiData share the WELTATROHistoryDuoBaoData element type.
		/// Tags 37 and 67 keep them separate.
		/// </summary>
		[ProtoBuf.ProtoMember(37)]
		public System.Collections.Generic.List<WELTATROHistoryDuoBaoData> HistoryDuoBaoData = new System.Collections.Generic.List<WELTATROHistoryDuoBaoData>();

		/// <summary>
		/// CardRankActId, LoveManRankActId and LoveGirlRankActId (tags 38 to 40) are independent
		/// optional ints. Each has its own flag and its own Specified property.
		/// </summary>
		[ProtoBuf.ProtoMember(38, IsRequired = false)]
		public int CardRankActId
		{
			get
			{
				return this._CardRankActId;
			}
			set
			{
				this._CardRankActId = value;
				this.CardRankActIdHasVal = true;
			}
		}

		public bool CardRankActIdSpecified
		{
			get
			{
				int cardRankActId = this.CardRankActId;
				return this.CardRankActIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(39, IsRequired = false)]
		public int LoveManRankActId
		{
			get
			{
				return this._LoveManRankActId;
			}
			set
			{
				this._LoveManRankActId = value;
				this.LoveManRankActIdHasVal = true;
			}
		}

		public bool LoveManRankActIdSpecified
		{
			get
			{
				int loveManRankActId = this.LoveManRankActId;
				return this.LoveManRankActIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(40, IsRequired = false)]
		public int LoveGirlRankActId
		{
			get
			{
				return this._LoveGirlRankActId;
			}
			set
			{
				this._LoveGirlRankActId = value;
				this.LoveGirlRankActIdHasVal = true;
			}
		}

		public bool LoveGirlRankActIdSpecified
		{
			get
			{
				int loveGirlRankActId = this.LoveGirlRankActId;
				return this.LoveGirlRankActIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(41, IsRequired = false)]
		public WELTATROActivityCommonData ActivityCommonData
		{
			get
			{
				return this._ActivityCommonData;
			}
			set
			{
				this._ActivityCommonData = value;
				this.ActivityCommonDataHasVal = true;
			}
		}

		public bool ActivityCommonDataSpecified
		{
			get
			{
				return this.ActivityCommonData != null && this.ActivityCommonDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(42)]
		public System.Collections.Generic.List<StarWishNotice> GlobalStarWishList = new System.Collections.Generic.List<StarWishNotice>();

		[ProtoBuf.ProtoMember(43)]
		public System.Collections.Generic.List<WELTATROBossBanUser> BanOrLiftBanList = new System.Collections.Generic.List<WELTATROBossBanUser>();

		[ProtoBuf.ProtoMember(44, IsRequired = false)]
		public int StarWishActId
		{
			get
			{
				return this._StarWishActId;
			}
			set
			{
				this._StarWishActId = value;
				this.StarWishActIdHasVal = true;
			}
		}

		public bool StarWishActIdSpecified
		{
			get
			{
				int starWishActId = this.StarWishActId;
				return this.StarWishActIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(45, IsRequired = false)]
		public WELTATROBattlefieldPlayerData BattlefieldPlayerData
		{
			get
			{
				return this._BattlefieldPlayerData;
			}
			set
			{
				this._BattlefieldPlayerData = value;
				this.BattlefieldPlayerDataHasVal = true;
			}
		}

		public bool BattlefieldPlayerDataSpecified
		{
			get
			{
				return this.BattlefieldPlayerData != null && this.BattlefieldPlayerDataHasVal;
			}
		}

		/// <summary>
		/// A long that is stored exactly as given. As with the other longs here, it is flagged only
		/// through this setter, and assigning _ClearBattlefieldBattleTime directly leaves it
		/// unspecified.
		/// </summary>
		[ProtoBuf.ProtoMember(46, IsRequired = false)]
		public long ClearBattlefieldBattleTime
		{
			get
			{
				return this._ClearBattlefieldBattleTime;
			}
			set
			{
				this._ClearBattlefieldBattleTime = value;
				this.ClearBattlefieldBattleTimeHasVal = true;
			}
		}

		public bool ClearBattlefieldBattleTimeSpecified
		{
			get
			{
				long clearBattlefieldBattleTime = this.ClearBattlefieldBattleTime;
				return this.ClearBattlefieldBattleTimeHasVal;
			}
		}

		[ProtoBuf.ProtoMember(47)]
		public System.Collections.Generic.List<BaoLunDrawNotice> GlobalBaoLunList = new System.Collections.Generic.List<BaoLunDrawNotice>();

		/// <summary>
		/// QiYuanBaoGeRecord and NiuDanJiRecord both carry WELTATRORewardDrop elements, under tags 48
		/// and 56.
		/// </summary>
		[ProtoBuf.ProtoMember(48)]
		public System.Collections.Generic.List<WELTATRORewardDrop> QiYuanBaoGeRecord = new System.Collections.Generic.List<WELTATRORewardDrop>();

		[ProtoBuf.ProtoMember(49, IsRequired = false)]
		public int QiYuanBaoGeActivityId
		{
			get
			{
				return this._QiYuanBaoGeActivityId;
			}
			set
			{
				this._QiYuanBaoGeActivityId = value;
				this.QiYuanBaoGeActivityIdHasVal = true;
			}
		}

		public bool QiYuanBaoGeActivityIdSpecified
		{
			get
			{
				int qiYuanBaoGeActivityId = this.QiYuanBaoGeActivityId;
				return this.QiYuanBaoGeActivityIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(50, IsRequired = false)]
		public int JuBaoPenActivityId
		{
			get
			{
				return this._JuBaoPenActivityId;
			}
			set
			{
				this._JuBaoPenActivityId = value;
				this.JuBaoPenActivityIdHasVal = true;
			}
		}

		public bool JuBaoPenActivityIdSpecified
		{
			get
			{
				int juBaoPenActivityId = this.JuBaoPenActivityId;
				return this.JuBaoPenActivityIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(51)]
		public System.Collections.Generic.List<WELTATROJuBaoPenPrizeRecord> JuBaoPenRecords = new System.Collections.Generic.List<WELTATROJuBaoPenPrizeRecord>();

		/// <summary>
		/// PrayRecord takes tag 53, right after JuBaoPenRecords at 51. No member of this class uses
		/// 52.
		/// </summary>
		[ProtoBuf.ProtoMember(53, IsRequired = false)]
		public WELTATROPrayRecordData PrayRecord
		{
			get
			{
				return this._PrayRecord;
			}
			set
			{
				this._PrayRecord = value;
				this.PrayRecordHasVal = true;
			}
		}

		public bool PrayRecordSpecified
		{
			get
			{
				return this.PrayRecord != null && this.PrayRecordHasVal;
			}
		}

		[ProtoBuf.ProtoMember(54)]
		public System.Collections.Generic.List<WELTATROZaDanRecordData> ZaDanRecord = new System.Collections.Generic.List<WELTATROZaDanRecordData>();

		[ProtoBuf.ProtoMember(55, IsRequired = false)]
		public int NiuDanJiActivityId
		{
			get
			{
				return this._NiuDanJiActivityId;
			}
			set
			{
				this._NiuDanJiActivityId = value;
				this.NiuDanJiActivityIdHasVal = true;
			}
		}

		public bool NiuDanJiActivityIdSpecified
		{
			get
			{
				int niuDanJiActivityId = this.NiuDanJiActivityId;
				return this.NiuDanJiActivityIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(56)]
		public System.Collections.Generic.List<WELTATRORewardDrop> NiuDanJiRecord = new System.Collections.Generic.List<WELTATRORewardDrop>();

		[ProtoBuf.ProtoMember(57)]
		public System.Collections.Generic.List<WELTATRORebateActivityData> RebateList = new System.Collections.Generic.List<WELTATRORebateActivityData>();

		/// <summary>
		/// This follows the optional-object pattern, so JuBaoFuDaiDataSpecified is false for both
		/// null and unset. The id at tag 59 and the records at tag 60 are tracked separately from
		/// it.
		/// </summary>
		[ProtoBuf.ProtoMember(58, IsRequired = false)]
		public WELTATROJuBaoFuDaiData JuBaoFuDaiData
		{
			get
			{
				return this._JuBaoFuDaiData;
			}
			set
			{
				this._JuBaoFuDaiData = value;
				this.JuBaoFuDaiDataHasVal = true;
			}
		}

		public bool JuBaoFuDaiDataSpecified
		{
			get
			{
				return this.JuBaoFuDaiData != null && this.JuBaoFuDaiDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(59, IsRequired = false)]
		public int JuBaoFuDaiLotteryActivityId
		{
			get
			{
				return this._JuBaoFuDaiLotteryActivityId;
			}
			set
			{
				this._JuBaoFuDaiLotteryActivityId = value;
				this.JuBaoFuDaiLotteryActivityIdHasVal = true;
			}
		}

		public bool JuBaoFuDaiLotteryActivityIdSpecified
		{
			get
			{
				int juBaoFuDaiLotteryActivityId = this.JuBaoFuDaiLotteryActivityId;
				return this.JuBaoFuDaiLotteryActivityIdHasVal;
			}
		}

		[ProtoBuf.ProtoMember(60)]
		public System.Collections.Generic.List<WELTATROJuBaoFuDaiLotteryRecord> JuBaoFuDaiLotteryRecords = new System.Collections.Generic.List<WELTATROJuBaoFuDaiLotteryRecord>();

		[ProtoBuf.ProtoMember(61, IsRequired = false)]
		public WELTATROArenaData ArenaData
		{
			get
			{
				return this._ArenaData;
			}
			set
			{
				this._ArenaData = value;
				this.ArenaDataHasVal = true;
			}
		}

		public bool ArenaDataSpecified
		{
			get
			{
				return this.ArenaData != null && this.ArenaDataHasVal;
			}
		}

		[ProtoBuf.ProtoMember(62)]
		public System.Collections.Generic.List<WELTATRORoleRechargeInfo> RechargeRecords = new System.Collections.Generic.List<WELTATRORoleRechargeInfo>();

		[ProtoBuf.ProtoMember(63)]
		public System.Collections.Generic.List<WELTATRORoleYueKaInfo> YueKaRecords = new System.Collections.Generic.List<WELTATRORoleYueKaInfo>();

		/// <summary>
		/// An optional int with its own flag. Storing a value here does not touch YueKaRecords (tag
		/// 63), and the list is serialized whether or not this flag is set.
		/// </summary>
		[ProtoBuf.ProtoMember(64, IsRequired = false)]
		public int LastYueKaTickDay
		{
			get
			{
				return this._LastYueKaTickDay;
			}
			set
			{
				this._LastYueKaTickDay = value;
				this.LastYueKaTickDayHasVal = true;
			}
		}

		public bool LastYueKaTickDaySpecified
		{
			get
			{
				int lastYueKaTickDay = this.LastYueKaTickDay;
				return this.LastYueKaTickDayHasVal;
			}
		}

		[ProtoBuf.ProtoMember(65)]
		public System.Collections.Generic.List<WELTATROStarCraftOccupy> StarCraftOccupyList = new System.Collections.Generic.List<WELTATROStarCraftOccupy>();

		[ProtoBuf.ProtoMember(66)]
		public System.Collections.Generic.List<WELTATROBaiWanHaoLiRewardData> BaiWanHaoLiRewardList = new System.Collections.Generic.List<WELTATROBaiWanHaoLiRewardData>();

		/// <summary>
		/// This is the highest tag in the class. A new member needs a number that no member here
		/// already uses.
		/// </summary>
		[ProtoBuf.ProtoMember(67)]
		public System.Collections.Generic.List<WELTATROHistoryDuoBaoData> HistoryGmHaoLiData = new System.Collections.Generic.List<WELTATROHistoryDuoBaoData>();
	}
	/// <summary>
	/// Marked as message 1932. It serves as the optional LastActivityData member (tag 20) of
	/// WELTATROGlobalData, and it carries nothing but the list below.
	/// </summary>
	[ProtoBuf.ProtoContract]
	[Message((ushort)1932)]
	public class WELTATROLastActivityData
	{
		/// <summary>
		/// Initialised empty, so an WELTATROLastActivityData with no entries serializes to an empty
		/// message rather than failing on null.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<WELTATROLastActivity> LastActivityList = new System.Collections.Generic.List<WELTATROLastActivity>();
	}
	/// <summary>
	/// One entry of WELTATROLastActivityData.LastActivityList. All three fields are required ints or
	/// longs that rely on presence flags, because 0 is a legal value in each.
	/// </summary>
	[ProtoBuf.ProtoContract]
	[Message((ushort)1933)]
	public class WELTATROLastActivity
	{
		/// <summary>
		/// These are the presence flags for the three required members. Each one turns true on the
		/// first setter call and stays true.
		/// </summary>
		private bool ActivityIdHasVal;

		public int _ActivityId;

		private bool WorldLevelHasVal;

		public int _WorldLevel;

		private bool TimeStampHasVal;

		public long _TimeStamp;

		/// <summary>
		/// Required tag 1. An instance built in code but never given ActivityId reports
		/// ActivityIdSpecified false, while ActivityId still reads 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}

		public bool ActivityIdSpecified
		{
			get
			{
				int activityId = this.ActivityId;
				return this.ActivityIdHasVal;
			}
		}

		/// <summary>
		/// WorldLevel is flagged independently of ActivityId, so an entry can have an id without a
		/// level or a level without an id.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int WorldLevel
		{
			get
			{
				return this._WorldLevel;
			}
			set
			{
				this._WorldLevel = value;
				this.WorldLevelHasVal = true;
			}
		}

		public bool WorldLevelSpecified
		{
			get
			{
				int worldLevel = this.WorldLevel;
				return this.WorldLevelHasVal;
			}
		}

		/// <summary>
		/// TimeStamp is a long stored exactly as given. This class does no unit conversion or
		/// comparison on it.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				this._TimeStamp = value;
				this.TimeStampHasVal = true;
			}
		}

		public bool TimeStampSpecified
		{
			get
			{
				long timeStamp = this.TimeStamp;
				return this.TimeStampHasVal;
			}
		}
	}
	/// <summary>
	/// Pairs a scene id with a boss count for the SceneBoss list of WELTATROGlobalData. Both fields are
	/// required, and both report as absent until assigned through their setters.
	/// </summary>
	[ProtoBuf.ProtoContract]
	[Message((ushort)1934)]
	public class WELTATROSceneBossInfo
	{
		/// <summary>
		/// SceneId and BossNum each have their own flag, so one can be present while the other is
		/// not.
		/// </summary>
		private bool SceneIdHasVal;

		public int _SceneId;

		private bool BossNumHasVal;

		public int _BossNum;

		/// <summary>
		/// Because the setter records presence, a consumer can check SceneIdSpecified before using
		/// SceneId as a lookup key, and so tell a real scene 0 apart from one that was never set.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SceneId
		{
			get
			{
				return this._SceneId;
			}
			set
			{
				this._SceneId = value;
				this.SceneIdHasVal = true;
			}
		}

		public bool SceneIdSpecified
		{
			get
			{
				int sceneId = this.SceneId;
				return this.SceneIdHasVal;
			}
		}

		/// <summary>
		/// BossNum is stored as given, with no range check, so a negative count passes through the
		/// setter and the serializer unchanged.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BossNum
		{
			get
			{
				return this._BossNum;
			}
			set
			{
				this._BossNum = value;
				this.BossNumHasVal = true;
			}
		}

		public bool BossNumSpecified
		{
			get
			{
				int bossNum = this.BossNum;
				return this.BossNumHasVal;
			}
		}
	}
	/// <summary>
	/// Nested inside WELTATROGlobalData as m_RankActData. Its four ints are optional. When a receiver
	/// reads an unset one, it gets 0 with Specified false, so code reading these should check the
	/// flag before treating 0 as an activity id or world level.
	/// </summary>
	[ProtoBuf.ProtoContract]
	[Message((ushort)1935)]
	public class WELTATRORankActData
	{
		/// <summary>
		/// There are four flag and field pairs, one for each optional int. The ActivityData list at
		/// tag 1 has no flag.
		/// </summary>
		private bool CurActivityIdRankHasVal;

		public int _CurActivityIdRank;

		private bool CurActivityRankWorldLvlHasVal;

		public int _CurActivityRankWorldLvl;

		private bool CurActivityIdBossWorldLvlHasVal;

		public int _CurActivityIdBossWorldLvl;

		private bool CurActivityIdBossHasVal;

		public int _CurActivityIdBoss;

		/// <summary>
		/// Starts empty, so Add works on a fresh instance. The list takes tag 1, and the four ints
		/// take tags 2 through 5.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public System.Collections.Generic.List<WELTATRORankActPlayerData> ActivityData = new System.Collections.Generic.List<WELTATRORankActPlayerData>();

		/// <summary>
		/// Setting CurActivityIdRank does not mark CurActivityRankWorldLvl (tag 3), so a reader can
		/// see an id with no level. Each value has to be checked through its own Specified
		/// property.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int CurActivityIdRank
		{
			get
			{
				return this._CurActivityIdRank;
			}
			set
			{
				this._CurActivityIdRank = value;
				this.CurActivityIdRankHasVal = true;
			}
		}

		public bool CurActivityIdRankSpecified
		{
			get
			{
				int curActivityIdRank = this.CurActivityIdRank;
				return this.CurActivityIdRankHasVal;
			}
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int CurActivityRankWorldLvl
		{
			get
			{
				return this._CurActivityRankWorldLvl;
			}
			set
			{
				this._CurActivityRankWorldLvl = value;
				this.CurActivityRankWorldLvlHasVal = true;
			}
		}

		public bool CurActivityRankWorldLvlSpecified
		{
			get
			{
				int curActivityRankWorldLvl = this.CurActivityRankWorldLvl;
				return this.CurActivityRankWorldLvlHasVal;
			}
		}

		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int CurActivityIdBossWorldLvl
		{
			get
			{
				return this._CurActivityIdBossWorldLvl;
			}
			set
			{
				this._CurActivityIdBossWorldLvl = value;
				this.CurActivityIdBossWorldLvlHasVal = true;
			}
		}

		public bool CurActivityIdBossWorldLvlSpecified
		{
			get
			{
				int curActivityIdBossWorldLvl = this.CurActivityIdBossWorldLvl;
				return this.CurActivityIdBossWorldLvlHasVal;
			}
		}

		/// <summary>
		/// Tag 5 is the last member. Together with CurActivityIdBossWorldLvl at tag 4 it forms a
		/// pair that is flagged independently, like the pair at tags 2 and 3.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int CurActivityIdBoss
		{
			get
			{
				return this._CurActivityIdBoss;
			}
			set
			{
				this._CurActivityIdBoss = value;
				this.CurActivityIdBossHasVal = true;
			}
		}

		/// <summary>
		/// This returns the flag alone, so after CurActivityIdBoss = 0 it reports true even though
		/// the value equals the default.
		/// </summary>
		public bool CurActivityIdBossSpecified
		{
			get
			{
				int curActivityIdBoss = this.CurActivityIdBoss;
				return this.CurActivityIdBossHasVal;
			}
		}
	}
}
