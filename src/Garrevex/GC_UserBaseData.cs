/*
 * Holds one player's base data as a protobuf-net message, serialized by member number through the
 * ProtoMember attributes below. Each single-valued member has a public backing field, a private
 * presence flag and a property whose setter stores the value and raises the flag. A read-only
 * Specified property then reports that flag, and for strings and nested objects it also requires a
 * non-null value; protobuf-net consults it to decide whether to write the member. Repeated members
 * are public lists created empty, with no flag. Deserialization assigns through the same setters,
 * so on a fresh instance the flags end up marking the members that arrived, and no code in the
 * class lowers a flag once raised.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// ProtoContract exposes the class to protobuf-net. The 118 passed to MessageAttribute is an
	/// argument of that attribute and is separate from the ProtoMember numbers; ProtoMember number
	/// 118 in this class is BagSizeDefault. Member numbers run from 1 to 160, and each number is
	/// used by exactly one member, so renumbering or reusing one changes what a peer decodes.
	/// </summary>
	[ProtoContract]
	[MessageAttribute(118)]
	public class GC_UserBaseData
	{
		/// <summary>
		/// Presence flag for Exp. It starts false, only the Exp setter raises it, and nothing in
		/// the class lowers it, so once set the member stays eligible for writing for the life of
		/// the object.
		/// </summary>
		private bool ExpHasVal;

		/// <summary>
		/// Public, so code can write it without going through the property. Doing so leaves
		/// ExpHasVal untouched: on a fresh object, _Exp = 500 still yields ExpSpecified false, and
		/// field 1 is left out of the output.
		/// </summary>
		public long _Exp;
		/// <summary>
		/// The flag and backing-field pairs from here on follow the same scheme as Exp. Each flag
		/// belongs to the property of the matching name and is raised only by that property's
		/// setter.
		/// </summary>
		private bool BagSizeYBUnlockedHasVal;

		public int _BagSizeYBUnlocked;
		private bool WarehouseSizeUnlockedHasVal;

		public int _WarehouseSizeUnlocked;
		private bool OffLineExpHasVal;

		public int _OffLineExp;
		private bool m_RealmBigLevelHasVal;

		public int _m_RealmBigLevel;
		private bool m_RealmSmallLevelHasVal;

		public int _m_RealmSmallLevel;
		private bool m_RealmExpHasVal;

		public int _m_RealmExp;
		private bool CuiTiLvlHasVal;

		public int _CuiTiLvl;
		private bool CuiTiExpHasVal;

		public int _CuiTiExp;
		private bool WingBigLvlHasVal;

		public int _WingBigLvl;
		private bool WingSmallLvlHasVal;

		public int _WingSmallLvl;
		private bool WingExpHasVal;

		public int _WingExp;
		private bool WingIdHasVal;

		public int _WingId;
		private bool DefaultTargetDiamondLevelHasVal;

		public int _DefaultTargetDiamondLevel;
		private bool MinTargetDiamondLevelHasVal;

		public int _MinTargetDiamondLevel;
		/// <summary>
		/// Repeated field 5. Lists carry no presence flag, and an empty list contributes nothing to
		/// the output. Each element becomes its own length-delimited record under key byte 0x2A ((5
		/// &lt;&lt; 3) | 2 = 42). Items read from the wire are added to this list, which the
		/// initializer makes non-null from construction.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.Default)]
		public List<WELTATROStarSoulDataUnit> StarSoulData = new List<WELTATROStarSoulDataUnit>();
		private bool TattoolLvlHasVal;

		public int _TattoolLvl;
		private bool PetNameHasVal;

		/// <summary>
		/// Defaults to null. A null value keeps PetNameSpecified false even after the setter has
		/// raised the flag.
		/// </summary>
		public string _PetName;
		private bool PetBigLevelHasVal;

		public int _PetBigLevel;
		private bool PetSmallLevelHasVal;

		public int _PetSmallLevel;
		private bool PetCurExpHasVal;

		public int _PetCurExp;
		private bool PetSelSkillIndexHasVal;

		public int _PetSelSkillIndex;
		private bool PetSelMountIndexHasVal;

		public int _PetSelMountIndex;
		private bool PetDataHasVal;

		/// <summary>
		/// Holds a reference to a nested message object; the setter stores the reference as given.
		/// </summary>
		public WELTATROPetData _PetData;
		private bool VitalityHasVal;

		public int _Vitality;
		private bool GuildIdHasVal;

		public long _GuildId;
		private bool GuildSceneInstIdHasVal;

		public int _GuildSceneInstId;
		private bool GuildAlertHasVal;

		public WELTATROGuildAlert _GuildAlert;
		private bool CurContributeHasVal;

		public int _CurContribute;
		private bool FrozenContributeHasVal;

		public int _FrozenContribute;
		/// <summary>
		/// Fields 11 and 12 are separate repeated fields with keys 0x5A ((11 &lt;&lt; 3) | 2 = 90)
		/// and 0x62 ((12 &lt;&lt; 3) | 2 = 98). Nothing here ties the counts or order of the two
		/// lists together.
		/// </summary>
		[ProtoMember(11, DataFormat = DataFormat.Default)]
		public List<WELTATROSmeltBody> SmeltBody = new List<WELTATROSmeltBody>();
		[ProtoMember(12, DataFormat = DataFormat.Default)]
		public List<WELTATROSmeltBodyElement> SmeltBodyElement = new List<WELTATROSmeltBodyElement>();
		private bool CurHpHasVal;

		public long _CurHp;
		private bool FuTiLevelHasVal;

		public int _FuTiLevel;
		private bool FuTiExpHasVal;

		public int _FuTiExp;
		/// <summary>
		/// Field 19 is the first repeated field whose key needs two bytes: (19 &lt;&lt; 3) | 2 =
		/// 154, encoded as 0x9A 0x01. Each element therefore pays two key bytes before its length
		/// prefix.
		/// </summary>
		[ProtoMember(19, DataFormat = DataFormat.Default)]
		public List<WELTATROGodEquipStr> GodEquipStrengthen = new List<WELTATROGodEquipStr>();
		[ProtoMember(20, DataFormat = DataFormat.Default)]
		public List<WELTATROEquipInlayUnit> EquipInlayData = new List<WELTATROEquipInlayUnit>();
		[ProtoMember(29, DataFormat = DataFormat.Default)]
		public List<WELTATROPetSoulStoneUnit> PetSoulStone = new List<WELTATROPetSoulStoneUnit>();
		/// <summary>
		/// Repeated int field 30 is written without packing. Every element gets its own key 0xF0
		/// 0x01 ((30 &lt;&lt; 3) | 0 = 240) followed by its varint, so the list [1, 2, 3] takes 3 ×
		/// 3 = 9 bytes. Duplicates and order are kept as they are in the list.
		/// </summary>
		[ProtoMember(30, DataFormat = DataFormat.Default)]
		public List<int> LifeSkillIds = new List<int>();
		/// <summary>
		/// Fields 37 and 38 are independent long lists. Each element goes out as a plain varint
		/// under its own key, so a negative id costs ten value bytes while a small positive one
		/// such as 5 costs one.
		/// </summary>
		[ProtoMember(37, DataFormat = DataFormat.Default)]
		public List<long> ApplyGuildId = new List<long>();
		[ProtoMember(38, DataFormat = DataFormat.Default)]
		public List<long> InviteGuildId = new List<long>();
		private bool SelfZhenFaIdHasVal;

		public int _SelfZhenFaId;
		private bool PosesHasVal;

		public long _Poses;
		/// <summary>
		/// Repeated message field 40, with key (40 &lt;&lt; 3) | 2 = 322, encoded 0xC2 0x02.
		/// </summary>
		[ProtoMember(40, DataFormat = DataFormat.Default)]
		public List<NineStarUnit> NineStarData = new List<NineStarUnit>();
		[ProtoMember(41, DataFormat = DataFormat.Default)]
		public List<int> WuMingSkillLevel = new List<int>();
		[ProtoMember(44, DataFormat = DataFormat.Default)]
		public List<WELTATROMailData> Mails = new List<WELTATROMailData>();
		[ProtoMember(45, DataFormat = DataFormat.Default)]
		public List<StarSoulIllusionUnit> StarSoulIllusionData = new List<StarSoulIllusionUnit>();
		[ProtoMember(46, DataFormat = DataFormat.Default)]
		public List<WELTATROZhenFa> ZhenFaData = new List<WELTATROZhenFa>();
		private bool SelectTeamShipIdHasVal;

		public int _SelectTeamShipId;
		private bool CurStorySceneIdHasVal;

		public int _CurStorySceneId;
		private bool PvpButtonHasVal;

		/// <summary>
		/// _PvpButton defaults to false, the same value an absent field leaves behind; only
		/// PvpButtonSpecified tells the two apart.
		/// </summary>
		public bool _PvpButton;
		[ProtoMember(49, DataFormat = DataFormat.Default)]
		public List<WELTATROTeamShipUnit> TeamShipData = new List<WELTATROTeamShipUnit>();
		private bool BloodDataHasVal;

		public WELTATROBloodData _BloodData;
		private bool SelStarSkyIndexHasVal;

		public int _SelStarSkyIndex;
		private bool AvatarDataHasVal;

		public WELTATROAvatarData _AvatarData;
		/// <summary>
		/// Repeated int field 56, with key 0xC0 0x03 ((56 &lt;&lt; 3) = 448 = 3 × 128 + 64).
		/// Elements are written in list order, so reordering the list reorders the output.
		/// </summary>
		[ProtoMember(56, DataFormat = DataFormat.Default)]
		public List<int> Formation = new List<int>();
		[ProtoMember(57, DataFormat = DataFormat.Default)]
		public List<WELTATROWingUnit> WingUnits = new List<WELTATROWingUnit>();
		private bool LastDeathTimeHasVal;

		public long _LastDeathTime;
		[ProtoMember(59, DataFormat = DataFormat.Default)]
		public List<WELTATROImpactData> ImpactData = new List<WELTATROImpactData>();
		private bool WarehouseDataHasVal;

		public WELTATROWarehouseData _WarehouseData;
		private bool SilenceTimeHasVal;

		public long _SilenceTime;
		[ProtoMember(62, DataFormat = DataFormat.Default)]
		public List<int> EquipStrengthenLvl = new List<int>();
		private bool GuidHasVal;

		public long _Guid;
		[ProtoMember(64, DataFormat = DataFormat.Default)]
		public List<int> EquipStrengthenExp = new List<int>();
		[ProtoMember(65, DataFormat = DataFormat.Default)]
		public List<int> PassiveSkillList = new List<int>();
		private bool NextFreeWishTickHasVal;

		public long _NextFreeWishTick;
		/// <summary>
		/// Repeated long field 67, with key 0x98 0x04 ((67 &lt;&lt; 3) = 536 = 4 × 128 + 24). The
		/// list is written flat, one varint per element, with no grouping beyond list order.
		/// </summary>
		[ProtoMember(67, DataFormat = DataFormat.Default)]
		public List<long> EquipXiLianAttrAndValue = new List<long>();
		private bool StarSoulLevelHasVal;

		public int _StarSoulLevel;
		private bool StarSoulCurExpHasVal;

		public long _StarSoulCurExp;
		[ProtoMember(70, DataFormat = DataFormat.Default)]
		public List<int> GodEngineryLvl = new List<int>();
		[ProtoMember(71, DataFormat = DataFormat.Default)]
		public List<int> GodEngineryExp = new List<int>();
		private bool ProcessingChangeJobLevelHasVal;

		public int _ProcessingChangeJobLevel;
		private bool ProcessingChangeJobStageHasVal;

		public int _ProcessingChangeJobStage;
		[ProtoMember(74, DataFormat = DataFormat.Default)]
		public List<WELTATROSuitData> EquipSuitStoneDat = new List<WELTATROSuitData>();
		private bool RuneDataHasVal;

		public WELTATRORuneData _RuneData;
		[ProtoMember(76, DataFormat = DataFormat.Default)]
		public List<int> LvlGiftLimit = new List<int>();
		private bool FreeRunesTreasureTimeHasVal;

		public long _FreeRunesTreasureTime;
		private bool VipInfoHasVal;

		public SMDVIPInfo _VipInfo;
		private bool ScenePointHasVal;

		public int _ScenePoint;
		[ProtoMember(80, DataFormat = DataFormat.Default)]
		public List<int> ActiveShenTongId = new List<int>();
		private bool YueKaStageHasVal;

		public long _YueKaStage;
		private bool CollectActivityEndHasVal;

		public long _CollectActivityEnd;
		private bool JuHunDataHasVal;

		public WELTATROJuHunData _JuHunData;
		private bool CreatePlayerTimeHasVal;

		public long _CreatePlayerTime;
		private bool RechargeGiftTimeHasVal;

		public long _RechargeGiftTime;
		private bool ClearPkValueTimeHasVal;

		public long _ClearPkValueTime;
		private bool ActiveChangeShenTongIdHasVal;

		public int _ActiveChangeShenTongId;
		private bool TianFuDataHasVal;

		public WELTATROTianFuData _TianFuData;
		private bool OffLineDataHasVal;

		public WELTATROOfflineReward _OffLineData;
		private bool ShenShouDataHasVal;

		public WELTATROShenShouData _ShenShouData;
		[ProtoMember(87, DataFormat = DataFormat.Default)]
		public List<WELTATROChangeShenTongInfo> ChangeShenTongInfo = new List<WELTATROChangeShenTongInfo>();
		private bool ArtifactDataHasVal;

		public WELTATROArtifactData _ArtifactData;
		private bool OldVipLvlHasVal;

		public int _OldVipLvl;
		[ProtoMember(92, DataFormat = DataFormat.Default)]
		public List<WELTATRORankActPlayerData> ActRankData = new List<WELTATRORankActPlayerData>();
		private bool ExpCSBestRecordHasVal;

		public long _ExpCSBestRecord;
		private bool BenYuanDataHasVal;

		public WELTATROBenYuanData _BenYuanData;
		private bool LingBaoDataHasVal;

		public WELTATROLingBaoData _LingBaoData;
		private bool RemoteVersionHasVal;

		public string _RemoteVersion;
		private bool JieYuanDataHasVal;

		public WELTATROJieYuanData _JieYuanData;
		[ProtoMember(95, DataFormat = DataFormat.Default)]
		public List<WELTATROJingXiXianGouUnit> JingXiXianGouData = new List<WELTATROJingXiXianGouUnit>();
		[ProtoMember(101, DataFormat = DataFormat.Default)]
		public List<WELTATROJieSoulStoneUnit> JieSoulStone = new List<WELTATROJieSoulStoneUnit>();
		[ProtoMember(102, DataFormat = DataFormat.Default)]
		public List<WELTATROShengLingUnit> ShengLingDataList = new List<WELTATROShengLingUnit>();
		/// <summary>
		/// Fields 103, 104 and 105 all hold WELTATRORandomShopData. Each keeps its own number, so moving
		/// an entry between lists changes which field it is sent in.
		/// </summary>
		[ProtoMember(103, DataFormat = DataFormat.Default)]
		public List<WELTATRORandomShopData> RandomShopInfo = new List<WELTATRORandomShopData>();
		[ProtoMember(104, DataFormat = DataFormat.Default)]
		public List<WELTATRORandomShopData> PurchaseInfo = new List<WELTATRORandomShopData>();
		[ProtoMember(105, DataFormat = DataFormat.Default)]
		public List<WELTATRORandomShopData> LimitItemInfo = new List<WELTATRORandomShopData>();
		/// <summary>
		/// Repeated int field 106 sits next to the three shop lists under its own key 0xD0 0x06
		/// ((106 &lt;&lt; 3) = 848 = 6 × 128 + 80) and is independent of them.
		/// </summary>
		[ProtoMember(106, DataFormat = DataFormat.Default)]
		public List<int> CurRandomPurchaseInfo = new List<int>();
		private bool LevelSealdataHasVal;

		public WELTATROLevelSealData _LevelSealdata;
		private bool XingHunDataHasVal;

		public WELTATROXingHunData _XingHunData;
		private bool ZhuanJingDataHasVal;

		public WELTATROZhuanJingData _ZhuanJingData;
		private bool TeZhiDataHasVal;

		public WELTATROTeZhiData _TeZhiData;
		private bool NextFreeXHWishTickHasVal;

		public long _NextFreeXHWishTick;
		private bool EmotionDataHasVal;

		public WELTATROEmotionData _EmotionData;
		private bool KneadFaceFinalDataHasVal;

		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		private bool WeatherMgrStateHasVal;

		public int _WeatherMgrState;
		/// <summary>
		/// Fields 115 and 150 both hold List&lt;WELTATROEquipFavActiveUnit&gt; under separate
		/// numbers. An element placed in EquipActiveData goes out under 115, and one placed in
		/// EquipFavActiveData goes out under 150.
		/// </summary>
		[ProtoMember(115, DataFormat = DataFormat.Default)]
		public List<WELTATROEquipFavActiveUnit> EquipActiveData = new List<WELTATROEquipFavActiveUnit>();
		private bool CurrentEquipIndexHasVal;

		public int _CurrentEquipIndex;
		[ProtoMember(117, DataFormat = DataFormat.Default)]
		public List<WELTATROZheKouShangDianUnit> ZheKouShangDianData = new List<WELTATROZheKouShangDianUnit>();
		private bool BagSizeDefaultHasVal;

		public int _BagSizeDefault;
		[ProtoMember(119, DataFormat = DataFormat.Default)]
		public List<int> RealmFinishTargets = new List<int>();
		private bool PartnerKneadfaceDataHasVal;

		public WELTATROKneadFaceFinalData _PartnerKneadfaceData;
		private bool PartnerHairHasVal;

		public int _PartnerHair;
		private bool TotalOnlineBeforeRechargeHasVal;

		public long _TotalOnlineBeforeRecharge;
		private bool FirstRechargeDateHasVal;

		public long _FirstRechargeDate;
		[ProtoMember(124, DataFormat = DataFormat.Default)]
		public List<int> RealmAddAttributeID = new List<int>();
		private bool LingGangDataHasVal;

		public WELTATROLingGangData _LingGangData;
		private bool LingYuanGouDataHasVal;

		public WELTATROLingYuanGouData _LingYuanGouData;
		private bool StarSoulAndHunJiangDataHasVal;

		public WELTATROStarSoulAndHunJiangData _StarSoulAndHunJiangData;
		private bool DestinyDataHasVal;

		public WELTATRODestinyData _DestinyData;
		private bool SevenStartDataHasVal;

		public WELTATROSevenStartData _SevenStartData;
		private bool MarryGiftInfoHasVal;

		public WELTATROMarryGiftInfo _MarryGiftInfo;
		private bool MarryGiftPatInfoHasVal;

		public WELTATROMarryGiftInfo _MarryGiftPatInfo;
		private bool MarryXinWuInfoHasVal;

		public WELTATROMarryXinWuInfo _MarryXinWuInfo;
		[ProtoMember(133, DataFormat = DataFormat.Default)]
		public List<WELTATRORealmPracticeData> RealmPracticeDataList = new List<WELTATRORealmPracticeData>();
		[ProtoMember(134, DataFormat = DataFormat.Default)]
		public List<WELTATROEquipFusionData> EquipFusionData = new List<WELTATROEquipFusionData>();
		[ProtoMember(135, DataFormat = DataFormat.Default)]
		public List<WELTATROStarWishBottleData> StarWishBottleData = new List<WELTATROStarWishBottleData>();
		[ProtoMember(136, DataFormat = DataFormat.Default)]
		public List<WELTATROGreetingCard> GreetingCardList = new List<WELTATROGreetingCard>();
		private bool XingYunUserDataHasVal;

		public WELTATROXingYunUserData _XingYunUserData;
		[ProtoMember(138, DataFormat = DataFormat.Default)]
		public List<WELTATROXianYuZhiYiData> XianYuZhiYiData = new List<WELTATROXianYuZhiYiData>();
		private bool ChangeJobSixUserDataHasVal;

		public WELTATROChangeJobSixUserData _ChangeJobSixUserData;
		private bool LingGangXuLingDataHasVal;

		public WELTATROLingGangXuLing _LingGangXuLingData;
		private bool JiLingDataHasVal;

		public WELTATROJiLingData _JiLingData;
		[ProtoMember(142, DataFormat = DataFormat.Default)]
		public List<int> AutoBindData = new List<int>();
		private bool ShouHuangXiDataHasVal;

		public WELTATROShouHuanXiData _ShouHuangXiData;
		/// <summary>
		/// Fields 144, 145 and 146 are three independent int lists; nothing in the class requires
		/// them to have equal lengths or aligned indexes.
		/// </summary>
		[ProtoMember(144, DataFormat = DataFormat.Default)]
		public List<int> EquipShenBingLevel = new List<int>();
		[ProtoMember(145, DataFormat = DataFormat.Default)]
		public List<int> EquipBaoShiLevel = new List<int>();
		[ProtoMember(146, DataFormat = DataFormat.Default)]
		public List<int> EquipGongZhenLevel = new List<int>();
		private bool ShenZhuangDataHasVal;

		public WELTATROShenZhuangData _ShenZhuangData;
		private bool ShenShiDataHasVal;

		public WELTATROShenShiData _ShenShiData;
		private bool ShenZhiJingDataHasVal;

		public WELTATROShenZhiJingData _ShenZhiJingData;
		[ProtoMember(150, DataFormat = DataFormat.Default)]
		public List<WELTATROEquipFavActiveUnit> EquipFavActiveData = new List<WELTATROEquipFavActiveUnit>();
		private bool CurrentFavIndexHasVal;

		public int _CurrentFavIndex;
		private bool YuanShenDataHasVal;

		public WELTATROYuanShenData _YuanShenData;
		private bool LongTimeTickStructHasVal;

		public WELTATROLongTimeTickStruct _LongTimeTickStruct;
		private bool DreamlandHasVal;

		public WELTATRODreamland _Dreamland;
		private bool StarCraftUserDataHasVal;

		public WELTATROStarCraftUserData _StarCraftUserData;
		private bool ChangeJobEightUserDataHasVal;

		public WELTATROChangeJobEightUserData _ChangeJobEightUserData;
		private bool OldGodDataHasVal;

		public WELTATROOldGodData _OldGodData;
		/// <summary>
		/// Field 160 is the highest number in the class. Its key is (160 &lt;&lt; 3) | 0 = 1280 =
		/// 10 × 128, encoded 0x80 0x0A, and like every list here each element is written with its
		/// own key.
		/// </summary>
		[ProtoMember(160, DataFormat = DataFormat.Default)]
		public List<int> FittingLevel = new List<int>();
		private bool QiYuanBaoGeFreeEndTimeHasVal;

		public long _QiYuanBaoGeFreeEndTime;
		private bool FanLiFuDataHasVal;

		public WELTATROFanLiFuData _FanLiFuData;
		/// <summary>
		/// Field 1 is a long written as a plain varint (TwosComplement) after key 0x08 ((1 &lt;&lt;
		/// 3) | 0). Exp = 300 goes out as 08 AC 02: since 300 = 2 × 128 + 44, the low group 44 |
		/// 0x80 = 0xAC is followed by 0x02. A negative value such as -1 takes ten value bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long Exp
		{
			// Returns the backing field without looking at the flag, so an unassigned Exp reads as
			// 0, the same as an assigned 0. Callers that must tell them apart use ExpSpecified.
			get
			{
				return this._Exp;
			}
			// Every assignment raises the flag, including one that stores 0 or the value already
			// held. protobuf-net also assigns through here while reading, which is how a received
			// field sets its flag.
			set
			{
				this._Exp = value;
				this.ExpHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net treats a public bool named after a member plus Specified as the switch for
		/// writing that member. This one returns the flag alone, so Exp = 0 set through the
		/// property still counts as present and, with IsRequired = true, is written as 08 00. There
		/// is no setter, so the flag cannot be lowered through this property.
		/// </summary>
		public bool ExpSpecified
		{
			get
			{
				long exp = this.Exp;
				return this.ExpHasVal;
			}
		}

		/// <summary>
		/// Field 2 is an int with key 0x10. In protobuf's plain int encoding a negative int is
		/// sign-extended to 64 bits, so -1 takes ten value bytes here, just as it would in a long
		/// field.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int BagSizeYBUnlocked
		{
			get
			{
				return this._BagSizeYBUnlocked;
			}
			set
			{
				this._BagSizeYBUnlocked = value;
				this.BagSizeYBUnlockedHasVal = true;
			}
		}

		public bool BagSizeYBUnlockedSpecified
		{
			get
			{
				int bagSizeYBUnlocked = this.BagSizeYBUnlocked;
				return this.BagSizeYBUnlockedHasVal;
			}
		}

		/// <summary>
		/// Field 3, with key 0x18. It is unrelated to field 2 in this class: setting one leaves the
		/// other's value and flag as they were.
		/// </summary>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int WarehouseSizeUnlocked
		{
			get
			{
				return this._WarehouseSizeUnlocked;
			}
			set
			{
				this._WarehouseSizeUnlocked = value;
				this.WarehouseSizeUnlockedHasVal = true;
			}
		}

		public bool WarehouseSizeUnlockedSpecified
		{
			get
			{
				int warehouseSizeUnlocked = this.WarehouseSizeUnlocked;
				return this.WarehouseSizeUnlockedHasVal;
			}
		}

		/// <summary>
		/// Field 4, with key 0x20. Field 5 is the StarSoulData list, so the scalar numbers skip
		/// over it.
		/// </summary>
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int OffLineExp
		{
			get
			{
				return this._OffLineExp;
			}
			set
			{
				this._OffLineExp = value;
				this.OffLineExpHasVal = true;
			}
		}

		public bool OffLineExpSpecified
		{
			get
			{
				int offLineExp = this.OffLineExp;
				return this.OffLineExpHasVal;
			}
		}

		/// <summary>
		/// Field 6, with key 0x30. With the flag raised and value 0, the member still costs two
		/// bytes, 30 00; with the flag down it costs nothing.
		/// </summary>
		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int m_RealmBigLevel
		{
			get
			{
				return this._m_RealmBigLevel;
			}
			set
			{
				this._m_RealmBigLevel = value;
				this.m_RealmBigLevelHasVal = true;
			}
		}

		public bool m_RealmBigLevelSpecified
		{
			get
			{
				int m_RealmBigLevel = this.m_RealmBigLevel;
				return this.m_RealmBigLevelHasVal;
			}
		}

		/// <summary>
		/// Field 7, with key 0x38. Varint size grows with the value: 127 fits in one byte (7F),
		/// while 128 needs two (80 01).
		/// </summary>
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int m_RealmSmallLevel
		{
			get
			{
				return this._m_RealmSmallLevel;
			}
			set
			{
				this._m_RealmSmallLevel = value;
				this.m_RealmSmallLevelHasVal = true;
			}
		}

		public bool m_RealmSmallLevelSpecified
		{
			get
			{
				int m_RealmSmallLevel = this.m_RealmSmallLevel;
				return this.m_RealmSmallLevelHasVal;
			}
		}

		/// <summary>
		/// Field 8, with key 0x40. The largest int, 2147483647, needs five varint bytes, so this
		/// member costs at most six bytes for non-negative values.
		/// </summary>
		[ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int m_RealmExp
		{
			get
			{
				return this._m_RealmExp;
			}
			set
			{
				this._m_RealmExp = value;
				this.m_RealmExpHasVal = true;
			}
		}

		public bool m_RealmExpSpecified
		{
			get
			{
				int m_RealmExp = this.m_RealmExp;
				return this.m_RealmExpHasVal;
			}
		}

		/// <summary>
		/// Field 9 uses key 0x48, and field 10 below uses 0x50. Each is set and flagged on its own,
		/// so one may be sent without the other.
		/// </summary>
		[ProtoMember(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CuiTiLvl
		{
			get
			{
				return this._CuiTiLvl;
			}
			set
			{
				this._CuiTiLvl = value;
				this.CuiTiLvlHasVal = true;
			}
		}

		public bool CuiTiLvlSpecified
		{
			get
			{
				int cuiTiLvl = this.CuiTiLvl;
				return this.CuiTiLvlHasVal;
			}
		}

		[ProtoMember(10, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CuiTiExp
		{
			get
			{
				return this._CuiTiExp;
			}
			set
			{
				this._CuiTiExp = value;
				this.CuiTiExpHasVal = true;
			}
		}

		public bool CuiTiExpSpecified
		{
			get
			{
				int cuiTiExp = this.CuiTiExp;
				return this.CuiTiExpHasVal;
			}
		}

		/// <summary>
		/// Fields 13 to 15 use one-byte keys 0x68, 0x70 and 0x78. Field 15 is the last number whose
		/// varint key fits in a single byte.
		/// </summary>
		[ProtoMember(13, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int WingBigLvl
		{
			get
			{
				return this._WingBigLvl;
			}
			set
			{
				this._WingBigLvl = value;
				this.WingBigLvlHasVal = true;
			}
		}

		public bool WingBigLvlSpecified
		{
			get
			{
				int wingBigLvl = this.WingBigLvl;
				return this.WingBigLvlHasVal;
			}
		}

		[ProtoMember(14, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int WingSmallLvl
		{
			get
			{
				return this._WingSmallLvl;
			}
			set
			{
				this._WingSmallLvl = value;
				this.WingSmallLvlHasVal = true;
			}
		}

		public bool WingSmallLvlSpecified
		{
			get
			{
				int wingSmallLvl = this.WingSmallLvl;
				return this.WingSmallLvlHasVal;
			}
		}

		[ProtoMember(15, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int WingExp
		{
			get
			{
				return this._WingExp;
			}
			set
			{
				this._WingExp = value;
				this.WingExpHasVal = true;
			}
		}

		public bool WingExpSpecified
		{
			get
			{
				int wingExp = this.WingExp;
				return this.WingExpHasVal;
			}
		}

		/// <summary>
		/// Field 16 is the first scalar whose key needs two bytes: (16 &lt;&lt; 3) = 128, encoded
		/// 0x80 0x01.
		/// </summary>
		[ProtoMember(16, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int WingId
		{
			get
			{
				return this._WingId;
			}
			set
			{
				this._WingId = value;
				this.WingIdHasVal = true;
			}
		}

		public bool WingIdSpecified
		{
			get
			{
				int wingId = this.WingId;
				return this.WingIdHasVal;
			}
		}

		/// <summary>
		/// Fields 17 and 18 are stored and flagged independently; the class keeps no relation
		/// between DefaultTargetDiamondLevel and MinTargetDiamondLevel.
		/// </summary>
		[ProtoMember(17, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int DefaultTargetDiamondLevel
		{
			get
			{
				return this._DefaultTargetDiamondLevel;
			}
			set
			{
				this._DefaultTargetDiamondLevel = value;
				this.DefaultTargetDiamondLevelHasVal = true;
			}
		}

		public bool DefaultTargetDiamondLevelSpecified
		{
			get
			{
				int defaultTargetDiamondLevel = this.DefaultTargetDiamondLevel;
				return this.DefaultTargetDiamondLevelHasVal;
			}
		}

		[ProtoMember(18, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int MinTargetDiamondLevel
		{
			get
			{
				return this._MinTargetDiamondLevel;
			}
			set
			{
				this._MinTargetDiamondLevel = value;
				this.MinTargetDiamondLevelHasVal = true;
			}
		}

		public bool MinTargetDiamondLevelSpecified
		{
			get
			{
				int minTargetDiamondLevel = this.MinTargetDiamondLevel;
				return this.MinTargetDiamondLevelHasVal;
			}
		}

		/// <summary>
		/// Field 21, with key (21 &lt;&lt; 3) = 168, encoded 0xA8 0x01.
		/// </summary>
		[ProtoMember(21, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int TattoolLvl
		{
			get
			{
				return this._TattoolLvl;
			}
			set
			{
				this._TattoolLvl = value;
				this.TattoolLvlHasVal = true;
			}
		}

		public bool TattoolLvlSpecified
		{
			get
			{
				int tattoolLvl = this.TattoolLvl;
				return this.TattoolLvlHasVal;
			}
		}

		/// <summary>
		/// Field 22 is a string written as UTF-8 bytes after key 0xB2 0x01 ((22 &lt;&lt; 3) | 2 =
		/// 178) and a varint length. A five-letter ASCII name costs 2 + 1 + 5 = 8 bytes. The length
		/// counts bytes, not characters, so non-ASCII text takes more.
		/// </summary>
		[ProtoMember(22, IsRequired = true, DataFormat = DataFormat.Default)]
		public string PetName
		{
			get
			{
				return this._PetName;
			}
			set
			{
				this._PetName = value;
				this.PetNameHasVal = true;
			}
		}

		/// <summary>
		/// Requires both a non-null value and the flag. PetName = null raises the flag yet leaves
		/// this false, so nothing is written; a later non-null assignment makes it true again.
		/// </summary>
		public bool PetNameSpecified
		{
			get
			{
				return this.PetName != null && this.PetNameHasVal;
			}
		}

		/// <summary>
		/// Fields 23 and 24 are two separate ints, with keys 0xB8 0x01 ((23 &lt;&lt; 3) = 184 = 128
		/// + 56) and 0xC0 0x01 ((24 &lt;&lt; 3) = 192 = 128 + 64). The class does not combine them.
		/// </summary>
		[ProtoMember(23, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PetBigLevel
		{
			get
			{
				return this._PetBigLevel;
			}
			set
			{
				this._PetBigLevel = value;
				this.PetBigLevelHasVal = true;
			}
		}

		public bool PetBigLevelSpecified
		{
			get
			{
				int petBigLevel = this.PetBigLevel;
				return this.PetBigLevelHasVal;
			}
		}

		[ProtoMember(24, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PetSmallLevel
		{
			get
			{
				return this._PetSmallLevel;
			}
			set
			{
				this._PetSmallLevel = value;
				this.PetSmallLevelHasVal = true;
			}
		}

		public bool PetSmallLevelSpecified
		{
			get
			{
				int petSmallLevel = this.PetSmallLevel;
				return this.PetSmallLevelHasVal;
			}
		}

		/// <summary>
		/// Field 25, with key 0xC8 0x01 ((25 &lt;&lt; 3) = 200 = 128 + 72).
		/// </summary>
		[ProtoMember(25, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PetCurExp
		{
			get
			{
				return this._PetCurExp;
			}
			set
			{
				this._PetCurExp = value;
				this.PetCurExpHasVal = true;
			}
		}

		public bool PetCurExpSpecified
		{
			get
			{
				int petCurExp = this.PetCurExp;
				return this.PetCurExpHasVal;
			}
		}

		/// <summary>
		/// Fields 26 and 27 are int indexes sent as plain varints; nothing here checks them against
		/// any list length.
		/// </summary>
		[ProtoMember(26, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PetSelSkillIndex
		{
			get
			{
				return this._PetSelSkillIndex;
			}
			set
			{
				this._PetSelSkillIndex = value;
				this.PetSelSkillIndexHasVal = true;
			}
		}

		public bool PetSelSkillIndexSpecified
		{
			get
			{
				int petSelSkillIndex = this.PetSelSkillIndex;
				return this.PetSelSkillIndexHasVal;
			}
		}

		[ProtoMember(27, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int PetSelMountIndex
		{
			get
			{
				return this._PetSelMountIndex;
			}
			set
			{
				this._PetSelMountIndex = value;
				this.PetSelMountIndexHasVal = true;
			}
		}

		public bool PetSelMountIndexSpecified
		{
			get
			{
				int petSelMountIndex = this.PetSelMountIndex;
				return this.PetSelMountIndexHasVal;
			}
		}

		/// <summary>
		/// The nested message is written whole when present. Swapping in a different WELTATROPetData
		/// object just replaces the reference, and the flag stays raised.
		/// </summary>
		[ProtoMember(28, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROPetData PetData
		{
			get
			{
				return this._PetData;
			}
			set
			{
				this._PetData = value;
				this.PetDataHasVal = true;
			}
		}

		/// <summary>
		/// A set, non-null PetData goes out as key 0xE2 0x01 ((28 &lt;&lt; 3) | 2 = 226), then a
		/// varint length, then the nested bytes. If the nested object writes 10 bytes, the member
		/// costs 2 + 1 + 10 = 13.
		/// </summary>
		public bool PetDataSpecified
		{
			get
			{
				return this.PetData != null && this.PetDataHasVal;
			}
		}

		/// <summary>
		/// Field 31, with key 0xF8 0x01 ((31 &lt;&lt; 3) = 248 = 128 + 120).
		/// </summary>
		[ProtoMember(31, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int Vitality
		{
			get
			{
				return this._Vitality;
			}
			set
			{
				this._Vitality = value;
				this.VitalityHasVal = true;
			}
		}

		public bool VitalitySpecified
		{
			get
			{
				int vitality = this.Vitality;
				return this.VitalityHasVal;
			}
		}

		/// <summary>
		/// Field 32 is a long with key 0x80 0x02 ((32 &lt;&lt; 3) = 256 = 2 × 128). A non-negative
		/// long takes up to nine varint bytes; a negative one always takes ten.
		/// </summary>
		[ProtoMember(32, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long GuildId
		{
			get
			{
				return this._GuildId;
			}
			// If the same field number appears twice in incoming data, the setter runs for each
			// occurrence and the last value read is the one kept. The flag is raised either way.
			set
			{
				this._GuildId = value;
				this.GuildIdHasVal = true;
			}
		}

		public bool GuildIdSpecified
		{
			get
			{
				long guildId = this.GuildId;
				return this.GuildIdHasVal;
			}
		}

		/// <summary>
		/// Field 33 is an int independent of GuildId; setting GuildId leaves this value and its
		/// flag unchanged.
		/// </summary>
		[ProtoMember(33, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int GuildSceneInstId
		{
			get
			{
				return this._GuildSceneInstId;
			}
			set
			{
				this._GuildSceneInstId = value;
				this.GuildSceneInstIdHasVal = true;
			}
		}

		public bool GuildSceneInstIdSpecified
		{
			get
			{
				int guildSceneInstId = this.GuildSceneInstId;
				return this.GuildSceneInstIdHasVal;
			}
		}

		/// <summary>
		/// Field 34 holds a nested message under key 0x92 0x02 ((34 &lt;&lt; 3) | 2 = 274 = 2 × 128
		/// + 18).
		/// </summary>
		[ProtoMember(34, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROGuildAlert GuildAlert
		{
			get
			{
				return this._GuildAlert;
			}
			set
			{
				this._GuildAlert = value;
				this.GuildAlertHasVal = true;
			}
		}

		/// <summary>
		/// Assigning a new WELTATROGuildAlert swaps the reference. Assigning null afterwards leaves
		/// the flag up but turns this false, so the member is dropped from the next write.
		/// </summary>
		public bool GuildAlertSpecified
		{
			get
			{
				return this.GuildAlert != null && this.GuildAlertHasVal;
			}
		}

		/// <summary>
		/// Fields 35 and 36 are separate ints; no total or limit across CurContribute and
		/// FrozenContribute is kept here.
		/// </summary>
		[ProtoMember(35, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CurContribute
		{
			get
			{
				return this._CurContribute;
			}
			set
			{
				this._CurContribute = value;
				this.CurContributeHasVal = true;
			}
		}

		public bool CurContributeSpecified
		{
			get
			{
				int curContribute = this.CurContribute;
				return this.CurContributeHasVal;
			}
		}

		[ProtoMember(36, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int FrozenContribute
		{
			get
			{
				return this._FrozenContribute;
			}
			set
			{
				this._FrozenContribute = value;
				this.FrozenContributeHasVal = true;
			}
		}

		public bool FrozenContributeSpecified
		{
			get
			{
				int frozenContribute = this.FrozenContribute;
				return this.FrozenContributeHasVal;
			}
		}

		/// <summary>
		/// Field 39 is a long, with key 0xB8 0x02 ((39 &lt;&lt; 3) = 312 = 2 × 128 + 56).
		/// </summary>
		[ProtoMember(39, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long CurHp
		{
			get
			{
				return this._CurHp;
			}
			set
			{
				this._CurHp = value;
				this.CurHpHasVal = true;
			}
		}

		public bool CurHpSpecified
		{
			get
			{
				long curHp = this.CurHp;
				return this.CurHpHasVal;
			}
		}

		/// <summary>
		/// Fields 42 and 43 follow the same int scheme, with keys 0xD0 0x02 ((42 &lt;&lt; 3) = 336)
		/// and 0xD8 0x02 ((43 &lt;&lt; 3) = 344).
		/// </summary>
		[ProtoMember(42, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int FuTiLevel
		{
			get
			{
				return this._FuTiLevel;
			}
			set
			{
				this._FuTiLevel = value;
				this.FuTiLevelHasVal = true;
			}
		}

		public bool FuTiLevelSpecified
		{
			get
			{
				int fuTiLevel = this.FuTiLevel;
				return this.FuTiLevelHasVal;
			}
		}

		[ProtoMember(43, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int FuTiExp
		{
			get
			{
				return this._FuTiExp;
			}
			set
			{
				this._FuTiExp = value;
				this.FuTiExpHasVal = true;
			}
		}

		public bool FuTiExpSpecified
		{
			get
			{
				int fuTiExp = this.FuTiExp;
				return this.FuTiExpHasVal;
			}
		}

		/// <summary>
		/// Field 47 is an int independent of the ZhenFaData list at 46; the class does not check
		/// that this id appears in that list.
		/// </summary>
		[ProtoMember(47, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int SelfZhenFaId
		{
			get
			{
				return this._SelfZhenFaId;
			}
			set
			{
				this._SelfZhenFaId = value;
				this.SelfZhenFaIdHasVal = true;
			}
		}

		public bool SelfZhenFaIdSpecified
		{
			get
			{
				int selfZhenFaId = this.SelfZhenFaId;
				return this.SelfZhenFaIdHasVal;
			}
		}

		/// <summary>
		/// Field 48 is a long, with key 0x80 0x03 ((48 &lt;&lt; 3) = 384 = 3 × 128).
		/// </summary>
		[ProtoMember(48, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long Poses
		{
			get
			{
				return this._Poses;
			}
			set
			{
				this._Poses = value;
				this.PosesHasVal = true;
			}
		}

		public bool PosesSpecified
		{
			get
			{
				long poses = this.Poses;
				return this.PosesHasVal;
			}
		}

		/// <summary>
		/// Field 50 is separate from the TeamShipData list at 49; nothing here checks that the
		/// selected id is present in it.
		/// </summary>
		[ProtoMember(50, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int SelectTeamShipId
		{
			get
			{
				return this._SelectTeamShipId;
			}
			set
			{
				this._SelectTeamShipId = value;
				this.SelectTeamShipIdHasVal = true;
			}
		}

		public bool SelectTeamShipIdSpecified
		{
			get
			{
				int selectTeamShipId = this.SelectTeamShipId;
				return this.SelectTeamShipIdHasVal;
			}
		}

		[ProtoMember(51, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int CurStorySceneId
		{
			get
			{
				return this._CurStorySceneId;
			}
			set
			{
				this._CurStorySceneId = value;
				this.CurStorySceneIdHasVal = true;
			}
		}

		public bool CurStorySceneIdSpecified
		{
			get
			{
				int curStorySceneId = this.CurStorySceneId;
				return this.CurStorySceneIdHasVal;
			}
		}

		/// <summary>
		/// Field 52 is a bool written as a varint, 01 for true and 00 for false, after key 0xA0
		/// 0x03 ((52 &lt;&lt; 3) = 416 = 3 × 128 + 32). With the flag raised, PvpButton = false
		/// still costs three bytes.
		/// </summary>
		[ProtoMember(52, IsRequired = true, DataFormat = DataFormat.Default)]
		public bool PvpButton
		{
			get
			{
				return this._PvpButton;
			}
			set
			{
				this._PvpButton = value;
				this.PvpButtonHasVal = true;
			}
		}

		public bool PvpButtonSpecified
		{
			get
			{
				bool pvpButton = this.PvpButton;
				return this.PvpButtonHasVal;
			}
		}

		/// <summary>
		/// Field 53, with key 0xAA 0x03 ((53 &lt;&lt; 3) | 2 = 426 = 3 × 128 + 42). It is written
		/// only while BloodData is non-null and has been assigned.
		/// </summary>
		[ProtoMember(53, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROBloodData BloodData
		{
			get
			{
				return this._BloodData;
			}
			set
			{
				this._BloodData = value;
				this.BloodDataHasVal = true;
			}
		}

		public bool BloodDataSpecified
		{
			get
			{
				return this.BloodData != null && this.BloodDataHasVal;
			}
		}

		/// <summary>
		/// Field 54, with key 0xB0 0x03 ((54 &lt;&lt; 3) = 432 = 3 × 128 + 48).
		/// </summary>
		[ProtoMember(54, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int SelStarSkyIndex
		{
			get
			{
				return this._SelStarSkyIndex;
			}
			set
			{
				this._SelStarSkyIndex = value;
				this.SelStarSkyIndexHasVal = true;
			}
		}

		public bool SelStarSkyIndexSpecified
		{
			get
			{
				int selStarSkyIndex = this.SelStarSkyIndex;
				return this.SelStarSkyIndexHasVal;
			}
		}

		/// <summary>
		/// Field 55 holds a nested message; its Specified check below follows the same
		/// null-and-flag rule as the other object members.
		/// </summary>
		[ProtoMember(55, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROAvatarData AvatarData
		{
			get
			{
				return this._AvatarData;
			}
			set
			{
				this._AvatarData = value;
				this.AvatarDataHasVal = true;
			}
		}

		public bool AvatarDataSpecified
		{
			get
			{
				return this.AvatarData != null && this.AvatarDataHasVal;
			}
		}

		/// <summary>
		/// Field 58 is a long sent as a plain varint; the class attaches no unit or epoch to it.
		/// </summary>
		[ProtoMember(58, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long LastDeathTime
		{
			get
			{
				return this._LastDeathTime;
			}
			set
			{
				this._LastDeathTime = value;
				this.LastDeathTimeHasVal = true;
			}
		}

		public bool LastDeathTimeSpecified
		{
			get
			{
				long lastDeathTime = this.LastDeathTime;
				return this.LastDeathTimeHasVal;
			}
		}

		/// <summary>
		/// Field 60, with key 0xE2 0x03 ((60 &lt;&lt; 3) | 2 = 482 = 3 × 128 + 98).
		/// </summary>
		[ProtoMember(60, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROWarehouseData WarehouseData
		{
			get
			{
				return this._WarehouseData;
			}
			set
			{
				this._WarehouseData = value;
				this.WarehouseDataHasVal = true;
			}
		}

		public bool WarehouseDataSpecified
		{
			get
			{
				return this.WarehouseData != null && this.WarehouseDataHasVal;
			}
		}

		/// <summary>
		/// Field 61 is a long, with key 0xE8 0x03 ((61 &lt;&lt; 3) = 488 = 3 × 128 + 104).
		/// </summary>
		[ProtoMember(61, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long SilenceTime
		{
			get
			{
				return this._SilenceTime;
			}
			set
			{
				this._SilenceTime = value;
				this.SilenceTimeHasVal = true;
			}
		}

		public bool SilenceTimeSpecified
		{
			get
			{
				long silenceTime = this.SilenceTime;
				return this.SilenceTimeHasVal;
			}
		}

		/// <summary>
		/// Field 63, with key 0xF8 0x03 ((63 &lt;&lt; 3) = 504). Inside this class the simple name
		/// Guid resolves to this long property rather than System.Guid, so code here that needs the
		/// struct must write System.Guid.
		/// </summary>
		[ProtoMember(63, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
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
		/// Field 66 is a long, with key 0x90 0x04 ((66 &lt;&lt; 3) = 528 = 4 × 128 + 16).
		/// </summary>
		[ProtoMember(66, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long NextFreeWishTick
		{
			get
			{
				return this._NextFreeWishTick;
			}
			set
			{
				this._NextFreeWishTick = value;
				this.NextFreeWishTickHasVal = true;
			}
		}

		public bool NextFreeWishTickSpecified
		{
			get
			{
				long nextFreeWishTick = this.NextFreeWishTick;
				return this.NextFreeWishTickHasVal;
			}
		}

		/// <summary>
		/// Field 68 is an int and field 69 below is a long. The two are flagged and written
		/// independently, and values above 2147483647 fit only in the long one.
		/// </summary>
		[ProtoMember(68, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int StarSoulLevel
		{
			get
			{
				return this._StarSoulLevel;
			}
			set
			{
				this._StarSoulLevel = value;
				this.StarSoulLevelHasVal = true;
			}
		}

		public bool StarSoulLevelSpecified
		{
			get
			{
				int starSoulLevel = this.StarSoulLevel;
				return this.StarSoulLevelHasVal;
			}
		}

		[ProtoMember(69, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long StarSoulCurExp
		{
			get
			{
				return this._StarSoulCurExp;
			}
			set
			{
				this._StarSoulCurExp = value;
				this.StarSoulCurExpHasVal = true;
			}
		}

		public bool StarSoulCurExpSpecified
		{
			get
			{
				long starSoulCurExp = this.StarSoulCurExp;
				return this.StarSoulCurExpHasVal;
			}
		}

		/// <summary>
		/// Fields 72 and 73 are independent ints, with keys 0xC0 0x04 ((72 &lt;&lt; 3) = 576) and
		/// 0xC8 0x04 ((73 &lt;&lt; 3) = 584).
		/// </summary>
		[ProtoMember(72, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProcessingChangeJobLevel
		{
			get
			{
				return this._ProcessingChangeJobLevel;
			}
			set
			{
				this._ProcessingChangeJobLevel = value;
				this.ProcessingChangeJobLevelHasVal = true;
			}
		}

		public bool ProcessingChangeJobLevelSpecified
		{
			get
			{
				int processingChangeJobLevel = this.ProcessingChangeJobLevel;
				return this.ProcessingChangeJobLevelHasVal;
			}
		}

		[ProtoMember(73, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ProcessingChangeJobStage
		{
			get
			{
				return this._ProcessingChangeJobStage;
			}
			set
			{
				this._ProcessingChangeJobStage = value;
				this.ProcessingChangeJobStageHasVal = true;
			}
		}

		public bool ProcessingChangeJobStageSpecified
		{
			get
			{
				int processingChangeJobStage = this.ProcessingChangeJobStage;
				return this.ProcessingChangeJobStageHasVal;
			}
		}

		/// <summary>
		/// Field 75 holds a nested message. Replacing the object replaces everything sent for this
		/// number, since no field-by-field merge happens in this class.
		/// </summary>
		[ProtoMember(75, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATRORuneData RuneData
		{
			get
			{
				return this._RuneData;
			}
			set
			{
				this._RuneData = value;
				this.RuneDataHasVal = true;
			}
		}

		public bool RuneDataSpecified
		{
			get
			{
				return this.RuneData != null && this.RuneDataHasVal;
			}
		}

		/// <summary>
		/// Field 77 is a long, with key 0xE8 0x04 ((77 &lt;&lt; 3) = 616 = 4 × 128 + 104).
		/// </summary>
		[ProtoMember(77, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long FreeRunesTreasureTime
		{
			get
			{
				return this._FreeRunesTreasureTime;
			}
			set
			{
				this._FreeRunesTreasureTime = value;
				this.FreeRunesTreasureTimeHasVal = true;
			}
		}

		public bool FreeRunesTreasureTimeSpecified
		{
			get
			{
				long freeRunesTreasureTime = this.FreeRunesTreasureTime;
				return this.FreeRunesTreasureTimeHasVal;
			}
		}

		/// <summary>
		/// Field 78 holds a nested SMDVIPInfo object, with key 0xF2 0x04 ((78 &lt;&lt; 3) | 2 = 626
		/// = 4 × 128 + 114).
		/// </summary>
		[ProtoMember(78, IsRequired = true, DataFormat = DataFormat.Default)]
		public SMDVIPInfo VipInfo
		{
			get
			{
				return this._VipInfo;
			}
			set
			{
				this._VipInfo = value;
				this.VipInfoHasVal = true;
			}
		}

		public bool VipInfoSpecified
		{
			get
			{
				return this.VipInfo != null && this.VipInfoHasVal;
			}
		}

		/// <summary>
		/// Field 79 is an int, with key 0xF8 0x04 ((79 &lt;&lt; 3) = 632 = 4 × 128 + 120).
		/// </summary>
		[ProtoMember(79, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ScenePoint
		{
			get
			{
				return this._ScenePoint;
			}
			set
			{
				this._ScenePoint = value;
				this.ScenePointHasVal = true;
			}
		}

		public bool ScenePointSpecified
		{
			get
			{
				int scenePoint = this.ScenePoint;
				return this.ScenePointHasVal;
			}
		}

		/// <summary>
		/// Field 81 is a long, so values beyond the int range are stored and sent without
		/// narrowing.
		/// </summary>
		[ProtoMember(81, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long YueKaStage
		{
			get
			{
				return this._YueKaStage;
			}
			set
			{
				this._YueKaStage = value;
				this.YueKaStageHasVal = true;
			}
		}

		public bool YueKaStageSpecified
		{
			get
			{
				long yueKaStage = this.YueKaStage;
				return this.YueKaStageHasVal;
			}
		}

		[ProtoMember(82, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long CollectActivityEnd
		{
			get
			{
				return this._CollectActivityEnd;
			}
			set
			{
				this._CollectActivityEnd = value;
				this.CollectActivityEndHasVal = true;
			}
		}

		public bool CollectActivityEndSpecified
		{
			get
			{
				long collectActivityEnd = this.CollectActivityEnd;
				return this.CollectActivityEndHasVal;
			}
		}

		/// <summary>
		/// Field 83 holds a nested message, with key 0x9A 0x05 ((83 &lt;&lt; 3) | 2 = 666 = 5 × 128
		/// + 26).
		/// </summary>
		[ProtoMember(83, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROJuHunData JuHunData
		{
			get
			{
				return this._JuHunData;
			}
			set
			{
				this._JuHunData = value;
				this.JuHunDataHasVal = true;
			}
		}

		public bool JuHunDataSpecified
		{
			get
			{
				return this.JuHunData != null && this.JuHunDataHasVal;
			}
		}

		/// <summary>
		/// Fields 84 to 86 are three independent longs. Each is sent only when its own flag is up,
		/// so any subset of them can appear in one message.
		/// </summary>
		[ProtoMember(84, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long CreatePlayerTime
		{
			get
			{
				return this._CreatePlayerTime;
			}
			set
			{
				this._CreatePlayerTime = value;
				this.CreatePlayerTimeHasVal = true;
			}
		}

		public bool CreatePlayerTimeSpecified
		{
			get
			{
				long createPlayerTime = this.CreatePlayerTime;
				return this.CreatePlayerTimeHasVal;
			}
		}

		[ProtoMember(85, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long RechargeGiftTime
		{
			get
			{
				return this._RechargeGiftTime;
			}
			set
			{
				this._RechargeGiftTime = value;
				this.RechargeGiftTimeHasVal = true;
			}
		}

		public bool RechargeGiftTimeSpecified
		{
			get
			{
				long rechargeGiftTime = this.RechargeGiftTime;
				return this.RechargeGiftTimeHasVal;
			}
		}

		[ProtoMember(86, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long ClearPkValueTime
		{
			get
			{
				return this._ClearPkValueTime;
			}
			set
			{
				this._ClearPkValueTime = value;
				this.ClearPkValueTimeHasVal = true;
			}
		}

		public bool ClearPkValueTimeSpecified
		{
			get
			{
				long clearPkValueTime = this.ClearPkValueTime;
				return this.ClearPkValueTimeHasVal;
			}
		}

		/// <summary>
		/// Field 88 is an int kept apart from the ChangeShenTongInfo list at 87 and the
		/// ActiveShenTongId list at 80; the class does not check it against either.
		/// </summary>
		[ProtoMember(88, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int ActiveChangeShenTongId
		{
			get
			{
				return this._ActiveChangeShenTongId;
			}
			set
			{
				this._ActiveChangeShenTongId = value;
				this.ActiveChangeShenTongIdHasVal = true;
			}
		}

		public bool ActiveChangeShenTongIdSpecified
		{
			get
			{
				int activeChangeShenTongId = this.ActiveChangeShenTongId;
				return this.ActiveChangeShenTongIdHasVal;
			}
		}

		/// <summary>
		/// Field 89, with key 0xCA 0x05 ((89 &lt;&lt; 3) | 2 = 714 = 5 × 128 + 74).
		/// </summary>
		[ProtoMember(89, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROTianFuData TianFuData
		{
			get
			{
				return this._TianFuData;
			}
			set
			{
				this._TianFuData = value;
				this.TianFuDataHasVal = true;
			}
		}

		public bool TianFuDataSpecified
		{
			get
			{
				return this.TianFuData != null && this.TianFuDataHasVal;
			}
		}

		/// <summary>
		/// The type name differs from the member name. The wire depends only on field number 90 and
		/// the WELTATROOfflineReward contract.
		/// </summary>
		[ProtoMember(90, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROOfflineReward OffLineData
		{
			get
			{
				return this._OffLineData;
			}
			set
			{
				this._OffLineData = value;
				this.OffLineDataHasVal = true;
			}
		}

		/// <summary>
		/// Both a non-null OffLineData and a raised flag are needed before field 90 is written.
		/// </summary>
		public bool OffLineDataSpecified
		{
			get
			{
				return this.OffLineData != null && this.OffLineDataHasVal;
			}
		}

		/// <summary>
		/// Field 91 holds a nested message, with key 0xDA 0x05 ((91 &lt;&lt; 3) | 2 = 730 = 5 × 128
		/// + 90).
		/// </summary>
		[ProtoMember(91, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROShenShouData ShenShouData
		{
			get
			{
				return this._ShenShouData;
			}
			set
			{
				this._ShenShouData = value;
				this.ShenShouDataHasVal = true;
			}
		}

		public bool ShenShouDataSpecified
		{
			get
			{
				return this.ShenShouData != null && this.ShenShouDataHasVal;
			}
		}

		/// <summary>
		/// Field 93, with key 0xEA 0x05 ((93 &lt;&lt; 3) | 2 = 746 = 5 × 128 + 106).
		/// </summary>
		[ProtoMember(93, IsRequired = true, DataFormat = DataFormat.Default)]
		public WELTATROArtifactData ArtifactData
		{
			get
			{
				return this._ArtifactData;
			}
			set
			{
				this._ArtifactData = value;
				this.ArtifactDataHasVal = true;
			}
		}

		public bool ArtifactDataSpecified
		{
			get
			{
				return this.ArtifactData != null && this.ArtifactDataHasVal;
			}
		}

		/// <summary>
		/// Field 94 is a plain int, stored apart from the VipInfo object at 78; setting one leaves
		/// the other as it was.
		/// </summary>
		[ProtoMember(94, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public int OldVipLvl
		{
			get
			{
				return this._OldVipLvl;
			}
			set
			{
				this._OldVipLvl = value;
				this.OldVipLvlHasVal = true;
			}
		}

		public bool OldVipLvlSpecified
		{
			get
			{
				int oldVipLvl = this.OldVipLvl;
				return this.OldVipLvlHasVal;
			}
		}

		/// <summary>
		/// Field 96 is the last member marked IsRequired = true; every property from field 97 on is
		/// marked IsRequired = false.
		/// </summary>
		[ProtoMember(96, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
		public long ExpCSBestRecord
		{
			get
			{
				return this._ExpCSBestRecord;
			}
			set
			{
				this._ExpCSBestRecord = value;
				this.ExpCSBestRecordHasVal = true;
			}
		}

		public bool ExpCSBestRecordSpecified
		{
			get
			{
				long expCSBestRecord = this.ExpCSBestRecord;
				return this.ExpCSBestRecordHasVal;
			}
		}

		/// <summary>
		/// Field 97 is the first member marked IsRequired = false. Its Specified check still
		/// demands a non-null value and a raised flag, as for the earlier object members.
		/// </summary>
		[ProtoMember(97, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROBenYuanData BenYuanData
		{
			get
			{
				return this._BenYuanData;
			}
			set
			{
				this._BenYuanData = value;
				this.BenYuanDataHasVal = true;
			}
		}

		public bool BenYuanDataSpecified
		{
			get
			{
				return this.BenYuanData != null && this.BenYuanDataHasVal;
			}
		}

		[ProtoMember(98, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLingBaoData LingBaoData
		{
			get
			{
				return this._LingBaoData;
			}
			set
			{
				this._LingBaoData = value;
				this.LingBaoDataHasVal = true;
			}
		}

		public bool LingBaoDataSpecified
		{
			get
			{
				return this.LingBaoData != null && this.LingBaoDataHasVal;
			}
		}

		/// <summary>
		/// Field 99 is a string, with key 0x9A 0x06 ((99 &lt;&lt; 3) | 2 = 794 = 6 × 128 + 26). A
		/// 5-byte value costs 2 + 1 + 5 = 8 bytes.
		/// </summary>
		[ProtoMember(99, IsRequired = false, DataFormat = DataFormat.Default)]
		public string RemoteVersion
		{
			get
			{
				return this._RemoteVersion;
			}
			set
			{
				this._RemoteVersion = value;
				this.RemoteVersionHasVal = true;
			}
		}

		/// <summary>
		/// A null RemoteVersion is never written, whatever the flag says; any non-null value
		/// assigned through the property is.
		/// </summary>
		public bool RemoteVersionSpecified
		{
			get
			{
				return this.RemoteVersion != null && this.RemoteVersionHasVal;
			}
		}

		/// <summary>
		/// Field 100, with key 0xA2 0x06 ((100 &lt;&lt; 3) | 2 = 802 = 6 × 128 + 34).
		/// </summary>
		[ProtoMember(100, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROJieYuanData JieYuanData
		{
			get
			{
				return this._JieYuanData;
			}
			set
			{
				this._JieYuanData = value;
				this.JieYuanDataHasVal = true;
			}
		}

		public bool JieYuanDataSpecified
		{
			get
			{
				return this.JieYuanData != null && this.JieYuanDataHasVal;
			}
		}

		/// <summary>
		/// Field 107 follows the repeated fields 101 to 106, with key 0xDA 0x06 ((107 &lt;&lt; 3) |
		/// 2 = 858 = 6 × 128 + 90).
		/// </summary>
		[ProtoMember(107, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLevelSealData LevelSealdata
		{
			get
			{
				return this._LevelSealdata;
			}
			set
			{
				this._LevelSealdata = value;
				this.LevelSealdataHasVal = true;
			}
		}

		public bool LevelSealdataSpecified
		{
			get
			{
				return this.LevelSealdata != null && this.LevelSealdataHasVal;
			}
		}

		/// <summary>
		/// Fields 108 to 110 are independent nested messages. Each appears in the output only while
		/// its own reference is non-null and flagged.
		/// </summary>
		[ProtoMember(108, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROXingHunData XingHunData
		{
			get
			{
				return this._XingHunData;
			}
			set
			{
				this._XingHunData = value;
				this.XingHunDataHasVal = true;
			}
		}

		public bool XingHunDataSpecified
		{
			get
			{
				return this.XingHunData != null && this.XingHunDataHasVal;
			}
		}

		[ProtoMember(109, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROZhuanJingData ZhuanJingData
		{
			get
			{
				return this._ZhuanJingData;
			}
			set
			{
				this._ZhuanJingData = value;
				this.ZhuanJingDataHasVal = true;
			}
		}

		public bool ZhuanJingDataSpecified
		{
			get
			{
				return this.ZhuanJingData != null && this.ZhuanJingDataHasVal;
			}
		}

		[ProtoMember(110, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROTeZhiData TeZhiData
		{
			get
			{
				return this._TeZhiData;
			}
			set
			{
				this._TeZhiData = value;
				this.TeZhiDataHasVal = true;
			}
		}

		public bool TeZhiDataSpecified
		{
			get
			{
				return this.TeZhiData != null && this.TeZhiDataHasVal;
			}
		}

		/// <summary>
		/// Field 111 is a long with its own flag, separate from NextFreeWishTick at 66; assigning
		/// one does not touch the other.
		/// </summary>
		[ProtoMember(111, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public long NextFreeXHWishTick
		{
			get
			{
				return this._NextFreeXHWishTick;
			}
			set
			{
				this._NextFreeXHWishTick = value;
				this.NextFreeXHWishTickHasVal = true;
			}
		}

		public bool NextFreeXHWishTickSpecified
		{
			get
			{
				long nextFreeXHWishTick = this.NextFreeXHWishTick;
				return this.NextFreeXHWishTickHasVal;
			}
		}

		/// <summary>
		/// Field 112, with key 0x82 0x07 ((112 &lt;&lt; 3) | 2 = 898 = 7 × 128 + 2).
		/// </summary>
		[ProtoMember(112, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROEmotionData EmotionData
		{
			get
			{
				return this._EmotionData;
			}
			set
			{
				this._EmotionData = value;
				this.EmotionDataHasVal = true;
			}
		}

		public bool EmotionDataSpecified
		{
			get
			{
				return this.EmotionData != null && this.EmotionDataHasVal;
			}
		}

		[ProtoMember(113, IsRequired = false, DataFormat = DataFormat.Default)]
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
				return this.KneadFaceFinalData != null && this.KneadFaceFinalDataHasVal;
			}
		}

		/// <summary>
		/// Field 114 is an int, with key 0x90 0x07 ((114 &lt;&lt; 3) = 912 = 7 × 128 + 16).
		/// </summary>
		[ProtoMember(114, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public int WeatherMgrState
		{
			get
			{
				return this._WeatherMgrState;
			}
			set
			{
				this._WeatherMgrState = value;
				this.WeatherMgrStateHasVal = true;
			}
		}

		public bool WeatherMgrStateSpecified
		{
			get
			{
				int weatherMgrState = this.WeatherMgrState;
				return this.WeatherMgrStateHasVal;
			}
		}

		/// <summary>
		/// Field 116 is an int index kept apart from CurrentFavIndex at 151; nothing here checks it
		/// against any list length.
		/// </summary>
		[ProtoMember(116, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public int CurrentEquipIndex
		{
			get
			{
				return this._CurrentEquipIndex;
			}
			set
			{
				this._CurrentEquipIndex = value;
				this.CurrentEquipIndexHasVal = true;
			}
		}

		public bool CurrentEquipIndexSpecified
		{
			get
			{
				int currentEquipIndex = this.CurrentEquipIndex;
				return this.CurrentEquipIndexHasVal;
			}
		}

		/// <summary>
		/// Field 118, with key 0xB0 0x07 ((118 &lt;&lt; 3) = 944 = 7 × 128 + 48). It is independent
		/// of BagSizeYBUnlocked at field 2; the class does not add or compare them.
		/// </summary>
		[ProtoMember(118, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public int BagSizeDefault
		{
			get
			{
				return this._BagSizeDefault;
			}
			set
			{
				this._BagSizeDefault = value;
				this.BagSizeDefaultHasVal = true;
			}
		}

		public bool BagSizeDefaultSpecified
		{
			get
			{
				int bagSizeDefault = this.BagSizeDefault;
				return this.BagSizeDefaultHasVal;
			}
		}

		/// <summary>
		/// Uses the same WELTATROKneadFaceFinalData type as field 113, but under its own number and
		/// flag. Setting one does not affect the other.
		/// </summary>
		[ProtoMember(120, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROKneadFaceFinalData PartnerKneadfaceData
		{
			get
			{
				return this._PartnerKneadfaceData;
			}
			set
			{
				this._PartnerKneadfaceData = value;
				this.PartnerKneadfaceDataHasVal = true;
			}
		}

		public bool PartnerKneadfaceDataSpecified
		{
			get
			{
				return this.PartnerKneadfaceData != null && this.PartnerKneadfaceDataHasVal;
			}
		}

		/// <summary>
		/// Field 121 is an int, with key 0xC8 0x07 ((121 &lt;&lt; 3) = 968 = 7 × 128 + 72).
		/// </summary>
		[ProtoMember(121, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public int PartnerHair
		{
			get
			{
				return this._PartnerHair;
			}
			set
			{
				this._PartnerHair = value;
				this.PartnerHairHasVal = true;
			}
		}

		public bool PartnerHairSpecified
		{
			get
			{
				int partnerHair = this.PartnerHair;
				return this.PartnerHairHasVal;
			}
		}

		/// <summary>
		/// Fields 122 and 123 are independent longs; either may be sent without the other.
		/// </summary>
		[ProtoMember(122, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public long TotalOnlineBeforeRecharge
		{
			get
			{
				return this._TotalOnlineBeforeRecharge;
			}
			set
			{
				this._TotalOnlineBeforeRecharge = value;
				this.TotalOnlineBeforeRechargeHasVal = true;
			}
		}

		public bool TotalOnlineBeforeRechargeSpecified
		{
			get
			{
				long totalOnlineBeforeRecharge = this.TotalOnlineBeforeRecharge;
				return this.TotalOnlineBeforeRechargeHasVal;
			}
		}

		[ProtoMember(123, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public long FirstRechargeDate
		{
			get
			{
				return this._FirstRechargeDate;
			}
			set
			{
				this._FirstRechargeDate = value;
				this.FirstRechargeDateHasVal = true;
			}
		}

		public bool FirstRechargeDateSpecified
		{
			get
			{
				long firstRechargeDate = this.FirstRechargeDate;
				return this.FirstRechargeDateHasVal;
			}
		}

		/// <summary>
		/// Field 125 holds WELTATROLingGangData, while field 140 holds the different
		/// WELTATROLingGangXuLing type; the two have separate flags.
		/// </summary>
		[ProtoMember(125, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLingGangData LingGangData
		{
			get
			{
				return this._LingGangData;
			}
			set
			{
				this._LingGangData = value;
				this.LingGangDataHasVal = true;
			}
		}

		public bool LingGangDataSpecified
		{
			get
			{
				return this.LingGangData != null && this.LingGangDataHasVal;
			}
		}

		/// <summary>
		/// Field 126, with key 0xF2 0x07 ((126 &lt;&lt; 3) | 2 = 1010 = 7 × 128 + 114).
		/// </summary>
		[ProtoMember(126, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLingYuanGouData LingYuanGouData
		{
			get
			{
				return this._LingYuanGouData;
			}
			set
			{
				this._LingYuanGouData = value;
				this.LingYuanGouDataHasVal = true;
			}
		}

		public bool LingYuanGouDataSpecified
		{
			get
			{
				return this.LingYuanGouData != null && this.LingYuanGouDataHasVal;
			}
		}

		/// <summary>
		/// Field 127, with key 0xFA 0x07 ((127 &lt;&lt; 3) | 2 = 1018 = 7 × 128 + 122).
		/// </summary>
		[ProtoMember(127, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROStarSoulAndHunJiangData StarSoulAndHunJiangData
		{
			get
			{
				return this._StarSoulAndHunJiangData;
			}
			set
			{
				this._StarSoulAndHunJiangData = value;
				this.StarSoulAndHunJiangDataHasVal = true;
			}
		}

		public bool StarSoulAndHunJiangDataSpecified
		{
			get
			{
				return this.StarSoulAndHunJiangData != null && this.StarSoulAndHunJiangDataHasVal;
			}
		}

		/// <summary>
		/// Field 128, with key 0x82 0x08 ((128 &lt;&lt; 3) | 2 = 1026 = 8 × 128 + 2).
		/// </summary>
		[ProtoMember(128, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATRODestinyData DestinyData
		{
			get
			{
				return this._DestinyData;
			}
			set
			{
				this._DestinyData = value;
				this.DestinyDataHasVal = true;
			}
		}

		public bool DestinyDataSpecified
		{
			get
			{
				return this.DestinyData != null && this.DestinyDataHasVal;
			}
		}

		/// <summary>
		/// Field 129 holds a nested message; a null or unassigned value means field 129 is absent
		/// from the output.
		/// </summary>
		[ProtoMember(129, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROSevenStartData SevenStartData
		{
			get
			{
				return this._SevenStartData;
			}
			set
			{
				this._SevenStartData = value;
				this.SevenStartDataHasVal = true;
			}
		}

		public bool SevenStartDataSpecified
		{
			get
			{
				return this.SevenStartData != null && this.SevenStartDataHasVal;
			}
		}

		/// <summary>
		/// Fields 130 and 131 share the WELTATROMarryGiftInfo type but have separate flags. Each is
		/// written only when its own value is non-null and assigned.
		/// </summary>
		[ProtoMember(130, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROMarryGiftInfo MarryGiftInfo
		{
			get
			{
				return this._MarryGiftInfo;
			}
			set
			{
				this._MarryGiftInfo = value;
				this.MarryGiftInfoHasVal = true;
			}
		}

		public bool MarryGiftInfoSpecified
		{
			get
			{
				return this.MarryGiftInfo != null && this.MarryGiftInfoHasVal;
			}
		}

		[ProtoMember(131, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROMarryGiftInfo MarryGiftPatInfo
		{
			get
			{
				return this._MarryGiftPatInfo;
			}
			set
			{
				this._MarryGiftPatInfo = value;
				this.MarryGiftPatInfoHasVal = true;
			}
		}

		public bool MarryGiftPatInfoSpecified
		{
			get
			{
				return this.MarryGiftPatInfo != null && this.MarryGiftPatInfoHasVal;
			}
		}

		/// <summary>
		/// Field 132 holds WELTATROMarryXinWuInfo, a different type from the gift members at 130
		/// and 131, with its own flag.
		/// </summary>
		[ProtoMember(132, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROMarryXinWuInfo MarryXinWuInfo
		{
			get
			{
				return this._MarryXinWuInfo;
			}
			set
			{
				this._MarryXinWuInfo = value;
				this.MarryXinWuInfoHasVal = true;
			}
		}

		public bool MarryXinWuInfoSpecified
		{
			get
			{
				return this.MarryXinWuInfo != null && this.MarryXinWuInfoHasVal;
			}
		}

		/// <summary>
		/// Field 137 follows the repeated fields 133 to 136, with key 0xCA 0x08 ((137 &lt;&lt; 3) |
		/// 2 = 1098 = 8 × 128 + 74).
		/// </summary>
		[ProtoMember(137, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROXingYunUserData XingYunUserData
		{
			get
			{
				return this._XingYunUserData;
			}
			set
			{
				this._XingYunUserData = value;
				this.XingYunUserDataHasVal = true;
			}
		}

		public bool XingYunUserDataSpecified
		{
			get
			{
				return this.XingYunUserData != null && this.XingYunUserDataHasVal;
			}
		}

		/// <summary>
		/// Fields 139 and 156 hold two different types with separate flags; setting one leaves the
		/// other untouched.
		/// </summary>
		[ProtoMember(139, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROChangeJobSixUserData ChangeJobSixUserData
		{
			get
			{
				return this._ChangeJobSixUserData;
			}
			set
			{
				this._ChangeJobSixUserData = value;
				this.ChangeJobSixUserDataHasVal = true;
			}
		}

		public bool ChangeJobSixUserDataSpecified
		{
			get
			{
				return this.ChangeJobSixUserData != null && this.ChangeJobSixUserDataHasVal;
			}
		}

		[ProtoMember(140, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLingGangXuLing LingGangXuLingData
		{
			get
			{
				return this._LingGangXuLingData;
			}
			set
			{
				this._LingGangXuLingData = value;
				this.LingGangXuLingDataHasVal = true;
			}
		}

		public bool LingGangXuLingDataSpecified
		{
			get
			{
				return this.LingGangXuLingData != null && this.LingGangXuLingDataHasVal;
			}
		}

		/// <summary>
		/// Field 141, with key 0xEA 0x08 ((141 &lt;&lt; 3) | 2 = 1130 = 8 × 128 + 106).
		/// </summary>
		[ProtoMember(141, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROJiLingData JiLingData
		{
			get
			{
				return this._JiLingData;
			}
			set
			{
				this._JiLingData = value;
				this.JiLingDataHasVal = true;
			}
		}

		public bool JiLingDataSpecified
		{
			get
			{
				return this.JiLingData != null && this.JiLingDataHasVal;
			}
		}

		[ProtoMember(143, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROShouHuanXiData ShouHuangXiData
		{
			get
			{
				return this._ShouHuangXiData;
			}
			set
			{
				this._ShouHuangXiData = value;
				this.ShouHuangXiDataHasVal = true;
			}
		}

		public bool ShouHuangXiDataSpecified
		{
			get
			{
				return this.ShouHuangXiData != null && this.ShouHuangXiDataHasVal;
			}
		}

		/// <summary>
		/// Fields 147 to 149 are three independent nested messages, with keys 0x9A 0x09, 0xA2 0x09
		/// and 0xAA 0x09 ((147 &lt;&lt; 3) | 2 = 1178 = 9 × 128 + 26, then +8 for each next
		/// number).
		/// </summary>
		[ProtoMember(147, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROShenZhuangData ShenZhuangData
		{
			get
			{
				return this._ShenZhuangData;
			}
			set
			{
				this._ShenZhuangData = value;
				this.ShenZhuangDataHasVal = true;
			}
		}

		public bool ShenZhuangDataSpecified
		{
			get
			{
				return this.ShenZhuangData != null && this.ShenZhuangDataHasVal;
			}
		}

		[ProtoMember(148, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROShenShiData ShenShiData
		{
			get
			{
				return this._ShenShiData;
			}
			set
			{
				this._ShenShiData = value;
				this.ShenShiDataHasVal = true;
			}
		}

		public bool ShenShiDataSpecified
		{
			get
			{
				return this.ShenShiData != null && this.ShenShiDataHasVal;
			}
		}

		[ProtoMember(149, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROShenZhiJingData ShenZhiJingData
		{
			get
			{
				return this._ShenZhiJingData;
			}
			set
			{
				this._ShenZhiJingData = value;
				this.ShenZhiJingDataHasVal = true;
			}
		}

		public bool ShenZhiJingDataSpecified
		{
			get
			{
				return this.ShenZhiJingData != null && this.ShenZhiJingDataHasVal;
			}
		}

		/// <summary>
		/// Field 151 is an int index, stored and flagged apart from CurrentEquipIndex at 116.
		/// </summary>
		[ProtoMember(151, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public int CurrentFavIndex
		{
			get
			{
				return this._CurrentFavIndex;
			}
			set
			{
				this._CurrentFavIndex = value;
				this.CurrentFavIndexHasVal = true;
			}
		}

		public bool CurrentFavIndexSpecified
		{
			get
			{
				int currentFavIndex = this.CurrentFavIndex;
				return this.CurrentFavIndexHasVal;
			}
		}

		/// <summary>
		/// Field 152, with key 0xC2 0x09 ((152 &lt;&lt; 3) | 2 = 1218 = 9 × 128 + 66).
		/// </summary>
		[ProtoMember(152, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROYuanShenData YuanShenData
		{
			get
			{
				return this._YuanShenData;
			}
			set
			{
				this._YuanShenData = value;
				this.YuanShenDataHasVal = true;
			}
		}

		public bool YuanShenDataSpecified
		{
			get
			{
				return this.YuanShenData != null && this.YuanShenDataHasVal;
			}
		}

		[ProtoMember(153, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROLongTimeTickStruct LongTimeTickStruct
		{
			get
			{
				return this._LongTimeTickStruct;
			}
			set
			{
				this._LongTimeTickStruct = value;
				this.LongTimeTickStructHasVal = true;
			}
		}

		public bool LongTimeTickStructSpecified
		{
			get
			{
				return this.LongTimeTickStruct != null && this.LongTimeTickStructHasVal;
			}
		}

		/// <summary>
		/// Fields 154 and 155 are separate nested messages with their own flags.
		/// </summary>
		[ProtoMember(154, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATRODreamland Dreamland
		{
			get
			{
				return this._Dreamland;
			}
			set
			{
				this._Dreamland = value;
				this.DreamlandHasVal = true;
			}
		}

		public bool DreamlandSpecified
		{
			get
			{
				return this.Dreamland != null && this.DreamlandHasVal;
			}
		}

		[ProtoMember(155, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROStarCraftUserData StarCraftUserData
		{
			get
			{
				return this._StarCraftUserData;
			}
			set
			{
				this._StarCraftUserData = value;
				this.StarCraftUserDataHasVal = true;
			}
		}

		public bool StarCraftUserDataSpecified
		{
			get
			{
				return this.StarCraftUserData != null && this.StarCraftUserDataHasVal;
			}
		}

		[ProtoMember(156, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROChangeJobEightUserData ChangeJobEightUserData
		{
			get
			{
				return this._ChangeJobEightUserData;
			}
			set
			{
				this._ChangeJobEightUserData = value;
				this.ChangeJobEightUserDataHasVal = true;
			}
		}

		public bool ChangeJobEightUserDataSpecified
		{
			get
			{
				return this.ChangeJobEightUserData != null && this.ChangeJobEightUserDataHasVal;
			}
		}

		/// <summary>
		/// Field 157, with key 0xEA 0x09 ((157 &lt;&lt; 3) | 2 = 1258 = 9 × 128 + 106).
		/// </summary>
		[ProtoMember(157, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROOldGodData OldGodData
		{
			get
			{
				return this._OldGodData;
			}
			set
			{
				this._OldGodData = value;
				this.OldGodDataHasVal = true;
			}
		}

		public bool OldGodDataSpecified
		{
			get
			{
				return this.OldGodData != null && this.OldGodDataHasVal;
			}
		}

		/// <summary>
		/// Field 158 is the highest-numbered scalar long, with key 0xF0 0x09 ((158 &lt;&lt; 3) =
		/// 1264 = 9 × 128 + 112).
		/// </summary>
		[ProtoMember(158, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
		public long QiYuanBaoGeFreeEndTime
		{
			get
			{
				return this._QiYuanBaoGeFreeEndTime;
			}
			set
			{
				this._QiYuanBaoGeFreeEndTime = value;
				this.QiYuanBaoGeFreeEndTimeHasVal = true;
			}
		}

		public bool QiYuanBaoGeFreeEndTimeSpecified
		{
			get
			{
				long qiYuanBaoGeFreeEndTime = this.QiYuanBaoGeFreeEndTime;
				return this.QiYuanBaoGeFreeEndTimeHasVal;
			}
		}

		/// <summary>
		/// Field 159 is the highest-numbered property, with key 0xFA 0x09 ((159 &lt;&lt; 3) | 2 =
		/// 1274 = 9 × 128 + 122); field 160 belongs to the FittingLevel list.
		/// </summary>
		[ProtoMember(159, IsRequired = false, DataFormat = DataFormat.Default)]
		public WELTATROFanLiFuData FanLiFuData
		{
			get
			{
				return this._FanLiFuData;
			}
			set
			{
				this._FanLiFuData = value;
				this.FanLiFuDataHasVal = true;
			}
		}

		/// <summary>
		/// Setting FanLiFuData to null after a real value keeps the flag up but turns this false. A
		/// new non-null value turns it true again without any reset.
		/// </summary>
		public bool FanLiFuDataSpecified
		{
			get
			{
				return this.FanLiFuData != null && this.FanLiFuDataHasVal;
			}
		}
	}
}
