/*
 * Holds a large per-user record as a protobuf-net message, with members numbered up to 272, each
 * number being the field number used on the wire. Single values (ints, longs, bools, a float,
 * strings, byte arrays and nested messages) are properties over public backing fields. Each is
 * paired with a private flag that its setter raises and a read-only Specified property that
 * protobuf-net reads to decide whether to write the member. Repeated values are public lists
 * created empty, so they need no flag and go out one element at a time. Data enters through the
 * setters, either from callers or from protobuf-net while decoding, and leaves through the getters
 * when the object is serialized.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// Members count as fields only if they carry ProtoMember. The Specified properties, the HasVal
	/// flags and the public underscore fields have no such attribute, so none of them is written as
	/// a field of its own.
	/// </summary>
	[ProtoContract]
	[Message(1836)]
	public class WELTATROUserBinaryData
	{
		/// <summary>
		/// Field 1 gets a one-byte key, (1 &lt;&lt; 3) | 0 = 0x08, for a varint. Assigning 5 puts
		/// 08 05 on the wire. Assigning -1 is sign-extended to a ten-byte varint, eleven bytes with
		/// the key.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ShowStarSoulIndex
		{
			get
			{
				return _ShowStarSoulIndex;
			}
			// Any assignment raises the flag, including one that stores 0. The flag therefore
			// records that a value was assigned, not that it differs from the default.
			set
			{
				_ShowStarSoulIndex = value;
				ShowStarSoulIndexHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net looks for a public bool named after the member plus Specified, and skips
		/// the member when it returns false. The answer here comes only from the flag, so a newly
		/// built object reports false until something assigns ShowStarSoulIndex.
		/// </summary>
		public bool ShowStarSoulIndexSpecified
		{
			get
			{
				var Unused = ShowStarSoulIndex;
				return ShowStarSoulIndexHasVal;
			}
		}

		/// <summary>
		/// Only the setter above writes this flag, and nothing in the class sets it back to false.
		/// Once true, it stays true for the life of the instance.
		/// </summary>
		private bool ShowStarSoulIndexHasVal;
		/// <summary>
		/// Because this field is public, code can write it directly. That bypasses the setter and
		/// leaves the flag false. Example: _ShowStarSoulIndex = 3 on a new object makes the getter
		/// return 3 while ShowStarSoulIndexSpecified still reports false.
		/// </summary>
		public int _ShowStarSoulIndex;

		/// <summary>
		/// Nested message in field 2, written length-delimited under key 0x12, which is (2 &lt;&lt;
		/// 3) | 2. It is marked IsRequired = false, unlike field 1, but the property, flag and
		/// Specified logic are identical, so the attribute is the only difference.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public WELTATROStarSoulAndHunJiangData StarSoulAndHunJiangData
		{
			get
			{
				return _StarSoulAndHunJiangData;
			}
			set
			{
				_StarSoulAndHunJiangData = value;
				// Assigning null still raises the flag. The Specified test below then stays false
				// because of its null check. A later non-null assignment makes it true with no
				// other step.
				StarSoulAndHunJiangDataHasVal = true;
			}
		}

		/// <summary>
		/// Both conditions must hold. Never assigned gives false. Assigned null gives false.
		/// Assigned any instance gives true, even an instance whose own members are all unset; it
		/// is then written as key 0x12 followed by length 00.
		/// </summary>
		public bool StarSoulAndHunJiangDataSpecified
		{
			get
			{
				return StarSoulAndHunJiangData != null && StarSoulAndHunJiangDataHasVal;
			}
		}

		private bool StarSoulAndHunJiangDataHasVal;
		/// <summary>
		/// Storing a non-null instance only in this field leaves the flag false, so the value is
		/// reported as not specified.
		/// </summary>
		public WELTATROStarSoulAndHunJiangData _StarSoulAndHunJiangData;

		/// <summary>
		/// Repeated message field. Each element is written as its own key 0x1A, then a length, then
		/// the body, in list order. The list starts empty, so callers can Add at once, and an empty
		/// list puts nothing on the wire.
		/// </summary>
		[ProtoMember(3)]
		public System.Collections.Generic.List<WELTATROSmeltBody> SmeltBodyData = new System.Collections.Generic.List<WELTATROSmeltBody>();

		/// <summary>
		/// protobuf-net appends decoded elements to whatever list is already present. Decoding
		/// twice into the same instance leaves the first decode's entries in front of the second's.
		/// </summary>
		[ProtoMember(4)]
		public System.Collections.Generic.List<WELTATROSmeltBodyElement> SmeltBodyElemetData = new System.Collections.Generic.List<WELTATROSmeltBodyElement>();

		/// <summary>
		/// Key 0x2A, which is (5 &lt;&lt; 3) | 2, is repeated before every element. Ten elements
		/// cost ten key bytes on top of their lengths and bodies.
		/// </summary>
		[ProtoMember(5)]
		public System.Collections.Generic.List<WELTATROGodEquipStr> GodEquipsStrengthen = new System.Collections.Generic.List<WELTATROGodEquipStr>();

		/// <summary>
		/// Element order is kept on a round trip. A list decoded from another instance's bytes
		/// holds the same elements in the same positions.
		/// </summary>
		[ProtoMember(6)]
		public System.Collections.Generic.List<WELTATROEquipInlayUnit> EquipInlayData = new System.Collections.Generic.List<WELTATROEquipInlayUnit>();

		/// <summary>
		/// The attribute does not request packing, so each id repeats the key 0x38 before its
		/// varint. Ids 1 and 2 give 38 01 38 02. A negative id takes ten bytes after its key.
		/// </summary>
		[ProtoMember(7)]
		public System.Collections.Generic.List<long> ApplyGuildId = new System.Collections.Generic.List<long>();

		/// <summary>
		/// Kept apart from ApplyGuildId. Nothing here stops the same id from appearing in both
		/// lists, or twice in one list.
		/// </summary>
		[ProtoMember(8)]
		public System.Collections.Generic.List<long> InviteGuildId = new System.Collections.Generic.List<long>();

		/// <summary>
		/// Each id goes out as key 0x48 plus a varint. Id 200 encodes as 48 C8 01, because 200
		/// needs two varint bytes.
		/// </summary>
		[ProtoMember(9)]
		public System.Collections.Generic.List<int> LifeSkillIds = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Key 0x50 for field 10. Vitality = 300 is written as 50 AC 02: the low seven bits, 0x2C,
		/// are sent first with the continuation bit set (0xAC), then the remaining 0x02.
		/// </summary>
		[ProtoMember(10, IsRequired = true)]
		public int Vitality
		{
			get
			{
				return _Vitality;
			}
			set
			{
				_Vitality = value;
				VitalityHasVal = true;
			}
		}

		/// <summary>
		/// Reports whether Vitality was assigned, not whether it is nonzero. After Vitality = 0,
		/// this returns true.
		/// </summary>
		public bool VitalitySpecified
		{
			get
			{
				var Unused = Vitality;
				return VitalityHasVal;
			}
		}

		private bool VitalityHasVal;
		public int _Vitality;

		/// <summary>
		/// A string goes out as key 0x5A, a length and its UTF-8 bytes. Three single-byte
		/// characters take five bytes in all. The empty string is not null, so assigning it counts
		/// as specified and writes 5A 00.
		/// </summary>
		[ProtoMember(11, IsRequired = true)]
		public string PetName
		{
			get
			{
				return _PetName;
			}
			set
			{
				_PetName = value;
				PetNameHasVal = true;
			}
		}

		public bool PetNameSpecified
		{
			get
			{
				return PetName != null && PetNameHasVal;
			}
		}

		private bool PetNameHasVal;
		public string _PetName;

		/// <summary>
		/// PetBigLevel and PetSmallLevel are separate ints with separate flags. Assigning one
		/// leaves the other's flag alone, so a message can carry field 12 without field 13.
		/// </summary>
		[ProtoMember(12, IsRequired = true)]
		public int PetBigLevel
		{
			get
			{
				return _PetBigLevel;
			}
			set
			{
				_PetBigLevel = value;
				PetBigLevelHasVal = true;
			}
		}

		public bool PetBigLevelSpecified
		{
			get
			{
				var Unused = PetBigLevel;
				return PetBigLevelHasVal;
			}
		}

		private bool PetBigLevelHasVal;
		public int _PetBigLevel;

		[ProtoMember(13, IsRequired = true)]
		public int PetSmallLevel
		{
			get
			{
				return _PetSmallLevel;
			}
			set
			{
				_PetSmallLevel = value;
				PetSmallLevelHasVal = true;
			}
		}

		public bool PetSmallLevelSpecified
		{
			get
			{
				var Unused = PetSmallLevel;
				return PetSmallLevelHasVal;
			}
		}

		private bool PetSmallLevelHasVal;
		public int _PetSmallLevel;

		/// <summary>
		/// An int tops out at 2,147,483,647. An addition past that wraps to a negative value in
		/// C#'s default unchecked arithmetic before the setter ever sees it, and a negative int
		/// then takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(14, IsRequired = true)]
		public int PetCurExp
		{
			get
			{
				return _PetCurExp;
			}
			set
			{
				_PetCurExp = value;
				PetCurExpHasVal = true;
			}
		}

		public bool PetCurExpSpecified
		{
			get
			{
				var Unused = PetCurExp;
				return PetCurExpHasVal;
			}
		}

		private bool PetCurExpHasVal;
		public int _PetCurExp;

		/// <summary>
		/// Field 15 is the last number whose varint key fits in one byte: 15 &lt;&lt; 3 = 120 =
		/// 0x78.
		/// </summary>
		[ProtoMember(15, IsRequired = true)]
		public int SelMountIdx
		{
			get
			{
				return _SelMountIdx;
			}
			set
			{
				_SelMountIdx = value;
				SelMountIdxHasVal = true;
			}
		}

		public bool SelMountIdxSpecified
		{
			get
			{
				var Unused = SelMountIdx;
				return SelMountIdxHasVal;
			}
		}

		private bool SelMountIdxHasVal;
		public int _SelMountIdx;

		/// <summary>
		/// From field 16 on, keys need two bytes: 16 &lt;&lt; 3 = 128 encodes as 80 01. Every later
		/// member pays that extra byte each time it occurs, including once per element in the
		/// repeated lists further down.
		/// </summary>
		[ProtoMember(16, IsRequired = true)]
		public int SelSkillIdx
		{
			get
			{
				return _SelSkillIdx;
			}
			set
			{
				_SelSkillIdx = value;
				SelSkillIdxHasVal = true;
			}
		}

		public bool SelSkillIdxSpecified
		{
			get
			{
				var Unused = SelSkillIdx;
				return SelSkillIdxHasVal;
			}
		}

		private bool SelSkillIdxHasVal;
		public int _SelSkillIdx;

		/// <summary>
		/// Key 8A 01, from (17 &lt;&lt; 3) | 2 = 138. Although marked required, a null PetData
		/// makes PetDataSpecified false through its null check.
		/// </summary>
		[ProtoMember(17, IsRequired = true)]
		public WELTATROPetData PetData
		{
			get
			{
				return _PetData;
			}
			set
			{
				_PetData = value;
				PetDataHasVal = true;
			}
		}

		public bool PetDataSpecified
		{
			get
			{
				return PetData != null && PetDataHasVal;
			}
		}

		private bool PetDataHasVal;
		public WELTATROPetData _PetData;

		/// <summary>
		/// Each soul-stone element carries key 92 01, from (18 &lt;&lt; 3) | 2 = 146, before its
		/// length and body.
		/// </summary>
		[ProtoMember(18)]
		public System.Collections.Generic.List<WELTATROPetSoulStoneUnit> PetSoulStone = new System.Collections.Generic.List<WELTATROPetSoulStoneUnit>();

		/// <summary>
		/// Uses the same element type as XianGouGoods further down, but the two lists are different
		/// fields. An item decoded from field 19 always lands here and never there.
		/// </summary>
		[ProtoMember(19)]
		public System.Collections.Generic.List<WELTATROGoodInfo> RandomGoods = new System.Collections.Generic.List<WELTATROGoodInfo>();

		[ProtoMember(20)]
		public System.Collections.Generic.List<WELTATROZhenFa> ZhenFaData = new System.Collections.Generic.List<WELTATROZhenFa>();

		[ProtoMember(21)]
		public System.Collections.Generic.List<NineStarUnit> NineStarData = new System.Collections.Generic.List<NineStarUnit>();

		/// <summary>
		/// Each level goes out as key B0 01 plus a varint, so a list of three small levels costs
		/// nine bytes.
		/// </summary>
		[ProtoMember(22)]
		public System.Collections.Generic.List<int> WuMingLevelList = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Marked required, yet it follows the same null rule as the optional messages: assigned
		/// null, it is reported as not specified.
		/// </summary>
		[ProtoMember(23, IsRequired = true)]
		public WELTATROGuildAlert GuildAlert
		{
			get
			{
				return _GuildAlert;
			}
			set
			{
				_GuildAlert = value;
				GuildAlertHasVal = true;
			}
		}

		public bool GuildAlertSpecified
		{
			get
			{
				return GuildAlert != null && GuildAlertHasVal;
			}
		}

		private bool GuildAlertHasVal;
		public WELTATROGuildAlert _GuildAlert;

		/// <summary>
		/// Reading before any assignment returns 0. That is indistinguishable from an assigned 0
		/// except through GuildSceneInstIdSpecified.
		/// </summary>
		[ProtoMember(24, IsRequired = true)]
		public int GuildSceneInstId
		{
			get
			{
				return _GuildSceneInstId;
			}
			set
			{
				_GuildSceneInstId = value;
				GuildSceneInstIdHasVal = true;
			}
		}

		public bool GuildSceneInstIdSpecified
		{
			get
			{
				var Unused = GuildSceneInstId;
				return GuildSceneInstIdHasVal;
			}
		}

		private bool GuildSceneInstIdHasVal;
		public int _GuildSceneInstId;

		/// <summary>
		/// Elements are written and read back in list order, so each index keeps its position
		/// across a serialize and decode.
		/// </summary>
		[ProtoMember(25)]
		public System.Collections.Generic.List<int> TowerData = new System.Collections.Generic.List<int>();

		[ProtoMember(26)]
		public System.Collections.Generic.List<WELTATROAchievementUnitData> Achievements = new System.Collections.Generic.List<WELTATROAchievementUnitData>();

		/// <summary>
		/// Key DA 01, from (27 &lt;&lt; 3) | 2 = 218, precedes each mail entry. A decode into a
		/// reused instance appends after any entries already held.
		/// </summary>
		[ProtoMember(27)]
		public System.Collections.Generic.List<WELTATROMailData> MailData = new System.Collections.Generic.List<WELTATROMailData>();

		[ProtoMember(28)]
		public System.Collections.Generic.List<StarSoulIllusionUnit> StarSoulIllusionData = new System.Collections.Generic.List<StarSoulIllusionUnit>();

		[ProtoMember(29)]
		public System.Collections.Generic.List<WELTATROTitleUnitData> Titles = new System.Collections.Generic.List<WELTATROTitleUnitData>();

		[ProtoMember(30)]
		public System.Collections.Generic.List<WELTATROTeamShipUnit> TeamShipData = new System.Collections.Generic.List<WELTATROTeamShipUnit>();

		/// <summary>
		/// A bool goes out as varint 0 or 1 under key F8 01, since 31 &lt;&lt; 3 = 248. Assigning
		/// false still raises the flag. The getter returns false both when unassigned and after
		/// PvpButton = false; only PvpButtonSpecified tells the two apart.
		/// </summary>
		[ProtoMember(31, IsRequired = true)]
		public bool PvpButton
		{
			get
			{
				return _PvpButton;
			}
			set
			{
				_PvpButton = value;
				PvpButtonHasVal = true;
			}
		}

		public bool PvpButtonSpecified
		{
			get
			{
				var Unused = PvpButton;
				return PvpButtonHasVal;
			}
		}

		private bool PvpButtonHasVal;
		public bool _PvpButton;

		/// <summary>
		/// Key 82 02, from (32 &lt;&lt; 3) | 2 = 258. The nested object is held by reference, so
		/// later changes made through another reference show up when this instance is serialized.
		/// </summary>
		[ProtoMember(32, IsRequired = true)]
		public WELTATROPetTreasureData PetTreasureData
		{
			get
			{
				return _PetTreasureData;
			}
			set
			{
				_PetTreasureData = value;
				PetTreasureDataHasVal = true;
			}
		}

		public bool PetTreasureDataSpecified
		{
			get
			{
				return PetTreasureData != null && PetTreasureDataHasVal;
			}
		}

		private bool PetTreasureDataHasVal;
		public WELTATROPetTreasureData _PetTreasureData;

		[ProtoMember(33, IsRequired = true)]
		public WELTATROBloodData BloodData
		{
			get
			{
				return _BloodData;
			}
			set
			{
				_BloodData = value;
				BloodDataHasVal = true;
			}
		}

		public bool BloodDataSpecified
		{
			get
			{
				return BloodData != null && BloodDataHasVal;
			}
		}

		private bool BloodDataHasVal;
		public WELTATROBloodData _BloodData;

		/// <summary>
		/// With no DataFormat given, a long is a plain varint under key 90 02. A value of 1,000,000
		/// needs three bytes, since it lies between 2^14 and 2^21, and any negative value needs
		/// ten.
		/// </summary>
		[ProtoMember(34, IsRequired = true)]
		public long LastLogoutTime
		{
			get
			{
				return _LastLogoutTime;
			}
			set
			{
				_LastLogoutTime = value;
				LastLogoutTimeHasVal = true;
			}
		}

		public bool LastLogoutTimeSpecified
		{
			get
			{
				var Unused = LastLogoutTime;
				return LastLogoutTimeHasVal;
			}
		}

		private bool LastLogoutTimeHasVal;
		public long _LastLogoutTime;

		[ProtoMember(35, IsRequired = true)]
		public long CopyScenePass
		{
			get
			{
				return _CopyScenePass;
			}
			set
			{
				_CopyScenePass = value;
				CopyScenePassHasVal = true;
			}
		}

		public bool CopyScenePassSpecified
		{
			get
			{
				var Unused = CopyScenePass;
				return CopyScenePassHasVal;
			}
		}

		private bool CopyScenePassHasVal;
		public long _CopyScenePass;

		/// <summary>
		/// Raw bytes with a length prefix under key A2 02, from (36 &lt;&lt; 3) | 2 = 290. The
		/// array is kept by reference: changing its contents after assignment changes what gets
		/// serialized, while the flag stays as it was.
		/// </summary>
		[ProtoMember(36, IsRequired = true)]
		public byte[] FunctionOpen
		{
			get
			{
				return _FunctionOpen;
			}
			set
			{
				_FunctionOpen = value;
				FunctionOpenHasVal = true;
			}
		}

		/// <summary>
		/// An empty array is non-null, so it counts as specified and is written as A2 02 00, three
		/// bytes.
		/// </summary>
		public bool FunctionOpenSpecified
		{
			get
			{
				return this.FunctionOpen != null && FunctionOpenHasVal;
			}
		}

		private bool FunctionOpenHasVal;
		public byte[] _FunctionOpen;

		[ProtoMember(37, IsRequired = true)]
		public int SelStarSkyIndex
		{
			get
			{
				return _SelStarSkyIndex;
			}
			set
			{
				_SelStarSkyIndex = value;
				SelStarSkyIndexHasVal = true;
			}
		}

		public bool SelStarSkyIndexSpecified
		{
			get
			{
				var Unused = SelStarSkyIndex;
				return SelStarSkyIndexHasVal;
			}
		}

		private bool SelStarSkyIndexHasVal;
		public int _SelStarSkyIndex;

		/// <summary>
		/// Needs both an assignment and a non-null value. Writing _AvatarData alone does neither
		/// for the flag.
		/// </summary>
		[ProtoMember(38, IsRequired = true)]
		public WELTATROAvatarData AvatarData
		{
			get
			{
				return _AvatarData;
			}
			set
			{
				_AvatarData = value;
				AvatarDataHasVal = true;
			}
		}

		public bool AvatarDataSpecified
		{
			get
			{
				return this.AvatarData != null && AvatarDataHasVal;
			}
		}

		private bool AvatarDataHasVal;
		public WELTATROAvatarData _AvatarData;

		[ProtoMember(39, IsRequired = true)]
		public int HelpMoney
		{
			get
			{
				return _HelpMoney;
			}
			set
			{
				_HelpMoney = value;
				HelpMoneyHasVal = true;
			}
		}

		public bool HelpMoneySpecified
		{
			get
			{
				var Unused = HelpMoney;
				return HelpMoneyHasVal;
			}
		}

		private bool HelpMoneyHasVal;
		public int _HelpMoney;

		/// <summary>
		/// VipLvl is a plain int, while VIPInfo in field 81 is a separate nested message. Nothing
		/// here keeps the two consistent.
		/// </summary>
		[ProtoMember(40, IsRequired = true)]
		public int VipLvl
		{
			get
			{
				return _VipLvl;
			}
			set
			{
				_VipLvl = value;
				VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				var Unused = VipLvl;
				return VipLvlHasVal;
			}
		}

		private bool VipLvlHasVal;
		public int _VipLvl;

		/// <summary>
		/// Duplicates are kept as given. If 4 is added twice, it is written twice and decodes back
		/// as two entries.
		/// </summary>
		[ProtoMember(41)]
		public System.Collections.Generic.List<int> Formation = new System.Collections.Generic.List<int>();

		[ProtoMember(42)]
		public System.Collections.Generic.List<WELTATROImpactData> ImpactData = new System.Collections.Generic.List<WELTATROImpactData>();

		[ProtoMember(43, IsRequired = true)]
		public WELTATROGuideGrowUpData GuideGrowUpData
		{
			get
			{
				return _GuideGrowUpData;
			}
			set
			{
				_GuideGrowUpData = value;
				GuideGrowUpDataHasVal = true;
			}
		}

		public bool GuideGrowUpDataSpecified
		{
			get
			{
				return GuideGrowUpData != null && GuideGrowUpDataHasVal;
			}
		}

		private bool GuideGrowUpDataHasVal;
		public WELTATROGuideGrowUpData _GuideGrowUpData;

		/// <summary>
		/// Assigning the same value twice leaves the flag and output unchanged. The setter does no
		/// comparison, so each call simply overwrites.
		/// </summary>
		[ProtoMember(44, IsRequired = true)]
		public int PetPoint
		{
			get
			{
				return _PetPoint;
			}
			set
			{
				_PetPoint = value;
				PetPointHasVal = true;
			}
		}

		public bool PetPointSpecified
		{
			get
			{
				var Unused = PetPoint;
				return PetPointHasVal;
			}
		}

		private bool PetPointHasVal;
		public int _PetPoint;

		[ProtoMember(45)]
		public System.Collections.Generic.List<WELTATROWingUnit> WingUnits = new System.Collections.Generic.List<WELTATROWingUnit>();

		/// <summary>
		/// Long varint like LastLogoutTime. Values below 128 fit in one byte after the two-byte
		/// key.
		/// </summary>
		[ProtoMember(46, IsRequired = true)]
		public long LastDeathTime
		{
			get
			{
				return _LastDeathTime;
			}
			set
			{
				_LastDeathTime = value;
				LastDeathTimeHasVal = true;
			}
		}

		public bool LastDeathTimeSpecified
		{
			get
			{
				var Unused = LastDeathTime;
				return LastDeathTimeHasVal;
			}
		}

		private bool LastDeathTimeHasVal;
		public long _LastDeathTime;

		/// <summary>
		/// Member names never reach the wire; only the field number 47 does. The property can be
		/// renamed without affecting stored data, provided its Specified partner is renamed with
		/// it. Changing the number breaks compatibility.
		/// </summary>
		[ProtoMember(47, IsRequired = true)]
		public WELTATROWarehouseData WardhouseData
		{
			get
			{
				return _WardhouseData;
			}
			set
			{
				_WardhouseData = value;
				WardhouseDataHasVal = true;
			}
		}

		public bool WardhouseDataSpecified
		{
			get
			{
				return WardhouseData != null && WardhouseDataHasVal;
			}
		}

		private bool WardhouseDataHasVal;
		public WELTATROWarehouseData _WardhouseData;

		[ProtoMember(48, IsRequired = true)]
		public long PvpPunishTime
		{
			get
			{
				return _PvpPunishTime;
			}
			set
			{
				_PvpPunishTime = value;
				PvpPunishTimeHasVal = true;
			}
		}

		public bool PvpPunishTimeSpecified
		{
			get
			{
				var Unused = PvpPunishTime;
				return PvpPunishTimeHasVal;
			}
		}

		private bool PvpPunishTimeHasVal;
		public long _PvpPunishTime;

		/// <summary>
		/// BanStartTime and BanEndTime are independent members. Nothing here checks that the end
		/// follows the start or that both are set together.
		/// </summary>
		[ProtoMember(49, IsRequired = true)]
		public long BanStartTime
		{
			get
			{
				return _BanStartTime;
			}
			set
			{
				_BanStartTime = value;
				BanStartTimeHasVal = true;
			}
		}

		public bool BanStartTimeSpecified
		{
			get
			{
				var Unused = BanStartTime;
				return BanStartTimeHasVal;
			}
		}

		private bool BanStartTimeHasVal;
		public long _BanStartTime;

		[ProtoMember(50, IsRequired = true)]
		public long BanEndTime
		{
			get
			{
				return _BanEndTime;
			}
			set
			{
				_BanEndTime = value;
				BanEndTimeHasVal = true;
			}
		}

		public bool BanEndTimeSpecified
		{
			get
			{
				var Unused = BanEndTime;
				return BanEndTimeHasVal;
			}
		}

		private bool BanEndTimeHasVal;
		public long _BanEndTime;

		[ProtoMember(51, IsRequired = true)]
		public int TeamId
		{
			get
			{
				return _TeamId;
			}
			set
			{
				_TeamId = value;
				TeamIdHasVal = true;
			}
		}

		public bool TeamIdSpecified
		{
			get
			{
				var Unused = TeamId;
				return TeamIdHasVal;
			}
		}

		private bool TeamIdHasVal;
		public int _TeamId;

		/// <summary>
		/// EquipStrengthenLvl and EquipStrengthenExp, in field 59, are separate lists. Nothing in
		/// the class keeps their lengths equal or their positions aligned.
		/// </summary>
		[ProtoMember(52)]
		public System.Collections.Generic.List<int> EquipStrengthenLvl = new System.Collections.Generic.List<int>();

		[ProtoMember(53, IsRequired = true)]
		public long BanOptTime
		{
			get
			{
				return _BanOptTime;
			}
			set
			{
				_BanOptTime = value;
				BanOptTimeHasVal = true;
			}
		}

		public bool BanOptTimeSpecified
		{
			get
			{
				var Unused = BanOptTime;
				return BanOptTimeHasVal;
			}
		}

		private bool BanOptTimeHasVal;
		public long _BanOptTime;

		/// <summary>
		/// An int status goes out as a varint. Values 0 to 127 take one byte after the two-byte
		/// key.
		/// </summary>
		[ProtoMember(54, IsRequired = true)]
		public int BanStatus
		{
			get
			{
				return _BanStatus;
			}
			set
			{
				_BanStatus = value;
				BanStatusHasVal = true;
			}
		}

		public bool BanStatusSpecified
		{
			get
			{
				var Unused = BanStatus;
				return BanStatusHasVal;
			}
		}

		private bool BanStatusHasVal;
		public int _BanStatus;

		/// <summary>
		/// Same string rule as PetName: null keeps it unspecified, and the empty string is written
		/// as a zero-length field.
		/// </summary>
		[ProtoMember(55, IsRequired = true)]
		public string BanReason
		{
			get
			{
				return _BanReason;
			}
			set
			{
				_BanReason = value;
				BanReasonHasVal = true;
			}
		}

		public bool BanReasonSpecified
		{
			get
			{
				return BanReason != null && BanReasonHasVal;
			}
		}

		private bool BanReasonHasVal;
		public string _BanReason;

		[ProtoMember(56, IsRequired = true)]
		public string PartnerName
		{
			get
			{
				return _PartnerName;
			}
			set
			{
				_PartnerName = value;
				PartnerNameHasVal = true;
			}
		}

		public bool PartnerNameSpecified
		{
			get
			{
				return PartnerName != null && PartnerNameHasVal;
			}
		}

		private bool PartnerNameHasVal;
		public string _PartnerName;

		/// <summary>
		/// PartnerName and PartnerGuid carry separate flags. Assigning the GUID does not make the
		/// name specified, or the other way round.
		/// </summary>
		[ProtoMember(57, IsRequired = true)]
		public long PartnerGuid
		{
			get
			{
				return _PartnerGuid;
			}
			set
			{
				_PartnerGuid = value;
				PartnerGuidHasVal = true;
			}
		}

		public bool PartnerGuidSpecified
		{
			get
			{
				var Unused = PartnerGuid;
				return PartnerGuidHasVal;
			}
		}

		private bool PartnerGuidHasVal;
		public long _PartnerGuid;

		[ProtoMember(58, IsRequired = true)]
		public long MarriageDate
		{
			get
			{
				return _MarriageDate;
			}
			set
			{
				_MarriageDate = value;
				MarriageDateHasVal = true;
			}
		}

		public bool MarriageDateSpecified
		{
			get
			{
				var Unused = MarriageDate;
				return MarriageDateHasVal;
			}
		}

		private bool MarriageDateHasVal;
		public long _MarriageDate;

		/// <summary>
		/// Encoded as an unpacked int list. An element of 1,000 needs two varint bytes after its
		/// own key.
		/// </summary>
		[ProtoMember(59)]
		public System.Collections.Generic.List<int> EquipStrengthenExp = new System.Collections.Generic.List<int>();

		[ProtoMember(60, IsRequired = true)]
		public long NextFreeWishTime
		{
			get
			{
				return _NextFreeWishTime;
			}
			set
			{
				_NextFreeWishTime = value;
				NextFreeWishTimeHasVal = true;
			}
		}

		public bool NextFreeWishTimeSpecified
		{
			get
			{
				var Unused = NextFreeWishTime;
				return NextFreeWishTimeHasVal;
			}
		}

		private bool NextFreeWishTimeHasVal;
		public long _NextFreeWishTime;

		/// <summary>
		/// Plain long values, one per key. Any pairing of attributes with values in this list
		/// depends on element order, which a round trip preserves.
		/// </summary>
		[ProtoMember(61)]
		public System.Collections.Generic.List<long> XiLianAttrAndValue = new System.Collections.Generic.List<long>();

		/// <summary>
		/// StarSoulLevel is an int and StarSoulCurExp a long, but both are varints. A non-negative
		/// value such as 200 takes two bytes in either, so the declared type matters only for range
		/// in memory.
		/// </summary>
		[ProtoMember(62, IsRequired = true)]
		public int StarSoulLevel
		{
			get
			{
				return _StarSoulLevel;
			}
			set
			{
				_StarSoulLevel = value;
				StarSoulLevelHasVal = true;
			}
		}

		public bool StarSoulLevelSpecified
		{
			get
			{
				var Unused = StarSoulLevel;
				return StarSoulLevelHasVal;
			}
		}

		private bool StarSoulLevelHasVal;
		public int _StarSoulLevel;

		[ProtoMember(63, IsRequired = true)]
		public long StarSoulCurExp
		{
			get
			{
				return _StarSoulCurExp;
			}
			set
			{
				_StarSoulCurExp = value;
				StarSoulCurExpHasVal = true;
			}
		}

		public bool StarSoulCurExpSpecified
		{
			get
			{
				var Unused = StarSoulCurExp;
				return StarSoulCurExpHasVal;
			}
		}

		private bool StarSoulCurExpHasVal;
		public long _StarSoulCurExp;

		/// <summary>
		/// GodEngineryLvl and GodEngineryExp in field 65 are two unrelated lists as far as this
		/// class goes. Adding to one never touches the other.
		/// </summary>
		[ProtoMember(64)]
		public System.Collections.Generic.List<int> GodEngineryLvl = new System.Collections.Generic.List<int>();

		[ProtoMember(65)]
		public System.Collections.Generic.List<int> GodEngineryExp = new System.Collections.Generic.List<int>();

		/// <summary>
		/// ChangeJobLevel and ChangeJobStage are flagged separately. A sender can transmit one
		/// without the other.
		/// </summary>
		[ProtoMember(66, IsRequired = true)]
		public int ChangeJobLevel
		{
			get
			{
				return _ChangeJobLevel;
			}
			set
			{
				_ChangeJobLevel = value;
				ChangeJobLevelHasVal = true;
			}
		}

		public bool ChangeJobLevelSpecified
		{
			get
			{
				var Unused = ChangeJobLevel;
				return ChangeJobLevelHasVal;
			}
		}

		private bool ChangeJobLevelHasVal;
		public int _ChangeJobLevel;

		[ProtoMember(67, IsRequired = true)]
		public int ChangeJobStage
		{
			get
			{
				return _ChangeJobStage;
			}
			set
			{
				_ChangeJobStage = value;
				ChangeJobStageHasVal = true;
			}
		}

		public bool ChangeJobStageSpecified
		{
			get
			{
				var Unused = ChangeJobStage;
				return ChangeJobStageHasVal;
			}
		}

		private bool ChangeJobStageHasVal;
		public int _ChangeJobStage;

		/// <summary>
		/// Each record is a length-delimited element. An empty list adds no bytes, and no Specified
		/// check applies to lists.
		/// </summary>
		[ProtoMember(68)]
		public System.Collections.Generic.List<WELTATROTreasureRecord> TreasureRecord = new System.Collections.Generic.List<WELTATROTreasureRecord>();

		[ProtoMember(69)]
		public System.Collections.Generic.List<WELTATROTreasureWarehouse> TreasureWarehouse = new System.Collections.Generic.List<WELTATROTreasureWarehouse>();

		/// <summary>
		/// Required in the attribute, but whether it is written still depends on
		/// TreasureValueSpecified, which depends only on assignment.
		/// </summary>
		[ProtoMember(70, IsRequired = true)]
		public int TreasureValue
		{
			get
			{
				return _TreasureValue;
			}
			set
			{
				_TreasureValue = value;
				TreasureValueHasVal = true;
			}
		}

		public bool TreasureValueSpecified
		{
			get
			{
				var Unused = TreasureValue;
				return TreasureValueHasVal;
			}
		}

		private bool TreasureValueHasVal;
		public int _TreasureValue;

		[ProtoMember(71, IsRequired = true)]
		public int TreasureMoney
		{
			get
			{
				return _TreasureMoney;
			}
			set
			{
				_TreasureMoney = value;
				TreasureMoneyHasVal = true;
			}
		}

		public bool TreasureMoneySpecified
		{
			get
			{
				var Unused = TreasureMoney;
				return TreasureMoneyHasVal;
			}
		}

		private bool TreasureMoneyHasVal;
		public int _TreasureMoney;

		[ProtoMember(72, IsRequired = true)]
		public long ExpCSBestRecord
		{
			get
			{
				return _ExpCSBestRecord;
			}
			set
			{
				_ExpCSBestRecord = value;
				ExpCSBestRecordHasVal = true;
			}
		}

		public bool ExpCSBestRecordSpecified
		{
			get
			{
				var Unused = ExpCSBestRecord;
				return ExpCSBestRecordHasVal;
			}
		}

		private bool ExpCSBestRecordHasVal;
		public long _ExpCSBestRecord;

		[ProtoMember(73)]
		public System.Collections.Generic.List<WELTATROSuitData> EquipSuitDataList = new System.Collections.Generic.List<WELTATROSuitData>();

		/// <summary>
		/// Uses the this-qualified form in its Specified check. It reads the same property as the
		/// unqualified form used elsewhere.
		/// </summary>
		[ProtoMember(74, IsRequired = true)]
		public WELTATRORuneData RuneData
		{
			get
			{
				return _RuneData;
			}
			set
			{
				_RuneData = value;
				RuneDataHasVal = true;
			}
		}

		public bool RuneDataSpecified
		{
			get
			{
				return this.RuneData != null && RuneDataHasVal;
			}
		}

		private bool RuneDataHasVal;
		public WELTATRORuneData _RuneData;

		/// <summary>
		/// KillerName and KillerGuid are set independently. A null name with an assigned GUID
		/// leaves only field 76 specified.
		/// </summary>
		[ProtoMember(75, IsRequired = true)]
		public string KillerName
		{
			get
			{
				return _KillerName;
			}
			set
			{
				_KillerName = value;
				KillerNameHasVal = true;
			}
		}

		public bool KillerNameSpecified
		{
			get
			{
				return KillerName != null && KillerNameHasVal;
			}
		}

		private bool KillerNameHasVal;
		public string _KillerName;

		[ProtoMember(76, IsRequired = true)]
		public long KillerGuid
		{
			get
			{
				return _KillerGuid;
			}
			set
			{
				_KillerGuid = value;
				KillerGuidHasVal = true;
			}
		}

		public bool KillerGuidSpecified
		{
			get
			{
				var Unused = KillerGuid;
				return KillerGuidHasVal;
			}
		}

		private bool KillerGuidHasVal;
		public long _KillerGuid;

		/// <summary>
		/// Byte payload under key EA 04, from (77 &lt;&lt; 3) | 2 = 618. Null keeps it unspecified,
		/// while a zero-length array is still written.
		/// </summary>
		[ProtoMember(77, IsRequired = true)]
		public byte[] MissionSectionReward
		{
			get
			{
				return _MissionSectionReward;
			}
			set
			{
				_MissionSectionReward = value;
				MissionSectionRewardHasVal = true;
			}
		}

		public bool MissionSectionRewardSpecified
		{
			get
			{
				return MissionSectionReward != null && MissionSectionRewardHasVal;
			}
		}

		private bool MissionSectionRewardHasVal;
		public byte[] _MissionSectionReward;

		[ProtoMember(78, IsRequired = true)]
		public int MissionSectionProc
		{
			get
			{
				return _MissionSectionProc;
			}
			set
			{
				_MissionSectionProc = value;
				MissionSectionProcHasVal = true;
			}
		}

		public bool MissionSectionProcSpecified
		{
			get
			{
				var Unused = MissionSectionProc;
				return MissionSectionProcHasVal;
			}
		}

		private bool MissionSectionProcHasVal;
		public int _MissionSectionProc;

		[ProtoMember(79, IsRequired = true)]
		public int RunesTreasureValue
		{
			get
			{
				return _RunesTreasureValue;
			}
			set
			{
				_RunesTreasureValue = value;
				RunesTreasureValueHasVal = true;
			}
		}

		public bool RunesTreasureValueSpecified
		{
			get
			{
				var Unused = RunesTreasureValue;
				return RunesTreasureValueHasVal;
			}
		}

		private bool RunesTreasureValueHasVal;
		public int _RunesTreasureValue;

		[ProtoMember(80, IsRequired = true)]
		public long FreeRunesTreasureTime
		{
			get
			{
				return _FreeRunesTreasureTime;
			}
			set
			{
				_FreeRunesTreasureTime = value;
				FreeRunesTreasureTimeHasVal = true;
			}
		}

		public bool FreeRunesTreasureTimeSpecified
		{
			get
			{
				var Unused = FreeRunesTreasureTime;
				return FreeRunesTreasureTimeHasVal;
			}
		}

		private bool FreeRunesTreasureTimeHasVal;
		public long _FreeRunesTreasureTime;

		/// <summary>
		/// A single nested message. Assigning a new instance replaces the previous reference;
		/// nothing is merged.
		/// </summary>
		[ProtoMember(81, IsRequired = true)]
		public SMDVIPInfo VIPInfo
		{
			get
			{
				return _VIPInfo;
			}
			set
			{
				_VIPInfo = value;
				VIPInfoHasVal = true;
			}
		}

		public bool VIPInfoSpecified
		{
			get
			{
				return VIPInfo != null && VIPInfoHasVal;
			}
		}

		private bool VIPInfoHasVal;
		public SMDVIPInfo _VIPInfo;

		/// <summary>
		/// ExpCSMonsterKill, ExpCSExpGain and ExpCSExpLost in field 97 each have their own flag.
		/// Nothing here derives one from the others.
		/// </summary>
		[ProtoMember(82, IsRequired = true)]
		public int ExpCSMonsterKill
		{
			get
			{
				return _ExpCSMonsterKill;
			}
			set
			{
				_ExpCSMonsterKill = value;
				ExpCSMonsterKillHasVal = true;
			}
		}

		public bool ExpCSMonsterKillSpecified
		{
			get
			{
				var Unused = ExpCSMonsterKill;
				return ExpCSMonsterKillHasVal;
			}
		}

		private bool ExpCSMonsterKillHasVal;
		public int _ExpCSMonsterKill;

		[ProtoMember(83, IsRequired = true)]
		public long ExpCSExpGain
		{
			get
			{
				return _ExpCSExpGain;
			}
			set
			{
				_ExpCSExpGain = value;
				ExpCSExpGainHasVal = true;
			}
		}

		public bool ExpCSExpGainSpecified
		{
			get
			{
				var Unused = ExpCSExpGain;
				return ExpCSExpGainHasVal;
			}
		}

		private bool ExpCSExpGainHasVal;
		public long _ExpCSExpGain;

		/// <summary>
		/// The flag is raised even when the assigned instance is null, but serialization needs the
		/// reference to be non-null too.
		/// </summary>
		[ProtoMember(84, IsRequired = true)]
		public WELTATROPushSettingUnit PushSetting
		{
			get
			{
				return _PushSetting;
			}
			set
			{
				_PushSetting = value;
				PushSettingHasVal = true;
			}
		}

		public bool PushSettingSpecified
		{
			get
			{
				return PushSetting != null && PushSettingHasVal;
			}
		}

		private bool PushSettingHasVal;
		public WELTATROPushSettingUnit _PushSetting;

		/// <summary>
		/// A long, so it can exceed the int limit of 2,147,483,647 without wrapping. The cost is a
		/// wider varint only for values that need it.
		/// </summary>
		[ProtoMember(85, IsRequired = true)]
		public long TodayConsumption
		{
			get
			{
				return _TodayConsumption;
			}
			set
			{
				_TodayConsumption = value;
				TodayConsumptionHasVal = true;
			}
		}

		public bool TodayConsumptionSpecified
		{
			get
			{
				var Unused = TodayConsumption;
				return TodayConsumptionHasVal;
			}
		}

		private bool TodayConsumptionHasVal;
		public long _TodayConsumption;

		[ProtoMember(86, IsRequired = true)]
		public int ScenePoint
		{
			get
			{
				return _ScenePoint;
			}
			set
			{
				_ScenePoint = value;
				ScenePointHasVal = true;
			}
		}

		public bool ScenePointSpecified
		{
			get
			{
				var Unused = ScenePoint;
				return ScenePointHasVal;
			}
		}

		private bool ScenePointHasVal;
		public int _ScenePoint;

		/// <summary>
		/// Element type is int. Each entry is written separately and read back in the same order.
		/// </summary>
		[ProtoMember(87)]
		public System.Collections.Generic.List<int> ActiveShenTongList = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Declared long though named like a stage. Any value from 0 to 127 still costs a single
		/// varint byte.
		/// </summary>
		[ProtoMember(88, IsRequired = true)]
		public long YueKaStage
		{
			get
			{
				return _YueKaStage;
			}
			set
			{
				_YueKaStage = value;
				YueKaStageHasVal = true;
			}
		}

		public bool YueKaStageSpecified
		{
			get
			{
				var Unused = YueKaStage;
				return YueKaStageHasVal;
			}
		}

		private bool YueKaStageHasVal;
		public long _YueKaStage;

		[ProtoMember(89, IsRequired = true)]
		public long CollectActivityEnd
		{
			get
			{
				return _CollectActivityEnd;
			}
			set
			{
				_CollectActivityEnd = value;
				CollectActivityEndHasVal = true;
			}
		}

		public bool CollectActivityEndSpecified
		{
			get
			{
				var Unused = CollectActivityEnd;
				return CollectActivityEndHasVal;
			}
		}

		private bool CollectActivityEndHasVal;
		public long _CollectActivityEnd;

		/// <summary>
		/// The getter returns whatever reference is stored, null included. Callers must check
		/// JuHunDataSpecified or null before reading members of the result.
		/// </summary>
		[ProtoMember(90, IsRequired = true)]
		public WELTATROJuHunData JuHunData
		{
			get
			{
				return _JuHunData;
			}
			set
			{
				_JuHunData = value;
				JuHunDataHasVal = true;
			}
		}

		public bool JuHunDataSpecified
		{
			get
			{
				return this.JuHunData != null && JuHunDataHasVal;
			}
		}

		private bool JuHunDataHasVal;
		public WELTATROJuHunData _JuHunData;

		[ProtoMember(91, IsRequired = true)]
		public WELTATROArtifactData ArtifactData
		{
			get
			{
				return _ArtifactData;
			}
			set
			{
				_ArtifactData = value;
				ArtifactDataHasVal = true;
			}
		}

		public bool ArtifactDataSpecified
		{
			get
			{
				return this.ArtifactData != null && ArtifactDataHasVal;
			}
		}

		private bool ArtifactDataHasVal;
		public WELTATROArtifactData _ArtifactData;

		[ProtoMember(92, IsRequired = true)]
		public long RechargeGiftTime
		{
			get
			{
				return _RechargeGiftTime;
			}
			set
			{
				_RechargeGiftTime = value;
				RechargeGiftTimeHasVal = true;
			}
		}

		public bool RechargeGiftTimeSpecified
		{
			get
			{
				var Unused = RechargeGiftTime;
				return RechargeGiftTimeHasVal;
			}
		}

		private bool RechargeGiftTimeHasVal;
		public long _RechargeGiftTime;

		[ProtoMember(93, IsRequired = true)]
		public long ClearPkValueTime
		{
			get
			{
				return _ClearPkValueTime;
			}
			set
			{
				_ClearPkValueTime = value;
				ClearPkValueTimeHasVal = true;
			}
		}

		public bool ClearPkValueTimeSpecified
		{
			get
			{
				var Unused = ClearPkValueTime;
				return ClearPkValueTimeHasVal;
			}
		}

		private bool ClearPkValueTimeHasVal;
		public long _ClearPkValueTime;

		/// <summary>
		/// Separate from ActiveShenTongList in field 87. The two lists have different element types
		/// and no shared state.
		/// </summary>
		[ProtoMember(94)]
		public System.Collections.Generic.List<WELTATROChangeShenTongInfo> ChangeShenTongInfo = new System.Collections.Generic.List<WELTATROChangeShenTongInfo>();

		[ProtoMember(95, IsRequired = true)]
		public WELTATROTianFuData TianFuData
		{
			get
			{
				return _TianFuData;
			}
			set
			{
				_TianFuData = value;
				TianFuDataHasVal = true;
			}
		}

		public bool TianFuDataSpecified
		{
			get
			{
				return this.TianFuData != null && TianFuDataHasVal;
			}
		}

		private bool TianFuDataHasVal;
		public WELTATROTianFuData _TianFuData;

		/// <summary>
		/// Reference member with the usual two-part test. Assigned an empty instance, it is written
		/// as its key plus a zero length.
		/// </summary>
		[ProtoMember(96, IsRequired = true)]
		public WELTATROOfflineReward OfflineData
		{
			get
			{
				return _OfflineData;
			}
			set
			{
				_OfflineData = value;
				OfflineDataHasVal = true;
			}
		}

		public bool OfflineDataSpecified
		{
			get
			{
				return OfflineData != null && OfflineDataHasVal;
			}
		}

		private bool OfflineDataHasVal;
		public WELTATROOfflineReward _OfflineData;

		[ProtoMember(97, IsRequired = true)]
		public long ExpCSExpLost
		{
			get
			{
				return _ExpCSExpLost;
			}
			set
			{
				_ExpCSExpLost = value;
				ExpCSExpLostHasVal = true;
			}
		}

		public bool ExpCSExpLostSpecified
		{
			get
			{
				var Unused = ExpCSExpLost;
				return ExpCSExpLostHasVal;
			}
		}

		private bool ExpCSExpLostHasVal;
		public long _ExpCSExpLost;

		[ProtoMember(98, IsRequired = true)]
		public WELTATROShenShouData ShenShouData
		{
			get
			{
				return _ShenShouData;
			}
			set
			{
				_ShenShouData = value;
				ShenShouDataHasVal = true;
			}
		}

		public bool ShenShouDataSpecified
		{
			get
			{
				return this.ShenShouData != null && ShenShouDataHasVal;
			}
		}

		private bool ShenShouDataHasVal;
		public WELTATROShenShouData _ShenShouData;

		/// <summary>
		/// Same element type as RandomGoods in field 19, stored separately. Moving an item between
		/// them changes which field number it travels under.
		/// </summary>
		[ProtoMember(99)]
		public System.Collections.Generic.List<WELTATROGoodInfo> XianGouGoods = new System.Collections.Generic.List<WELTATROGoodInfo>();

		/// <summary>
		/// Key A2 06, from (100 &lt;&lt; 3) | 2 = 802, precedes the nested message bytes.
		/// </summary>
		[ProtoMember(100, IsRequired = true)]
		public WELTATROActivityAvatarData ActivityAvatarData
		{
			get
			{
				return _ActivityAvatarData;
			}
			set
			{
				_ActivityAvatarData = value;
				ActivityAvatarDataHasVal = true;
			}
		}

		public bool ActivityAvatarDataSpecified
		{
			get
			{
				return this.ActivityAvatarData != null && ActivityAvatarDataHasVal;
			}
		}

		private bool ActivityAvatarDataHasVal;
		public WELTATROActivityAvatarData _ActivityAvatarData;

		/// <summary>
		/// The trailing 1v1 is part of the name only. On the wire this is just field 101.
		/// </summary>
		[ProtoMember(101, IsRequired = true)]
		public WELTATROLadderData LadderData1v1
		{
			get
			{
				return _LadderData1v1;
			}
			set
			{
				_LadderData1v1 = value;
				LadderData1v1HasVal = true;
			}
		}

		public bool LadderData1v1Specified
		{
			get
			{
				return LadderData1v1 != null && LadderData1v1HasVal;
			}
		}

		private bool LadderData1v1HasVal;
		public WELTATROLadderData _LadderData1v1;

		[ProtoMember(102, IsRequired = true)]
		public WELTATROMonitorData MonitorData
		{
			get
			{
				return _MonitorData;
			}
			set
			{
				_MonitorData = value;
				MonitorDataHasVal = true;
			}
		}

		public bool MonitorDataSpecified
		{
			get
			{
				return MonitorData != null && MonitorDataHasVal;
			}
		}

		private bool MonitorDataHasVal;
		public WELTATROMonitorData _MonitorData;

		/// <summary>
		/// Repeated message list, so no flag. An empty list and an unassigned list look the same on
		/// the wire.
		/// </summary>
		[ProtoMember(103)]
		public System.Collections.Generic.List<WELTATROJingXiXianGouUnit> JingXiXianGouData = new System.Collections.Generic.List<WELTATROJingXiXianGouUnit>();

		[ProtoMember(104, IsRequired = true)]
		public WELTATROWorldCupUserData WorldCupData
		{
			get
			{
				return _WorldCupData;
			}
			set
			{
				_WorldCupData = value;
				WorldCupDataHasVal = true;
			}
		}

		public bool WorldCupDataSpecified
		{
			get
			{
				return this.WorldCupData != null && WorldCupDataHasVal;
			}
		}

		private bool WorldCupDataHasVal;
		public WELTATROWorldCupUserData _WorldCupData;

		/// <summary>
		/// From this point most single members are marked IsRequired = false. The getter, setter
		/// and Specified logic do not change with that attribute.
		/// </summary>
		[ProtoMember(105, IsRequired = false)]
		public WELTATROEquipFuLingData EquipFuLingData
		{
			get
			{
				return _EquipFuLingData;
			}
			set
			{
				_EquipFuLingData = value;
				EquipFuLingDataHasVal = true;
			}
		}

		public bool EquipFuLingDataSpecified
		{
			get
			{
				return EquipFuLingData != null && EquipFuLingDataHasVal;
			}
		}

		private bool EquipFuLingDataHasVal;
		public WELTATROEquipFuLingData _EquipFuLingData;

		[ProtoMember(106, IsRequired = false)]
		public WELTATROBenYuanData BenYuanData
		{
			get
			{
				return _BenYuanData;
			}
			set
			{
				_BenYuanData = value;
				BenYuanDataHasVal = true;
			}
		}

		public bool BenYuanDataSpecified
		{
			get
			{
				return this.BenYuanData != null && BenYuanDataHasVal;
			}
		}

		private bool BenYuanDataHasVal;
		public WELTATROBenYuanData _BenYuanData;

		/// <summary>
		/// Holds one SMDUCGiftInfo message, not a collection. Assigning a second value replaces the
		/// first.
		/// </summary>
		[ProtoMember(107, IsRequired = false)]
		public SMDUCGiftInfo ChannelGiftList
		{
			get
			{
				return _ChannelGiftList;
			}
			set
			{
				_ChannelGiftList = value;
				ChannelGiftListHasVal = true;
			}
		}

		public bool ChannelGiftListSpecified
		{
			get
			{
				return ChannelGiftList != null && ChannelGiftListHasVal;
			}
		}

		private bool ChannelGiftListHasVal;
		public SMDUCGiftInfo _ChannelGiftList;

		[ProtoMember(108, IsRequired = false)]
		public WELTATROLingBaoData LingBaoData
		{
			get
			{
				return _LingBaoData;
			}
			set
			{
				_LingBaoData = value;
				LingBaoDataHasVal = true;
			}
		}

		public bool LingBaoDataSpecified
		{
			get
			{
				return this.LingBaoData != null && LingBaoDataHasVal;
			}
		}

		private bool LingBaoDataHasVal;
		public WELTATROLingBaoData _LingBaoData;

		/// <summary>
		/// Unassigned, this reads as 0 and reports not specified. Assigned 0, it reads the same but
		/// reports specified.
		/// </summary>
		[ProtoMember(109, IsRequired = false)]
		public long LockActionPasswordTime
		{
			get
			{
				return _LockActionPasswordTime;
			}
			set
			{
				_LockActionPasswordTime = value;
				LockActionPasswordTimeHasVal = true;
			}
		}

		public bool LockActionPasswordTimeSpecified
		{
			get
			{
				var Unused = LockActionPasswordTime;
				return LockActionPasswordTimeHasVal;
			}
		}

		private bool LockActionPasswordTimeHasVal;
		public long _LockActionPasswordTime;

		/// <summary>
		/// Int list written element by element. A decode into a reused instance appends after the
		/// existing entries.
		/// </summary>
		[ProtoMember(110)]
		public System.Collections.Generic.List<int> FuLiDaTingData = new System.Collections.Generic.List<int>();

		/// <summary>
		/// MarryStage is an int and MarryCD a long. Each has its own flag.
		/// </summary>
		[ProtoMember(111, IsRequired = false)]
		public int MarryStage
		{
			get
			{
				return _MarryStage;
			}
			set
			{
				_MarryStage = value;
				MarryStageHasVal = true;
			}
		}

		public bool MarryStageSpecified
		{
			get
			{
				var Unused = MarryStage;
				return MarryStageHasVal;
			}
		}

		private bool MarryStageHasVal;
		public int _MarryStage;

		[ProtoMember(112, IsRequired = false)]
		public long MarryCD
		{
			get
			{
				return _MarryCD;
			}
			set
			{
				_MarryCD = value;
				MarryCDHasVal = true;
			}
		}

		public bool MarryCDSpecified
		{
			get
			{
				var Unused = MarryCD;
				return MarryCDHasVal;
			}
		}

		private bool MarryCDHasVal;
		public long _MarryCD;

		/// <summary>
		/// Long varint. The getter returns the stored value regardless of the flag.
		/// </summary>
		[ProtoMember(113, IsRequired = false)]
		public long DicorceTime
		{
			get
			{
				return _DicorceTime;
			}
			set
			{
				_DicorceTime = value;
				DicorceTimeHasVal = true;
			}
		}

		public bool DicorceTimeSpecified
		{
			get
			{
				var Unused = DicorceTime;
				return DicorceTimeHasVal;
			}
		}

		private bool DicorceTimeHasVal;
		public long _DicorceTime;

		[ProtoMember(114, IsRequired = false)]
		public int BanFuncStage
		{
			get
			{
				return _BanFuncStage;
			}
			set
			{
				_BanFuncStage = value;
				BanFuncStageHasVal = true;
			}
		}

		public bool BanFuncStageSpecified
		{
			get
			{
				var Unused = BanFuncStage;
				return BanFuncStageHasVal;
			}
		}

		private bool BanFuncStageHasVal;
		public int _BanFuncStage;

		/// <summary>
		/// The Specified getter reads the property through this, then returns only the flag. The
		/// outcome depends solely on whether CombatPower was assigned.
		/// </summary>
		[ProtoMember(115, IsRequired = false)]
		public long CombatPower
		{
			get
			{
				return _CombatPower;
			}
			set
			{
				_CombatPower = value;
				CombatPowerHasVal = true;
			}
		}

		public bool CombatPowerSpecified
		{
			get
			{
				var Unused = this.CombatPower;
				return CombatPowerHasVal;
			}
		}

		private bool CombatPowerHasVal;
		public long _CombatPower;

		/// <summary>
		/// An int, unlike the long used for TodayConsumption. Totals above 2,147,483,647 do not fit
		/// here.
		/// </summary>
		[ProtoMember(116, IsRequired = false)]
		public int TotalRechargeMoney
		{
			get
			{
				return _TotalRechargeMoney;
			}
			set
			{
				_TotalRechargeMoney = value;
				TotalRechargeMoneyHasVal = true;
			}
		}

		public bool TotalRechargeMoneySpecified
		{
			get
			{
				var Unused = TotalRechargeMoney;
				return TotalRechargeMoneyHasVal;
			}
		}

		private bool TotalRechargeMoneyHasVal;
		public int _TotalRechargeMoney;

		[ProtoMember(117, IsRequired = false)]
		public WELTATROJieYuanData JieYuanData
		{
			get
			{
				return _JieYuanData;
			}
			set
			{
				_JieYuanData = value;
				JieYuanDataHasVal = true;
			}
		}

		public bool JieYuanDataSpecified
		{
			get
			{
				return this.JieYuanData != null && JieYuanDataHasVal;
			}
		}

		private bool JieYuanDataHasVal;
		public WELTATROJieYuanData _JieYuanData;

		/// <summary>
		/// JieSoulStone and PetSoulStone in field 18 are distinct lists with distinct element
		/// types.
		/// </summary>
		[ProtoMember(118)]
		public System.Collections.Generic.List<WELTATROJieSoulStoneUnit> JieSoulStone = new System.Collections.Generic.List<WELTATROJieSoulStoneUnit>();

		[ProtoMember(119)]
		public System.Collections.Generic.List<WELTATROShengLingUnit> ShengLingData = new System.Collections.Generic.List<WELTATROShengLingUnit>();

		/// <summary>
		/// Same two-part check as the other nested messages. Null after assignment is treated as
		/// absent.
		/// </summary>
		[ProtoMember(120, IsRequired = false)]
		public WELTATRORandomShopInfo RandomShopInfo
		{
			get
			{
				return _RandomShopInfo;
			}
			set
			{
				_RandomShopInfo = value;
				RandomShopInfoHasVal = true;
			}
		}

		public bool RandomShopInfoSpecified
		{
			get
			{
				return RandomShopInfo != null && RandomShopInfoHasVal;
			}
		}

		private bool RandomShopInfoHasVal;
		public WELTATRORandomShopInfo _RandomShopInfo;

		[ProtoMember(121, IsRequired = false)]
		public WELTATROLevelSealData LevelSealData
		{
			get
			{
				return _LevelSealData;
			}
			set
			{
				_LevelSealData = value;
				LevelSealDataHasVal = true;
			}
		}

		public bool LevelSealDataSpecified
		{
			get
			{
				return LevelSealData != null && LevelSealDataHasVal;
			}
		}

		private bool LevelSealDataHasVal;
		public WELTATROLevelSealData _LevelSealData;

		[ProtoMember(122, IsRequired = false)]
		public WELTATROPeiShiData PeiShiData
		{
			get
			{
				return _PeiShiData;
			}
			set
			{
				_PeiShiData = value;
				PeiShiDataHasVal = true;
			}
		}

		public bool PeiShiDataSpecified
		{
			get
			{
				return PeiShiData != null && PeiShiDataHasVal;
			}
		}

		private bool PeiShiDataHasVal;
		public WELTATROPeiShiData _PeiShiData;

		[ProtoMember(123, IsRequired = false)]
		public WELTATROXingHunData XingHunData
		{
			get
			{
				return _XingHunData;
			}
			set
			{
				_XingHunData = value;
				XingHunDataHasVal = true;
			}
		}

		public bool XingHunDataSpecified
		{
			get
			{
				return this.XingHunData != null && XingHunDataHasVal;
			}
		}

		private bool XingHunDataHasVal;
		public WELTATROXingHunData _XingHunData;

		[ProtoMember(124, IsRequired = false)]
		public WELTATROZhuanJingData ZhuanJingData
		{
			get
			{
				return _ZhuanJingData;
			}
			set
			{
				_ZhuanJingData = value;
				ZhuanJingDataHasVal = true;
			}
		}

		public bool ZhuanJingDataSpecified
		{
			get
			{
				return ZhuanJingData != null && ZhuanJingDataHasVal;
			}
		}

		private bool ZhuanJingDataHasVal;
		public WELTATROZhuanJingData _ZhuanJingData;

		[ProtoMember(125, IsRequired = false)]
		public WELTATROTeZhiData TeZhiData
		{
			get
			{
				return _TeZhiData;
			}
			set
			{
				_TeZhiData = value;
				TeZhiDataHasVal = true;
			}
		}

		public bool TeZhiDataSpecified
		{
			get
			{
				return TeZhiData != null && TeZhiDataHasVal;
			}
		}

		private bool TeZhiDataHasVal;
		public WELTATROTeZhiData _TeZhiData;

		[ProtoMember(126, IsRequired = false)]
		public int GongChengPoint
		{
			get
			{
				return _GongChengPoint;
			}
			set
			{
				_GongChengPoint = value;
				GongChengPointHasVal = true;
			}
		}

		public bool GongChengPointSpecified
		{
			get
			{
				var Unused = GongChengPoint;
				return GongChengPointHasVal;
			}
		}

		private bool GongChengPointHasVal;
		public int _GongChengPoint;

		[ProtoMember(127, IsRequired = false)]
		public long NextFreeXHWishTime
		{
			get
			{
				return _NextFreeXHWishTime;
			}
			set
			{
				_NextFreeXHWishTime = value;
				NextFreeXHWishTimeHasVal = true;
			}
		}

		public bool NextFreeXHWishTimeSpecified
		{
			get
			{
				var Unused = NextFreeXHWishTime;
				return NextFreeXHWishTimeHasVal;
			}
		}

		private bool NextFreeXHWishTimeHasVal;
		public long _NextFreeXHWishTime;

		[ProtoMember(128, IsRequired = false)]
		public int ChiJiPoint
		{
			get
			{
				return _ChiJiPoint;
			}
			set
			{
				_ChiJiPoint = value;
				ChiJiPointHasVal = true;
			}
		}

		public bool ChiJiPointSpecified
		{
			get
			{
				var Unused = ChiJiPoint;
				return ChiJiPointHasVal;
			}
		}

		private bool ChiJiPointHasVal;
		public int _ChiJiPoint;

		/// <summary>
		/// Repeated message field. Element order is preserved, and duplicates are kept.
		/// </summary>
		[ProtoMember(129)]
		public System.Collections.Generic.List<WELTATROLotteryGrnt> LotteryGrntData = new System.Collections.Generic.List<WELTATROLotteryGrnt>();

		[ProtoMember(130)]
		public System.Collections.Generic.List<WELTATRODropBoxRefix> DropBoxRefixData = new System.Collections.Generic.List<WELTATRODropBoxRefix>();

		[ProtoMember(131, IsRequired = false)]
		public WELTATROEmotionData EmotionData
		{
			get
			{
				return _EmotionData;
			}
			set
			{
				_EmotionData = value;
				EmotionDataHasVal = true;
			}
		}

		public bool EmotionDataSpecified
		{
			get
			{
				return EmotionData != null && EmotionDataHasVal;
			}
		}

		private bool EmotionDataHasVal;
		public WELTATROEmotionData _EmotionData;

		/// <summary>
		/// If one instance is assigned to both KneadFaceFinalData and PartnerKneadfaceData, it is
		/// written twice, once under each number. Decoding then produces two separate objects.
		/// </summary>
		[ProtoMember(132, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get
			{
				return _KneadFaceFinalData;
			}
			set
			{
				_KneadFaceFinalData = value;
				KneadFaceFinalDataHasVal = true;
			}
		}

		public bool KneadFaceFinalDataSpecified
		{
			get
			{
				return KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
			}
		}

		private bool KneadFaceFinalDataHasVal;
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;

		/// <summary>
		/// Ids are written one per key, in order. Repeated ids are not merged.
		/// </summary>
		[ProtoMember(133)]
		public System.Collections.Generic.List<int> RealmFinishTargets = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Null keeps the string unspecified, while the empty string is written as a zero-length
		/// field, as with the other strings.
		/// </summary>
		[ProtoMember(134, IsRequired = false)]
		public string Level2Password
		{
			get
			{
				return _Level2Password;
			}
			set
			{
				_Level2Password = value;
				Level2PasswordHasVal = true;
			}
		}

		public bool Level2PasswordSpecified
		{
			get
			{
				return Level2Password != null && Level2PasswordHasVal;
			}
		}

		private bool Level2PasswordHasVal;
		public string _Level2Password;

		/// <summary>
		/// Int member with the flag-only Specified check. An assigned 0 is still written.
		/// </summary>
		[ProtoMember(135, IsRequired = false)]
		public int Level2Question
		{
			get
			{
				return _Level2Question;
			}
			set
			{
				_Level2Question = value;
				Level2QuestionHasVal = true;
			}
		}

		public bool Level2QuestionSpecified
		{
			get
			{
				var Unused = Level2Question;
				return Level2QuestionHasVal;
			}
		}

		private bool Level2QuestionHasVal;
		public int _Level2Question;

		[ProtoMember(136, IsRequired = false)]
		public string Level2Answer
		{
			get
			{
				return _Level2Answer;
			}
			set
			{
				_Level2Answer = value;
				Level2AnswerHasVal = true;
			}
		}

		public bool Level2AnswerSpecified
		{
			get
			{
				return Level2Answer != null && Level2AnswerHasVal;
			}
		}

		private bool Level2AnswerHasVal;
		public string _Level2Answer;

		/// <summary>
		/// Level2PwdErrorCD is a long and Level2PwdErrorTime an int, each with its own flag.
		/// Nothing here links their values.
		/// </summary>
		[ProtoMember(137, IsRequired = false)]
		public long Level2PwdErrorCD
		{
			get
			{
				return _Level2PwdErrorCD;
			}
			set
			{
				_Level2PwdErrorCD = value;
				Level2PwdErrorCDHasVal = true;
			}
		}

		public bool Level2PwdErrorCDSpecified
		{
			get
			{
				var Unused = Level2PwdErrorCD;
				return Level2PwdErrorCDHasVal;
			}
		}

		private bool Level2PwdErrorCDHasVal;
		public long _Level2PwdErrorCD;

		[ProtoMember(138, IsRequired = false)]
		public int Level2PwdErrorTime
		{
			get
			{
				return _Level2PwdErrorTime;
			}
			set
			{
				_Level2PwdErrorTime = value;
				Level2PwdErrorTimeHasVal = true;
			}
		}

		public bool Level2PwdErrorTimeSpecified
		{
			get
			{
				var Unused = Level2PwdErrorTime;
				return Level2PwdErrorTimeHasVal;
			}
		}

		private bool Level2PwdErrorTimeHasVal;
		public int _Level2PwdErrorTime;

		[ProtoMember(139, IsRequired = false)]
		public long Level2PwdForceCancelTime
		{
			get
			{
				return _Level2PwdForceCancelTime;
			}
			set
			{
				_Level2PwdForceCancelTime = value;
				Level2PwdForceCancelTimeHasVal = true;
			}
		}

		public bool Level2PwdForceCancelTimeSpecified
		{
			get
			{
				var Unused = Level2PwdForceCancelTime;
				return Level2PwdForceCancelTimeHasVal;
			}
		}

		private bool Level2PwdForceCancelTimeHasVal;
		public long _Level2PwdForceCancelTime;

		/// <summary>
		/// Reads 0 until assigned. Whether it is written depends on assignment, not on the value.
		/// </summary>
		[ProtoMember(140, IsRequired = false)]
		public int WeatherMgrState
		{
			get
			{
				return _WeatherMgrState;
			}
			set
			{
				_WeatherMgrState = value;
				WeatherMgrStateHasVal = true;
			}
		}

		public bool WeatherMgrStateSpecified
		{
			get
			{
				var Unused = WeatherMgrState;
				return WeatherMgrStateHasVal;
			}
		}

		private bool WeatherMgrStateHasVal;
		public int _WeatherMgrState;

		/// <summary>
		/// CurrentEquipIndex and CurrentFavIndex in field 235 are separate ints. Setting one leaves
		/// the other and its flag unchanged.
		/// </summary>
		[ProtoMember(141, IsRequired = false)]
		public int CurrentEquipIndex
		{
			get
			{
				return _CurrentEquipIndex;
			}
			set
			{
				_CurrentEquipIndex = value;
				CurrentEquipIndexHasVal = true;
			}
		}

		public bool CurrentEquipIndexSpecified
		{
			get
			{
				var Unused = CurrentEquipIndex;
				return CurrentEquipIndexHasVal;
			}
		}

		private bool CurrentEquipIndexHasVal;
		public int _CurrentEquipIndex;

		/// <summary>
		/// Same element type as EquipFavActiveData in field 236, but a different field. Items added
		/// here never appear in that list.
		/// </summary>
		[ProtoMember(142)]
		public System.Collections.Generic.List<WELTATROEquipFavActiveUnit> EquipActiveData = new System.Collections.Generic.List<WELTATROEquipFavActiveUnit>();

		[ProtoMember(143)]
		public System.Collections.Generic.List<WELTATROZheKouShangDianUnit> ZheKouShangDianData = new System.Collections.Generic.List<WELTATROZheKouShangDianUnit>();

		[ProtoMember(144, IsRequired = false)]
		public WELTATROPuzzleData PuzzleData
		{
			get
			{
				return _PuzzleData;
			}
			set
			{
				_PuzzleData = value;
				PuzzleDataHasVal = true;
			}
		}

		public bool PuzzleDataSpecified
		{
			get
			{
				return PuzzleData != null && PuzzleDataHasVal;
			}
		}

		private bool PuzzleDataHasVal;
		public WELTATROPuzzleData _PuzzleData;

		[ProtoMember(145, IsRequired = false)]
		public WELTATROWitCompeteData WitCompeteData
		{
			get
			{
				return _WitCompeteData;
			}
			set
			{
				_WitCompeteData = value;
				WitCompeteDataHasVal = true;
			}
		}

		public bool WitCompeteDataSpecified
		{
			get
			{
				return WitCompeteData != null && WitCompeteDataHasVal;
			}
		}

		private bool WitCompeteDataHasVal;
		public WELTATROWitCompeteData _WitCompeteData;

		[ProtoMember(146, IsRequired = false)]
		public WELTATROInheritData InheritData
		{
			get
			{
				return _InheritData;
			}
			set
			{
				_InheritData = value;
				InheritDataHasVal = true;
			}
		}

		public bool InheritDataSpecified
		{
			get
			{
				return InheritData != null && InheritDataHasVal;
			}
		}

		private bool InheritDataHasVal;
		public WELTATROInheritData _InheritData;

		/// <summary>
		/// Reuses the WELTATROKneadFaceFinalData type of field 132 under a different field number, so
		/// the two values are independent.
		/// </summary>
		[ProtoMember(147, IsRequired = false)]
		public WELTATROKneadFaceFinalData PartnerKneadfaceData
		{
			get
			{
				return _PartnerKneadfaceData;
			}
			set
			{
				_PartnerKneadfaceData = value;
				PartnerKneadfaceDataHasVal = true;
			}
		}

		/// <summary>
		/// Same null-and-flag test as KneadFaceFinalData, applied to this member's own flag.
		/// </summary>
		public bool PartnerKneadfaceDataSpecified
		{
			get
			{
				return PartnerKneadfaceData != null && PartnerKneadfaceDataHasVal;
			}
		}

		private bool PartnerKneadfaceDataHasVal;
		public WELTATROKneadFaceFinalData _PartnerKneadfaceData;

		[ProtoMember(148, IsRequired = false)]
		public int PartnerHair
		{
			get
			{
				return _PartnerHair;
			}
			set
			{
				_PartnerHair = value;
				PartnerHairHasVal = true;
			}
		}

		public bool PartnerHairSpecified
		{
			get
			{
				var Unused = PartnerHair;
				return PartnerHairHasVal;
			}
		}

		private bool PartnerHairHasVal;
		public int _PartnerHair;

		/// <summary>
		/// TotalOnlineBeforeRecharge and FirstRechargeDate are independent longs, each flagged only
		/// by its own setter.
		/// </summary>
		[ProtoMember(149, IsRequired = false)]
		public long TotalOnlineBeforeRecharge
		{
			get
			{
				return _TotalOnlineBeforeRecharge;
			}
			set
			{
				_TotalOnlineBeforeRecharge = value;
				TotalOnlineBeforeRechargeHasVal = true;
			}
		}

		public bool TotalOnlineBeforeRechargeSpecified
		{
			get
			{
				var Unused = TotalOnlineBeforeRecharge;
				return TotalOnlineBeforeRechargeHasVal;
			}
		}

		private bool TotalOnlineBeforeRechargeHasVal;
		public long _TotalOnlineBeforeRecharge;

		[ProtoMember(150, IsRequired = false)]
		public long FirstRechargeDate
		{
			get
			{
				return _FirstRechargeDate;
			}
			set
			{
				_FirstRechargeDate = value;
				FirstRechargeDateHasVal = true;
			}
		}

		public bool FirstRechargeDateSpecified
		{
			get
			{
				var Unused = FirstRechargeDate;
				return FirstRechargeDateHasVal;
			}
		}

		private bool FirstRechargeDateHasVal;
		public long _FirstRechargeDate;

		/// <summary>
		/// Int list. A value of 128 or more takes two varint bytes after the key.
		/// </summary>
		[ProtoMember(151)]
		public System.Collections.Generic.List<int> TimingBox = new System.Collections.Generic.List<int>();

		[ProtoMember(152)]
		public System.Collections.Generic.List<int> MoXiangYaBoss = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Marked required among optional neighbours. The property behaves exactly like the
		/// optional ones.
		/// </summary>
		[ProtoMember(153, IsRequired = true)]
		public int EquipTreasureValue
		{
			get
			{
				return _EquipTreasureValue;
			}
			set
			{
				_EquipTreasureValue = value;
				EquipTreasureValueHasVal = true;
			}
		}

		public bool EquipTreasureValueSpecified
		{
			get
			{
				var Unused = EquipTreasureValue;
				return EquipTreasureValueHasVal;
			}
		}

		private bool EquipTreasureValueHasVal;
		public int _EquipTreasureValue;

		[ProtoMember(154)]
		public System.Collections.Generic.List<int> TimeLimitBagData = new System.Collections.Generic.List<int>();

		[ProtoMember(155)]
		public System.Collections.Generic.List<int> RealmAddAttributeID = new System.Collections.Generic.List<int>();

		[ProtoMember(156, IsRequired = false)]
		public WELTATROPeelFruitsData PeelFruitsData
		{
			get
			{
				return _PeelFruitsData;
			}
			set
			{
				_PeelFruitsData = value;
				PeelFruitsDataHasVal = true;
			}
		}

		public bool PeelFruitsDataSpecified
		{
			get
			{
				return PeelFruitsData != null && PeelFruitsDataHasVal;
			}
		}

		private bool PeelFruitsDataHasVal;
		public WELTATROPeelFruitsData _PeelFruitsData;

		/// <summary>
		/// A repeated message list, distinct from the single long FirstRechargeDate in field 150.
		/// </summary>
		[ProtoMember(157)]
		public System.Collections.Generic.List<WELTATROFirstRechargeData> FirstRechargeData = new System.Collections.Generic.List<WELTATROFirstRechargeData>();

		[ProtoMember(158, IsRequired = false)]
		public WELTATROLingGangData LingGangData
		{
			get
			{
				return _LingGangData;
			}
			set
			{
				_LingGangData = value;
				LingGangDataHasVal = true;
			}
		}

		public bool LingGangDataSpecified
		{
			get
			{
				return this.LingGangData != null && LingGangDataHasVal;
			}
		}

		private bool LingGangDataHasVal;
		public WELTATROLingGangData _LingGangData;

		[ProtoMember(159, IsRequired = false)]
		public WELTATROLingYuanGouData LingYuanGouData
		{
			get
			{
				return _LingYuanGouData;
			}
			set
			{
				_LingYuanGouData = value;
				LingYuanGouDataHasVal = true;
			}
		}

		public bool LingYuanGouDataSpecified
		{
			get
			{
				return LingYuanGouData != null && LingYuanGouDataHasVal;
			}
		}

		private bool LingYuanGouDataHasVal;
		public WELTATROLingYuanGouData _LingYuanGouData;

		/// <summary>
		/// Element order and duplicates are preserved on a round trip.
		/// </summary>
		[ProtoMember(160)]
		public System.Collections.Generic.List<MondayLuckDrawNotice> PersonMondayLuckDrawNotice = new System.Collections.Generic.List<MondayLuckDrawNotice>();

		/// <summary>
		/// A nested message, separate from the int PartnerHair in field 148. Each has its own flag.
		/// </summary>
		[ProtoMember(161, IsRequired = false)]
		public AvatarColorInfo PartnerHairColorInfo
		{
			get
			{
				return _PartnerHairColorInfo;
			}
			set
			{
				_PartnerHairColorInfo = value;
				PartnerHairColorInfoHasVal = true;
			}
		}

		public bool PartnerHairColorInfoSpecified
		{
			get
			{
				return PartnerHairColorInfo != null && PartnerHairColorInfoHasVal;
			}
		}

		private bool PartnerHairColorInfoHasVal;
		public AvatarColorInfo _PartnerHairColorInfo;

		[ProtoMember(162, IsRequired = false)]
		public WELTATRODestinyData DestinyData
		{
			get
			{
				return _DestinyData;
			}
			set
			{
				_DestinyData = value;
				DestinyDataHasVal = true;
			}
		}

		public bool DestinyDataSpecified
		{
			get
			{
				return DestinyData != null && DestinyDataHasVal;
			}
		}

		private bool DestinyDataHasVal;
		public WELTATRODestinyData _DestinyData;

		[ProtoMember(163, IsRequired = false)]
		public WELTATROTaiGuRelicData TaiGuRelicData
		{
			get
			{
				return _TaiGuRelicData;
			}
			set
			{
				_TaiGuRelicData = value;
				TaiGuRelicDataHasVal = true;
			}
		}

		public bool TaiGuRelicDataSpecified
		{
			get
			{
				return TaiGuRelicData != null && TaiGuRelicDataHasVal;
			}
		}

		private bool TaiGuRelicDataHasVal;
		public WELTATROTaiGuRelicData _TaiGuRelicData;

		/// <summary>
		/// RebateRmbDays and RebateRmb are separate ints. A message may carry either one alone.
		/// </summary>
		[ProtoMember(164, IsRequired = false)]
		public int RebateRmbDays
		{
			get
			{
				return _RebateRmbDays;
			}
			set
			{
				_RebateRmbDays = value;
				RebateRmbDaysHasVal = true;
			}
		}

		public bool RebateRmbDaysSpecified
		{
			get
			{
				var Unused = RebateRmbDays;
				return RebateRmbDaysHasVal;
			}
		}

		private bool RebateRmbDaysHasVal;
		public int _RebateRmbDays;

		[ProtoMember(165, IsRequired = false)]
		public int RebateRmb
		{
			get
			{
				return _RebateRmb;
			}
			set
			{
				_RebateRmb = value;
				RebateRmbHasVal = true;
			}
		}

		public bool RebateRmbSpecified
		{
			get
			{
				var Unused = RebateRmb;
				return RebateRmbHasVal;
			}
		}

		private bool RebateRmbHasVal;
		public int _RebateRmb;

		[ProtoMember(166, IsRequired = false)]
		public WELTATROSevenStartData SevenStartData
		{
			get
			{
				return _SevenStartData;
			}
			set
			{
				_SevenStartData = value;
				SevenStartDataHasVal = true;
			}
		}

		public bool SevenStartDataSpecified
		{
			get
			{
				return SevenStartData != null && SevenStartDataHasVal;
			}
		}

		private bool SevenStartDataHasVal;
		public WELTATROSevenStartData _SevenStartData;

		[ProtoMember(167, IsRequired = false)]
		public int ShiLiShop
		{
			get
			{
				return _ShiLiShop;
			}
			set
			{
				_ShiLiShop = value;
				ShiLiShopHasVal = true;
			}
		}

		public bool ShiLiShopSpecified
		{
			get
			{
				var Unused = ShiLiShop;
				return ShiLiShopHasVal;
			}
		}

		private bool ShiLiShopHasVal;
		public int _ShiLiShop;

		[ProtoMember(168, IsRequired = false)]
		public WELTATROQianKunDuoBaoData QianKunDuoBaoData
		{
			get
			{
				return _QianKunDuoBaoData;
			}
			set
			{
				_QianKunDuoBaoData = value;
				QianKunDuoBaoDataHasVal = true;
			}
		}

		public bool QianKunDuoBaoDataSpecified
		{
			get
			{
				return QianKunDuoBaoData != null && QianKunDuoBaoDataHasVal;
			}
		}

		private bool QianKunDuoBaoDataHasVal;
		public WELTATROQianKunDuoBaoData _QianKunDuoBaoData;

		[ProtoMember(169, IsRequired = false)]
		public WELTATROCardActivityData CardActivityData
		{
			get
			{
				return _CardActivityData;
			}
			set
			{
				_CardActivityData = value;
				CardActivityDataHasVal = true;
			}
		}

		public bool CardActivityDataSpecified
		{
			get
			{
				return CardActivityData != null && CardActivityDataHasVal;
			}
		}

		private bool CardActivityDataHasVal;
		public WELTATROCardActivityData _CardActivityData;

		[ProtoMember(170, IsRequired = false)]
		public WELTATROMarryXinWuInfo MarryXinWuInfo
		{
			get
			{
				return _MarryXinWuInfo;
			}
			set
			{
				_MarryXinWuInfo = value;
				MarryXinWuInfoHasVal = true;
			}
		}

		public bool MarryXinWuInfoSpecified
		{
			get
			{
				return MarryXinWuInfo != null && MarryXinWuInfoHasVal;
			}
		}

		private bool MarryXinWuInfoHasVal;
		public WELTATROMarryXinWuInfo _MarryXinWuInfo;

		/// <summary>
		/// MarryGiftInfo and MarryGiftPatInfo share one type but are stored, flagged and numbered
		/// apart. Assigning one instance to both makes it travel twice.
		/// </summary>
		[ProtoMember(171, IsRequired = false)]
		public WELTATROMarryGiftInfo MarryGiftInfo
		{
			get
			{
				return _MarryGiftInfo;
			}
			set
			{
				_MarryGiftInfo = value;
				MarryGiftInfoHasVal = true;
			}
		}

		public bool MarryGiftInfoSpecified
		{
			get
			{
				return MarryGiftInfo != null && MarryGiftInfoHasVal;
			}
		}

		private bool MarryGiftInfoHasVal;
		public WELTATROMarryGiftInfo _MarryGiftInfo;

		[ProtoMember(172, IsRequired = false)]
		public WELTATROMarryGiftInfo MarryGiftPatInfo
		{
			get
			{
				return _MarryGiftPatInfo;
			}
			set
			{
				_MarryGiftPatInfo = value;
				MarryGiftPatInfoHasVal = true;
			}
		}

		public bool MarryGiftPatInfoSpecified
		{
			get
			{
				return MarryGiftPatInfo != null && MarryGiftPatInfoHasVal;
			}
		}

		private bool MarryGiftPatInfoHasVal;
		public WELTATROMarryGiftInfo _MarryGiftPatInfo;

		[ProtoMember(173, IsRequired = false)]
		public WELTATROMarryActivityShopData MarryShopData
		{
			get
			{
				return _MarryShopData;
			}
			set
			{
				_MarryShopData = value;
				MarryShopDataHasVal = true;
			}
		}

		public bool MarryShopDataSpecified
		{
			get
			{
				return this.MarryShopData != null && MarryShopDataHasVal;
			}
		}

		private bool MarryShopDataHasVal;
		public WELTATROMarryActivityShopData _MarryShopData;

		/// <summary>
		/// Usual two-part test. Serialization skips it while the reference is null, whatever the
		/// flag holds.
		/// </summary>
		[ProtoMember(174, IsRequired = false)]
		public WELTATROExtraField ExtraField
		{
			get
			{
				return _ExtraField;
			}
			set
			{
				_ExtraField = value;
				ExtraFieldHasVal = true;
			}
		}

		public bool ExtraFieldSpecified
		{
			get
			{
				return ExtraField != null && ExtraFieldHasVal;
			}
		}

		private bool ExtraFieldHasVal;
		public WELTATROExtraField _ExtraField;

		[ProtoMember(175, IsRequired = false)]
		public WELTATROMarryDailyMission MarryDailyMission
		{
			get
			{
				return _MarryDailyMission;
			}
			set
			{
				_MarryDailyMission = value;
				MarryDailyMissionHasVal = true;
			}
		}

		public bool MarryDailyMissionSpecified
		{
			get
			{
				return MarryDailyMission != null && MarryDailyMissionHasVal;
			}
		}

		private bool MarryDailyMissionHasVal;
		public WELTATROMarryDailyMission _MarryDailyMission;

		[ProtoMember(176, IsRequired = false)]
		public WELTATROMarryRewardData MarryRewardData
		{
			get
			{
				return _MarryRewardData;
			}
			set
			{
				_MarryRewardData = value;
				MarryRewardDataHasVal = true;
			}
		}

		public bool MarryRewardDataSpecified
		{
			get
			{
				return MarryRewardData != null && MarryRewardDataHasVal;
			}
		}

		private bool MarryRewardDataHasVal;
		public WELTATROMarryRewardData _MarryRewardData;

		[ProtoMember(177, IsRequired = false)]
		public WELTATROAncientSealData AncientSealData
		{
			get
			{
				return _AncientSealData;
			}
			set
			{
				_AncientSealData = value;
				AncientSealDataHasVal = true;
			}
		}

		public bool AncientSealDataSpecified
		{
			get
			{
				return AncientSealData != null && AncientSealDataHasVal;
			}
		}

		private bool AncientSealDataHasVal;
		public WELTATROAncientSealData _AncientSealData;

		/// <summary>
		/// Repeated message list. Decoding appends to existing entries.
		/// </summary>
		[ProtoMember(178)]
		public System.Collections.Generic.List<WELTATRORealmPracticeData> RealmPracticeDataList = new System.Collections.Generic.List<WELTATRORealmPracticeData>();

		[ProtoMember(179, IsRequired = false)]
		public WELTATROAncientSealShopData AncientSealShopData
		{
			get
			{
				return _AncientSealShopData;
			}
			set
			{
				_AncientSealShopData = value;
				AncientSealShopDataHasVal = true;
			}
		}

		public bool AncientSealShopDataSpecified
		{
			get
			{
				return AncientSealShopData != null && AncientSealShopDataHasVal;
			}
		}

		private bool AncientSealShopDataHasVal;
		public WELTATROAncientSealShopData _AncientSealShopData;

		[ProtoMember(180)]
		public System.Collections.Generic.List<WELTATROEquipFusionData> EquipFusionData = new System.Collections.Generic.List<WELTATROEquipFusionData>();

		/// <summary>
		/// Required int among optional members. As elsewhere, only assignment makes it specified.
		/// </summary>
		[ProtoMember(181, IsRequired = true)]
		public int BossMoney
		{
			get
			{
				return _BossMoney;
			}
			set
			{
				_BossMoney = value;
				BossMoneyHasVal = true;
			}
		}

		public bool BossMoneySpecified
		{
			get
			{
				var Unused = BossMoney;
				return BossMoneyHasVal;
			}
		}

		private bool BossMoneyHasVal;
		public int _BossMoney;

		[ProtoMember(182, IsRequired = false)]
		public WELTATROChickenFightReward ChickenFightReward
		{
			get
			{
				return _ChickenFightReward;
			}
			set
			{
				_ChickenFightReward = value;
				ChickenFightRewardHasVal = true;
			}
		}

		public bool ChickenFightRewardSpecified
		{
			get
			{
				return ChickenFightReward != null && ChickenFightRewardHasVal;
			}
		}

		private bool ChickenFightRewardHasVal;
		public WELTATROChickenFightReward _ChickenFightReward;

		[ProtoMember(183, IsRequired = false)]
		public WELTATROChickenMysteryGift ChickenMysteryGift
		{
			get
			{
				return _ChickenMysteryGift;
			}
			set
			{
				_ChickenMysteryGift = value;
				ChickenMysteryGiftHasVal = true;
			}
		}

		public bool ChickenMysteryGiftSpecified
		{
			get
			{
				return ChickenMysteryGift != null && ChickenMysteryGiftHasVal;
			}
		}

		private bool ChickenMysteryGiftHasVal;
		public WELTATROChickenMysteryGift _ChickenMysteryGift;

		[ProtoMember(184, IsRequired = false)]
		public WELTATROChickenLittleData ChickenLittleData
		{
			get
			{
				return _ChickenLittleData;
			}
			set
			{
				_ChickenLittleData = value;
				ChickenLittleDataHasVal = true;
			}
		}

		public bool ChickenLittleDataSpecified
		{
			get
			{
				return ChickenLittleData != null && ChickenLittleDataHasVal;
			}
		}

		private bool ChickenLittleDataHasVal;
		public WELTATROChickenLittleData _ChickenLittleData;

		[ProtoMember(185)]
		public System.Collections.Generic.List<WELTATROTianCiHongFuData> TianCiHongFuData = new System.Collections.Generic.List<WELTATROTianCiHongFuData>();

		[ProtoMember(186)]
		public System.Collections.Generic.List<WELTATROStarWishBottleData> StarWishBottleData = new System.Collections.Generic.List<WELTATROStarWishBottleData>();

		/// <summary>
		/// Required int. An assigned 0 is written as its key plus 00.
		/// </summary>
		[ProtoMember(187, IsRequired = true)]
		public int StarWishValue
		{
			get
			{
				return _StarWishValue;
			}
			set
			{
				_StarWishValue = value;
				StarWishValueHasVal = true;
			}
		}

		public bool StarWishValueSpecified
		{
			get
			{
				var Unused = StarWishValue;
				return StarWishValueHasVal;
			}
		}

		private bool StarWishValueHasVal;
		public int _StarWishValue;

		[ProtoMember(188, IsRequired = false)]
		public WELTATROExpGlobe ExpGlobe
		{
			get
			{
				return _ExpGlobe;
			}
			set
			{
				_ExpGlobe = value;
				ExpGlobeHasVal = true;
			}
		}

		public bool ExpGlobeSpecified
		{
			get
			{
				return ExpGlobe != null && ExpGlobeHasVal;
			}
		}

		private bool ExpGlobeHasVal;
		public WELTATROExpGlobe _ExpGlobe;

		[ProtoMember(189)]
		public System.Collections.Generic.List<int> SpokesmanDataList = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Optional int. Until assigned, it reads 0 and is skipped.
		/// </summary>
		[ProtoMember(190, IsRequired = false)]
		public int YiLuoZhanJingPoint
		{
			get
			{
				return _YiLuoZhanJingPoint;
			}
			set
			{
				_YiLuoZhanJingPoint = value;
				YiLuoZhanJingPointHasVal = true;
			}
		}

		public bool YiLuoZhanJingPointSpecified
		{
			get
			{
				var Unused = YiLuoZhanJingPoint;
				return YiLuoZhanJingPointHasVal;
			}
		}

		private bool YiLuoZhanJingPointHasVal;
		public int _YiLuoZhanJingPoint;

		/// <summary>
		/// GreetingCardSerial and GreetingCardList in field 192 are not linked by any code here.
		/// The number need not match the list's count.
		/// </summary>
		[ProtoMember(191, IsRequired = true)]
		public int GreetingCardSerial
		{
			get
			{
				return _GreetingCardSerial;
			}
			set
			{
				_GreetingCardSerial = value;
				GreetingCardSerialHasVal = true;
			}
		}

		public bool GreetingCardSerialSpecified
		{
			get
			{
				var Unused = GreetingCardSerial;
				return GreetingCardSerialHasVal;
			}
		}

		private bool GreetingCardSerialHasVal;
		public int _GreetingCardSerial;

		[ProtoMember(192)]
		public System.Collections.Generic.List<WELTATROGreetingCard> GreetingCardList = new System.Collections.Generic.List<WELTATROGreetingCard>();

		[ProtoMember(193, IsRequired = false)]
		public WELTATROShenWangZhanJingData ShenWangZhanJingData
		{
			get
			{
				return _ShenWangZhanJingData;
			}
			set
			{
				_ShenWangZhanJingData = value;
				ShenWangZhanJingDataHasVal = true;
			}
		}

		public bool ShenWangZhanJingDataSpecified
		{
			get
			{
				return ShenWangZhanJingData != null && ShenWangZhanJingDataHasVal;
			}
		}

		private bool ShenWangZhanJingDataHasVal;
		public WELTATROShenWangZhanJingData _ShenWangZhanJingData;

		[ProtoMember(194, IsRequired = false)]
		public WELTATROWarPetBaseData WarPetBaseData
		{
			get
			{
				return _WarPetBaseData;
			}
			set
			{
				_WarPetBaseData = value;
				WarPetBaseDataHasVal = true;
			}
		}

		public bool WarPetBaseDataSpecified
		{
			get
			{
				return WarPetBaseData != null && WarPetBaseDataHasVal;
			}
		}

		private bool WarPetBaseDataHasVal;
		public WELTATROWarPetBaseData _WarPetBaseData;

		/// <summary>
		/// Despite the plural name, this holds a single WELTATROCombatPetSceneData message, not a
		/// list.
		/// </summary>
		[ProtoMember(195, IsRequired = false)]
		public WELTATROCombatPetSceneData CombatPetUnits
		{
			get
			{
				return _CombatPetUnits;
			}
			set
			{
				_CombatPetUnits = value;
				CombatPetUnitsHasVal = true;
			}
		}

		public bool CombatPetUnitsSpecified
		{
			get
			{
				return CombatPetUnits != null && CombatPetUnitsHasVal;
			}
		}

		private bool CombatPetUnitsHasVal;
		public WELTATROCombatPetSceneData _CombatPetUnits;

		[ProtoMember(196, IsRequired = false)]
		public WELTATROWanGuQiBaoMissionData WanGuQiBaoMissionData
		{
			get
			{
				return _WanGuQiBaoMissionData;
			}
			set
			{
				_WanGuQiBaoMissionData = value;
				WanGuQiBaoMissionDataHasVal = true;
			}
		}

		public bool WanGuQiBaoMissionDataSpecified
		{
			get
			{
				return WanGuQiBaoMissionData != null && WanGuQiBaoMissionDataHasVal;
			}
		}

		private bool WanGuQiBaoMissionDataHasVal;
		public WELTATROWanGuQiBaoMissionData _WanGuQiBaoMissionData;

		[ProtoMember(197, IsRequired = false)]
		public WELTATROWanGuQiBaoPropData WanGuQiBaoPropData
		{
			get
			{
				return _WanGuQiBaoPropData;
			}
			set
			{
				_WanGuQiBaoPropData = value;
				WanGuQiBaoPropDataHasVal = true;
			}
		}

		public bool WanGuQiBaoPropDataSpecified
		{
			get
			{
				return WanGuQiBaoPropData != null && WanGuQiBaoPropDataHasVal;
			}
		}

		private bool WanGuQiBaoPropDataHasVal;
		public WELTATROWanGuQiBaoPropData _WanGuQiBaoPropData;

		[ProtoMember(198, IsRequired = false)]
		public int ZhanJiaMoney
		{
			get
			{
				return _ZhanJiaMoney;
			}
			set
			{
				_ZhanJiaMoney = value;
				ZhanJiaMoneyHasVal = true;
			}
		}

		public bool ZhanJiaMoneySpecified
		{
			get
			{
				var Unused = ZhanJiaMoney;
				return ZhanJiaMoneyHasVal;
			}
		}

		private bool ZhanJiaMoneyHasVal;
		public int _ZhanJiaMoney;

		[ProtoMember(199, IsRequired = false)]
		public WELTATROBattlefieldData BattlefieldData
		{
			get
			{
				return _BattlefieldData;
			}
			set
			{
				_BattlefieldData = value;
				BattlefieldDataHasVal = true;
			}
		}

		public bool BattlefieldDataSpecified
		{
			get
			{
				return BattlefieldData != null && BattlefieldDataHasVal;
			}
		}

		private bool BattlefieldDataHasVal;
		public WELTATROBattlefieldData _BattlefieldData;

		[ProtoMember(200, IsRequired = false)]
		public int BattlefieldMoney
		{
			get
			{
				return _BattlefieldMoney;
			}
			set
			{
				_BattlefieldMoney = value;
				BattlefieldMoneyHasVal = true;
			}
		}

		public bool BattlefieldMoneySpecified
		{
			get
			{
				var Unused = BattlefieldMoney;
				return BattlefieldMoneyHasVal;
			}
		}

		private bool BattlefieldMoneyHasVal;
		public int _BattlefieldMoney;

		[ProtoMember(201, IsRequired = false)]
		public WELTATROSoulPowerData SoulPowerData
		{
			get
			{
				return _SoulPowerData;
			}
			set
			{
				_SoulPowerData = value;
				SoulPowerDataHasVal = true;
			}
		}

		public bool SoulPowerDataSpecified
		{
			get
			{
				return this.SoulPowerData != null && SoulPowerDataHasVal;
			}
		}

		private bool SoulPowerDataHasVal;
		public WELTATROSoulPowerData _SoulPowerData;

		/// <summary>
		/// SoulPowerGold, Wood, Water, Fire and Soil are five sibling ints with independent flags.
		/// A message may carry any subset of fields 202 to 206.
		/// </summary>
		[ProtoMember(202, IsRequired = false)]
		public int SoulPowerGold
		{
			get
			{
				return _SoulPowerGold;
			}
			set
			{
				_SoulPowerGold = value;
				SoulPowerGoldHasVal = true;
			}
		}

		public bool SoulPowerGoldSpecified
		{
			get
			{
				var Unused = SoulPowerGold;
				return SoulPowerGoldHasVal;
			}
		}

		private bool SoulPowerGoldHasVal;
		public int _SoulPowerGold;

		[ProtoMember(203, IsRequired = false)]
		public int SoulPowerWood
		{
			get
			{
				return _SoulPowerWood;
			}
			set
			{
				_SoulPowerWood = value;
				SoulPowerWoodHasVal = true;
			}
		}

		public bool SoulPowerWoodSpecified
		{
			get
			{
				var Unused = SoulPowerWood;
				return SoulPowerWoodHasVal;
			}
		}

		private bool SoulPowerWoodHasVal;
		public int _SoulPowerWood;

		[ProtoMember(204, IsRequired = false)]
		public int SoulPowerWater
		{
			get
			{
				return _SoulPowerWater;
			}
			set
			{
				_SoulPowerWater = value;
				SoulPowerWaterHasVal = true;
			}
		}

		public bool SoulPowerWaterSpecified
		{
			get
			{
				var Unused = SoulPowerWater;
				return SoulPowerWaterHasVal;
			}
		}

		private bool SoulPowerWaterHasVal;
		public int _SoulPowerWater;

		[ProtoMember(205, IsRequired = false)]
		public int SoulPowerFire
		{
			get
			{
				return _SoulPowerFire;
			}
			set
			{
				_SoulPowerFire = value;
				SoulPowerFireHasVal = true;
			}
		}

		public bool SoulPowerFireSpecified
		{
			get
			{
				var Unused = SoulPowerFire;
				return SoulPowerFireHasVal;
			}
		}

		private bool SoulPowerFireHasVal;
		public int _SoulPowerFire;

		[ProtoMember(206, IsRequired = false)]
		public int SoulPowerSoil
		{
			get
			{
				return _SoulPowerSoil;
			}
			set
			{
				_SoulPowerSoil = value;
				SoulPowerSoilHasVal = true;
			}
		}

		public bool SoulPowerSoilSpecified
		{
			get
			{
				var Unused = SoulPowerSoil;
				return SoulPowerSoilHasVal;
			}
		}

		private bool SoulPowerSoilHasVal;
		public int _SoulPowerSoil;

		[ProtoMember(207, IsRequired = false)]
		public WELTATROXingYunUserData XingYunUserData
		{
			get
			{
				return _XingYunUserData;
			}
			set
			{
				_XingYunUserData = value;
				XingYunUserDataHasVal = true;
			}
		}

		public bool XingYunUserDataSpecified
		{
			get
			{
				return XingYunUserData != null && XingYunUserDataHasVal;
			}
		}

		private bool XingYunUserDataHasVal;
		public WELTATROXingYunUserData _XingYunUserData;

		[ProtoMember(208, IsRequired = false)]
		public WELTATROChangeJobSixUserData ChangeJobSixUserData
		{
			get
			{
				return _ChangeJobSixUserData;
			}
			set
			{
				_ChangeJobSixUserData = value;
				ChangeJobSixUserDataHasVal = true;
			}
		}

		public bool ChangeJobSixUserDataSpecified
		{
			get
			{
				return ChangeJobSixUserData != null && ChangeJobSixUserDataHasVal;
			}
		}

		private bool ChangeJobSixUserDataHasVal;
		public WELTATROChangeJobSixUserData _ChangeJobSixUserData;

		/// <summary>
		/// XianYuZhiYi1 to XianYuZhiYi4 are four separate ints, each flagged only by its own
		/// setter.
		/// </summary>
		[ProtoMember(209, IsRequired = false)]
		public int XianYuZhiYi1
		{
			get
			{
				return _XianYuZhiYi1;
			}
			set
			{
				_XianYuZhiYi1 = value;
				XianYuZhiYi1HasVal = true;
			}
		}

		public bool XianYuZhiYi1Specified
		{
			get
			{
				var Unused = XianYuZhiYi1;
				return XianYuZhiYi1HasVal;
			}
		}

		private bool XianYuZhiYi1HasVal;
		public int _XianYuZhiYi1;

		[ProtoMember(210, IsRequired = false)]
		public int XianYuZhiYi2
		{
			get
			{
				return _XianYuZhiYi2;
			}
			set
			{
				_XianYuZhiYi2 = value;
				XianYuZhiYi2HasVal = true;
			}
		}

		public bool XianYuZhiYi2Specified
		{
			get
			{
				var Unused = XianYuZhiYi2;
				return XianYuZhiYi2HasVal;
			}
		}

		private bool XianYuZhiYi2HasVal;
		public int _XianYuZhiYi2;

		[ProtoMember(211, IsRequired = false)]
		public int XianYuZhiYi3
		{
			get
			{
				return _XianYuZhiYi3;
			}
			set
			{
				_XianYuZhiYi3 = value;
				XianYuZhiYi3HasVal = true;
			}
		}

		public bool XianYuZhiYi3Specified
		{
			get
			{
				var Unused = XianYuZhiYi3;
				return XianYuZhiYi3HasVal;
			}
		}

		private bool XianYuZhiYi3HasVal;
		public int _XianYuZhiYi3;

		[ProtoMember(212, IsRequired = false)]
		public int XianYuZhiYi4
		{
			get
			{
				return _XianYuZhiYi4;
			}
			set
			{
				_XianYuZhiYi4 = value;
				XianYuZhiYi4HasVal = true;
			}
		}

		public bool XianYuZhiYi4Specified
		{
			get
			{
				var Unused = XianYuZhiYi4;
				return XianYuZhiYi4HasVal;
			}
		}

		private bool XianYuZhiYi4HasVal;
		public int _XianYuZhiYi4;

		/// <summary>
		/// A repeated list, unrelated in code to the four numbered ints above.
		/// </summary>
		[ProtoMember(213)]
		public System.Collections.Generic.List<WELTATROXianYuZhiYiData> XianYuZhiYiData = new System.Collections.Generic.List<WELTATROXianYuZhiYiData>();

		[ProtoMember(214, IsRequired = false)]
		public WELTATROZhuTianBaoLunData ZhuTianBaoLunData
		{
			get
			{
				return _ZhuTianBaoLunData;
			}
			set
			{
				_ZhuTianBaoLunData = value;
				ZhuTianBaoLunDataHasVal = true;
			}
		}

		public bool ZhuTianBaoLunDataSpecified
		{
			get
			{
				return ZhuTianBaoLunData != null && ZhuTianBaoLunDataHasVal;
			}
		}

		private bool ZhuTianBaoLunDataHasVal;
		public WELTATROZhuTianBaoLunData _ZhuTianBaoLunData;

		[ProtoMember(215, IsRequired = false)]
		public WELTATROLingGangXuLing LingGangXuLing
		{
			get
			{
				return _LingGangXuLing;
			}
			set
			{
				_LingGangXuLing = value;
				LingGangXuLingHasVal = true;
			}
		}

		public bool LingGangXuLingSpecified
		{
			get
			{
				return LingGangXuLing != null && LingGangXuLingHasVal;
			}
		}

		private bool LingGangXuLingHasVal;
		public WELTATROLingGangXuLing _LingGangXuLing;

		[ProtoMember(216, IsRequired = false)]
		public WELTATROJiLingData JiLingData
		{
			get
			{
				return _JiLingData;
			}
			set
			{
				_JiLingData = value;
				JiLingDataHasVal = true;
			}
		}

		public bool JiLingDataSpecified
		{
			get
			{
				return this.JiLingData != null && JiLingDataHasVal;
			}
		}

		private bool JiLingDataHasVal;
		public WELTATROJiLingData _JiLingData;

		/// <summary>
		/// JiLingWuHunLevelUpPoint, JiLingWuHunNingHunPoint and the other JiLing ints each keep
		/// their own flag. Assigning one leaves the rest unspecified.
		/// </summary>
		[ProtoMember(217, IsRequired = false)]
		public int JiLingWuHunLevelUpPoint
		{
			get
			{
				return _JiLingWuHunLevelUpPoint;
			}
			set
			{
				_JiLingWuHunLevelUpPoint = value;
				JiLingWuHunLevelUpPointHasVal = true;
			}
		}

		public bool JiLingWuHunLevelUpPointSpecified
		{
			get
			{
				var Unused = JiLingWuHunLevelUpPoint;
				return JiLingWuHunLevelUpPointHasVal;
			}
		}

		private bool JiLingWuHunLevelUpPointHasVal;
		public int _JiLingWuHunLevelUpPoint;

		[ProtoMember(218, IsRequired = false)]
		public int JiLingWuHunNingHunPoint
		{
			get
			{
				return _JiLingWuHunNingHunPoint;
			}
			set
			{
				_JiLingWuHunNingHunPoint = value;
				JiLingWuHunNingHunPointHasVal = true;
			}
		}

		public bool JiLingWuHunNingHunPointSpecified
		{
			get
			{
				var Unused = JiLingWuHunNingHunPoint;
				return JiLingWuHunNingHunPointHasVal;
			}
		}

		private bool JiLingWuHunNingHunPointHasVal;
		public int _JiLingWuHunNingHunPoint;

		[ProtoMember(219, IsRequired = false)]
		public int JiLingQiLingWuQi
		{
			get
			{
				return _JiLingQiLingWuQi;
			}
			set
			{
				_JiLingQiLingWuQi = value;
				JiLingQiLingWuQiHasVal = true;
			}
		}

		public bool JiLingQiLingWuQiSpecified
		{
			get
			{
				var Unused = JiLingQiLingWuQi;
				return JiLingQiLingWuQiHasVal;
			}
		}

		private bool JiLingQiLingWuQiHasVal;
		public int _JiLingQiLingWuQi;

		[ProtoMember(220, IsRequired = false)]
		public int JiLingQiLingFangJu
		{
			get
			{
				return _JiLingQiLingFangJu;
			}
			set
			{
				_JiLingQiLingFangJu = value;
				JiLingQiLingFangJuHasVal = true;
			}
		}

		public bool JiLingQiLingFangJuSpecified
		{
			get
			{
				var Unused = JiLingQiLingFangJu;
				return JiLingQiLingFangJuHasVal;
			}
		}

		private bool JiLingQiLingFangJuHasVal;
		public int _JiLingQiLingFangJu;

		[ProtoMember(221, IsRequired = false)]
		public int JiLingQiLingShouShi
		{
			get
			{
				return _JiLingQiLingShouShi;
			}
			set
			{
				_JiLingQiLingShouShi = value;
				JiLingQiLingShouShiHasVal = true;
			}
		}

		public bool JiLingQiLingShouShiSpecified
		{
			get
			{
				var Unused = JiLingQiLingShouShi;
				return JiLingQiLingShouShiHasVal;
			}
		}

		private bool JiLingQiLingShouShiHasVal;
		public int _JiLingQiLingShouShi;

		[ProtoMember(222, IsRequired = false)]
		public int JiLingDestiny
		{
			get
			{
				return _JiLingDestiny;
			}
			set
			{
				_JiLingDestiny = value;
				JiLingDestinyHasVal = true;
			}
		}

		public bool JiLingDestinySpecified
		{
			get
			{
				var Unused = JiLingDestiny;
				return JiLingDestinyHasVal;
			}
		}

		private bool JiLingDestinyHasVal;
		public int _JiLingDestiny;

		[ProtoMember(223, IsRequired = false)]
		public int JiLingJingJie
		{
			get
			{
				return _JiLingJingJie;
			}
			set
			{
				_JiLingJingJie = value;
				JiLingJingJieHasVal = true;
			}
		}

		public bool JiLingJingJieSpecified
		{
			get
			{
				var Unused = JiLingJingJie;
				return JiLingJingJieHasVal;
			}
		}

		private bool JiLingJingJieHasVal;
		public int _JiLingJingJie;

		/// <summary>
		/// Int list. An empty list writes nothing.
		/// </summary>
		[ProtoMember(224)]
		public System.Collections.Generic.List<int> AutoBindData = new System.Collections.Generic.List<int>();

		[ProtoMember(225, IsRequired = false)]
		public WELTATROShouHuanXiData ShouHuangXiData
		{
			get
			{
				return _ShouHuangXiData;
			}
			set
			{
				_ShouHuangXiData = value;
				ShouHuangXiDataHasVal = true;
			}
		}

		public bool ShouHuangXiDataSpecified
		{
			get
			{
				return ShouHuangXiData != null && ShouHuangXiDataHasVal;
			}
		}

		private bool ShouHuangXiDataHasVal;
		public WELTATROShouHuanXiData _ShouHuangXiData;

		/// <summary>
		/// EquipShenBingLevel, EquipBaoShiLevel and EquipGongZhenLevel are separate lists. No code
		/// here keeps their lengths or positions in step.
		/// </summary>
		[ProtoMember(226)]
		public System.Collections.Generic.List<int> EquipShenBingLevel = new System.Collections.Generic.List<int>();

		[ProtoMember(227)]
		public System.Collections.Generic.List<int> EquipBaoShiLevel = new System.Collections.Generic.List<int>();

		[ProtoMember(228)]
		public System.Collections.Generic.List<int> EquipGongZhenLevel = new System.Collections.Generic.List<int>();

		/// <summary>
		/// The member name starts in lower case. protobuf-net finds the Specified partner by the
		/// member name plus Specified, so itemCreatLimitSpecified must keep exactly this spelling
		/// and casing.
		/// </summary>
		[ProtoMember(229, IsRequired = false)]
		public WELTATROItemCreatLimitList itemCreatLimit
		{
			get
			{
				return _itemCreatLimit;
			}
			set
			{
				_itemCreatLimit = value;
				itemCreatLimitHasVal = true;
			}
		}

		public bool itemCreatLimitSpecified
		{
			get
			{
				return itemCreatLimit != null && itemCreatLimitHasVal;
			}
		}

		private bool itemCreatLimitHasVal;
		public WELTATROItemCreatLimitList _itemCreatLimit;

		/// <summary>
		/// Long varint. Reads 0 and is skipped until assigned.
		/// </summary>
		[ProtoMember(230, IsRequired = false)]
		public long LastGetItemGuid
		{
			get
			{
				return _LastGetItemGuid;
			}
			set
			{
				_LastGetItemGuid = value;
				LastGetItemGuidHasVal = true;
			}
		}

		public bool LastGetItemGuidSpecified
		{
			get
			{
				var Unused = LastGetItemGuid;
				return LastGetItemGuidHasVal;
			}
		}

		private bool LastGetItemGuidHasVal;
		public long _LastGetItemGuid;

		[ProtoMember(231, IsRequired = false)]
		public WELTATROShenZhiJingData ShenZhiJingData
		{
			get
			{
				return _ShenZhiJingData;
			}
			set
			{
				_ShenZhiJingData = value;
				ShenZhiJingDataHasVal = true;
			}
		}

		public bool ShenZhiJingDataSpecified
		{
			get
			{
				return ShenZhiJingData != null && ShenZhiJingDataHasVal;
			}
		}

		private bool ShenZhiJingDataHasVal;
		public WELTATROShenZhiJingData _ShenZhiJingData;

		[ProtoMember(232, IsRequired = false)]
		public WELTATROYuanShenData YuanShenData
		{
			get
			{
				return _YuanShenData;
			}
			set
			{
				_YuanShenData = value;
				YuanShenDataHasVal = true;
			}
		}

		public bool YuanShenDataSpecified
		{
			get
			{
				return this.YuanShenData != null && YuanShenDataHasVal;
			}
		}

		private bool YuanShenDataHasVal;
		public WELTATROYuanShenData _YuanShenData;

		[ProtoMember(233, IsRequired = false)]
		public WELTATROShenShiData ShenShiData
		{
			get
			{
				return _ShenShiData;
			}
			set
			{
				_ShenShiData = value;
				ShenShiDataHasVal = true;
			}
		}

		public bool ShenShiDataSpecified
		{
			get
			{
				return this.ShenShiData != null && ShenShiDataHasVal;
			}
		}

		private bool ShenShiDataHasVal;
		public WELTATROShenShiData _ShenShiData;

		[ProtoMember(234, IsRequired = false)]
		public WELTATROShenZhuangData ShenZhuangData
		{
			get
			{
				return _ShenZhuangData;
			}
			set
			{
				_ShenZhuangData = value;
				ShenZhuangDataHasVal = true;
			}
		}

		public bool ShenZhuangDataSpecified
		{
			get
			{
				return this.ShenZhuangData != null && ShenZhuangDataHasVal;
			}
		}

		private bool ShenZhuangDataHasVal;
		public WELTATROShenZhuangData _ShenZhuangData;

		/// <summary>
		/// Separate from CurrentEquipIndex. Each index has its own field number and flag.
		/// </summary>
		[ProtoMember(235, IsRequired = false)]
		public int CurrentFavIndex
		{
			get
			{
				return _CurrentFavIndex;
			}
			set
			{
				_CurrentFavIndex = value;
				CurrentFavIndexHasVal = true;
			}
		}

		public bool CurrentFavIndexSpecified
		{
			get
			{
				var Unused = CurrentFavIndex;
				return CurrentFavIndexHasVal;
			}
		}

		private bool CurrentFavIndexHasVal;
		public int _CurrentFavIndex;

		[ProtoMember(236)]
		public System.Collections.Generic.List<WELTATROEquipFavActiveUnit> EquipFavActiveData = new System.Collections.Generic.List<WELTATROEquipFavActiveUnit>();

		/// <summary>
		/// A float goes out as wire type 5: key ED 0E, from (237 &lt;&lt; 3) | 5 = 1901, followed
		/// by exactly four bytes, six in all, whatever the value. Assigning NaN still raises the
		/// flag and writes those four bytes.
		/// </summary>
		[ProtoMember(237, IsRequired = false)]
		public float ItemAddYuanShenExpRate
		{
			get
			{
				return _ItemAddYuanShenExpRate;
			}
			set
			{
				_ItemAddYuanShenExpRate = value;
				ItemAddYuanShenExpRateHasVal = true;
			}
		}

		public bool ItemAddYuanShenExpRateSpecified
		{
			get
			{
				var Unused = ItemAddYuanShenExpRate;
				return ItemAddYuanShenExpRateHasVal;
			}
		}

		private bool ItemAddYuanShenExpRateHasVal;
		public float _ItemAddYuanShenExpRate;

		/// <summary>
		/// Int varint, independent of the float rate above. The two can be assigned separately.
		/// </summary>
		[ProtoMember(238, IsRequired = false)]
		public int ItemAddYuanShenExpRateSecs
		{
			get
			{
				return _ItemAddYuanShenExpRateSecs;
			}
			set
			{
				_ItemAddYuanShenExpRateSecs = value;
				ItemAddYuanShenExpRateSecsHasVal = true;
			}
		}

		public bool ItemAddYuanShenExpRateSecsSpecified
		{
			get
			{
				var Unused = ItemAddYuanShenExpRateSecs;
				return ItemAddYuanShenExpRateSecsHasVal;
			}
		}

		private bool ItemAddYuanShenExpRateSecsHasVal;
		public int _ItemAddYuanShenExpRateSecs;

		[ProtoMember(239, IsRequired = false)]
		public int ShenKuMoney
		{
			get
			{
				return _ShenKuMoney;
			}
			set
			{
				_ShenKuMoney = value;
				ShenKuMoneyHasVal = true;
			}
		}

		public bool ShenKuMoneySpecified
		{
			get
			{
				var Unused = ShenKuMoney;
				return ShenKuMoneyHasVal;
			}
		}

		private bool ShenKuMoneyHasVal;
		public int _ShenKuMoney;

		/// <summary>
		/// Optional int with the flag-only check. Unassigned, it reads 0.
		/// </summary>
		[ProtoMember(240, IsRequired = false)]
		public int JiLingWuHunNewPoint
		{
			get
			{
				return _JiLingWuHunNewPoint;
			}
			set
			{
				_JiLingWuHunNewPoint = value;
				JiLingWuHunNewPointHasVal = true;
			}
		}

		public bool JiLingWuHunNewPointSpecified
		{
			get
			{
				var Unused = JiLingWuHunNewPoint;
				return JiLingWuHunNewPointHasVal;
			}
		}

		private bool JiLingWuHunNewPointHasVal;
		public int _JiLingWuHunNewPoint;

		/// <summary>
		/// Nested message with the usual null-and-flag test.
		/// </summary>
		[ProtoMember(241, IsRequired = false)]
		public WELTATROLongTimeTickStruct LongTimeTickStruct
		{
			get
			{
				return _LongTimeTickStruct;
			}
			set
			{
				_LongTimeTickStruct = value;
				LongTimeTickStructHasVal = true;
			}
		}

		public bool LongTimeTickStructSpecified
		{
			get
			{
				return LongTimeTickStruct != null && LongTimeTickStructHasVal;
			}
		}

		private bool LongTimeTickStructHasVal;
		public WELTATROLongTimeTickStruct _LongTimeTickStruct;

		[ProtoMember(242, IsRequired = false)]
		public WELTATRODreamland Dreamland
		{
			get
			{
				return _Dreamland;
			}
			set
			{
				_Dreamland = value;
				DreamlandHasVal = true;
			}
		}

		public bool DreamlandSpecified
		{
			get
			{
				return Dreamland != null && DreamlandHasVal;
			}
		}

		private bool DreamlandHasVal;
		public WELTATRODreamland _Dreamland;

		[ProtoMember(243, IsRequired = false)]
		public WELTATROChengZhangLibaoData ChengZhangLibaoData
		{
			get
			{
				return _ChengZhangLibaoData;
			}
			set
			{
				_ChengZhangLibaoData = value;
				ChengZhangLibaoDataHasVal = true;
			}
		}

		public bool ChengZhangLibaoDataSpecified
		{
			get
			{
				return ChengZhangLibaoData != null && ChengZhangLibaoDataHasVal;
			}
		}

		private bool ChengZhangLibaoDataHasVal;
		public WELTATROChengZhangLibaoData _ChengZhangLibaoData;

		[ProtoMember(244, IsRequired = false)]
		public WELTATROWuShuangZhanLingData WuShuangZhanLingData
		{
			get
			{
				return _WuShuangZhanLingData;
			}
			set
			{
				_WuShuangZhanLingData = value;
				WuShuangZhanLingDataHasVal = true;
			}
		}

		public bool WuShuangZhanLingDataSpecified
		{
			get
			{
				return WuShuangZhanLingData != null && WuShuangZhanLingDataHasVal;
			}
		}

		private bool WuShuangZhanLingDataHasVal;
		public WELTATROWuShuangZhanLingData _WuShuangZhanLingData;

		[ProtoMember(245, IsRequired = false)]
		public WELTATROShenYuUserData ShenYuData
		{
			get
			{
				return _ShenYuData;
			}
			set
			{
				_ShenYuData = value;
				ShenYuDataHasVal = true;
			}
		}

		public bool ShenYuDataSpecified
		{
			get
			{
				return this.ShenYuData != null && ShenYuDataHasVal;
			}
		}

		private bool ShenYuDataHasVal;
		public WELTATROShenYuUserData _ShenYuData;

		[ProtoMember(246, IsRequired = false)]
		public WELTATROStarCraftUserData StarCraftUserData
		{
			get
			{
				return _StarCraftUserData;
			}
			set
			{
				_StarCraftUserData = value;
				StarCraftUserDataHasVal = true;
			}
		}

		public bool StarCraftUserDataSpecified
		{
			get
			{
				return StarCraftUserData != null && StarCraftUserDataHasVal;
			}
		}

		private bool StarCraftUserDataHasVal;
		public WELTATROStarCraftUserData _StarCraftUserData;

		[ProtoMember(247, IsRequired = false)]
		public WELTATROTianJiBaoGeData TianJiBaoGeData
		{
			get
			{
				return _TianJiBaoGeData;
			}
			set
			{
				_TianJiBaoGeData = value;
				TianJiBaoGeDataHasVal = true;
			}
		}

		public bool TianJiBaoGeDataSpecified
		{
			get
			{
				return TianJiBaoGeData != null && TianJiBaoGeDataHasVal;
			}
		}

		private bool TianJiBaoGeDataHasVal;
		public WELTATROTianJiBaoGeData _TianJiBaoGeData;

		/// <summary>
		/// Int varint. Values up to 127 take one byte after the key.
		/// </summary>
		[ProtoMember(248, IsRequired = false)]
		public int CangLingJingShi
		{
			get
			{
				return _CangLingJingShi;
			}
			set
			{
				_CangLingJingShi = value;
				CangLingJingShiHasVal = true;
			}
		}

		public bool CangLingJingShiSpecified
		{
			get
			{
				var Unused = CangLingJingShi;
				return CangLingJingShiHasVal;
			}
		}

		private bool CangLingJingShiHasVal;
		public int _CangLingJingShi;

		[ProtoMember(249, IsRequired = false)]
		public WELTATROChangeJobEightUserData ChangeJobEightUserData
		{
			get
			{
				return _ChangeJobEightUserData;
			}
			set
			{
				_ChangeJobEightUserData = value;
				ChangeJobEightUserDataHasVal = true;
			}
		}

		public bool ChangeJobEightUserDataSpecified
		{
			get
			{
				return ChangeJobEightUserData != null && ChangeJobEightUserDataHasVal;
			}
		}

		private bool ChangeJobEightUserDataHasVal;
		public WELTATROChangeJobEightUserData _ChangeJobEightUserData;

		[ProtoMember(250, IsRequired = false)]
		public WELTATROOldGodData OldGodData
		{
			get
			{
				return _OldGodData;
			}
			set
			{
				_OldGodData = value;
				OldGodDataHasVal = true;
			}
		}

		public bool OldGodDataSpecified
		{
			get
			{
				return OldGodData != null && OldGodDataHasVal;
			}
		}

		private bool OldGodDataHasVal;
		public WELTATROOldGodData _OldGodData;

		[ProtoMember(251, IsRequired = false)]
		public WELTATROTreasureHuntData TreasureHuntData
		{
			get
			{
				return _TreasureHuntData;
			}
			set
			{
				_TreasureHuntData = value;
				TreasureHuntDataHasVal = true;
			}
		}

		public bool TreasureHuntDataSpecified
		{
			get
			{
				return TreasureHuntData != null && TreasureHuntDataHasVal;
			}
		}

		private bool TreasureHuntDataHasVal;
		public WELTATROTreasureHuntData _TreasureHuntData;

		/// <summary>
		/// Long varint. The getter returns the stored value even while unspecified.
		/// </summary>
		[ProtoMember(252, IsRequired = false)]
		public long QiYuanBaoGeFreeEndTime
		{
			get
			{
				return _QiYuanBaoGeFreeEndTime;
			}
			set
			{
				_QiYuanBaoGeFreeEndTime = value;
				QiYuanBaoGeFreeEndTimeHasVal = true;
			}
		}

		public bool QiYuanBaoGeFreeEndTimeSpecified
		{
			get
			{
				var Unused = QiYuanBaoGeFreeEndTime;
				return QiYuanBaoGeFreeEndTimeHasVal;
			}
		}

		private bool QiYuanBaoGeFreeEndTimeHasVal;
		public long _QiYuanBaoGeFreeEndTime;

		[ProtoMember(253, IsRequired = false)]
		public WELTATROBlackCardData BlackCardData
		{
			get
			{
				return _BlackCardData;
			}
			set
			{
				_BlackCardData = value;
				BlackCardDataHasVal = true;
			}
		}

		public bool BlackCardDataSpecified
		{
			get
			{
				return BlackCardData != null && BlackCardDataHasVal;
			}
		}

		private bool BlackCardDataHasVal;
		public WELTATROBlackCardData _BlackCardData;

		[ProtoMember(254, IsRequired = false)]
		public WELTATROJuBaoPenData JuBaoPenData
		{
			get
			{
				return _JuBaoPenData;
			}
			set
			{
				_JuBaoPenData = value;
				JuBaoPenDataHasVal = true;
			}
		}

		public bool JuBaoPenDataSpecified
		{
			get
			{
				return JuBaoPenData != null && JuBaoPenDataHasVal;
			}
		}

		private bool JuBaoPenDataHasVal;
		public WELTATROJuBaoPenData _JuBaoPenData;

		/// <summary>
		/// A long, so it can hold totals beyond the int range without wrapping.
		/// </summary>
		[ProtoMember(255, IsRequired = false)]
		public long ZaldaRaMoney
		{
			get
			{
				return _ZaldaRaMoney;
			}
			set
			{
				_ZaldaRaMoney = value;
				ZaldaRaMoneyHasVal = true;
			}
		}

		public bool ZaldaRaMoneySpecified
		{
			get
			{
				var Unused = ZaldaRaMoney;
				return ZaldaRaMoneyHasVal;
			}
		}

		private bool ZaldaRaMoneyHasVal;
		public long _ZaldaRaMoney;

		/// <summary>
		/// Key 82 10, from (256 &lt;&lt; 3) | 2 = 2050, before the nested bytes.
		/// </summary>
		[ProtoMember(256, IsRequired = false)]
		public WELTATROPrayData PrayData
		{
			get
			{
				return _PrayData;
			}
			set
			{
				_PrayData = value;
				PrayDataHasVal = true;
			}
		}

		public bool PrayDataSpecified
		{
			get
			{
				return PrayData != null && PrayDataHasVal;
			}
		}

		private bool PrayDataHasVal;
		public WELTATROPrayData _PrayData;

		/// <summary>
		/// Repeated message list. Order and duplicates are kept.
		/// </summary>
		[ProtoMember(257)]
		public System.Collections.Generic.List<WELTATROPrivilegeUnit> PrivilegeList = new System.Collections.Generic.List<WELTATROPrivilegeUnit>();

		[ProtoMember(258)]
		public System.Collections.Generic.List<WELTATRODirectPurchaseDailyGift> DirectPurchaseDailyGift = new System.Collections.Generic.List<WELTATRODirectPurchaseDailyGift>();

		[ProtoMember(259, IsRequired = false)]
		public WELTATROVipHaoliData VipHaoliData
		{
			get
			{
				return _VipHaoliData;
			}
			set
			{
				_VipHaoliData = value;
				VipHaoliDataHasVal = true;
			}
		}

		public bool VipHaoliDataSpecified
		{
			get
			{
				return VipHaoliData != null && VipHaoliDataHasVal;
			}
		}

		private bool VipHaoliDataHasVal;
		public WELTATROVipHaoliData _VipHaoliData;

		[ProtoMember(260)]
		public System.Collections.Generic.List<WELTATROMaiDianData> MaiDianList = new System.Collections.Generic.List<WELTATROMaiDianData>();

		[ProtoMember(261)]
		public System.Collections.Generic.List<WELTATRORebateUnit> RebateList = new System.Collections.Generic.List<WELTATRORebateUnit>();

		/// <summary>
		/// One WELTATRORechargeActivityData in field 262, apart from the list of the same type in
		/// field 263. An element added to that list does not set this member.
		/// </summary>
		[ProtoMember(262, IsRequired = false)]
		public WELTATRORechargeActivityData MergeRechargeActivityData
		{
			get
			{
				return _MergeRechargeActivityData;
			}
			set
			{
				_MergeRechargeActivityData = value;
				MergeRechargeActivityDataHasVal = true;
			}
		}

		public bool MergeRechargeActivityDataSpecified
		{
			get
			{
				return MergeRechargeActivityData != null && MergeRechargeActivityDataHasVal;
			}
		}

		private bool MergeRechargeActivityDataHasVal;
		public WELTATRORechargeActivityData _MergeRechargeActivityData;

		[ProtoMember(263)]
		public System.Collections.Generic.List<WELTATRORechargeActivityData> RechargeActivityList = new System.Collections.Generic.List<WELTATRORechargeActivityData>();

		[ProtoMember(264)]
		public System.Collections.Generic.List<WELTATROZaDanData> ZaDanData = new System.Collections.Generic.List<WELTATROZaDanData>();

		/// <summary>
		/// Repeated message list. Decoding appends after any entries already present.
		/// </summary>
		[ProtoMember(265)]
		public System.Collections.Generic.List<WELTATROGoldenBadgeData> GoldenBadgeList = new System.Collections.Generic.List<WELTATROGoldenBadgeData>();

		[ProtoMember(266, IsRequired = false)]
		public WELTATROJuBaoFuDaiLotteryData JuBaoFuDaiLotteryData
		{
			get
			{
				return _JuBaoFuDaiLotteryData;
			}
			set
			{
				_JuBaoFuDaiLotteryData = value;
				JuBaoFuDaiLotteryDataHasVal = true;
			}
		}

		public bool JuBaoFuDaiLotteryDataSpecified
		{
			get
			{
				return JuBaoFuDaiLotteryData != null && JuBaoFuDaiLotteryDataHasVal;
			}
		}

		private bool JuBaoFuDaiLotteryDataHasVal;
		public WELTATROJuBaoFuDaiLotteryData _JuBaoFuDaiLotteryData;

		[ProtoMember(267, IsRequired = false)]
		public WELTATROFanLiFuData FanLiFuData
		{
			get
			{
				return _FanLiFuData;
			}
			set
			{
				_FanLiFuData = value;
				FanLiFuDataHasVal = true;
			}
		}

		public bool FanLiFuDataSpecified
		{
			get
			{
				return FanLiFuData != null && FanLiFuDataHasVal;
			}
		}

		private bool FanLiFuDataHasVal;
		public WELTATROFanLiFuData _FanLiFuData;

		[ProtoMember(268, IsRequired = false)]
		public WELTATROArenaUserData ArenaUserData
		{
			get
			{
				return _ArenaUserData;
			}
			set
			{
				_ArenaUserData = value;
				ArenaUserDataHasVal = true;
			}
		}

		public bool ArenaUserDataSpecified
		{
			get
			{
				return ArenaUserData != null && ArenaUserDataHasVal;
			}
		}

		private bool ArenaUserDataHasVal;
		public WELTATROArenaUserData _ArenaUserData;

		[ProtoMember(269, IsRequired = false)]
		public WELTATROUserCollectData UserCollectData
		{
			get
			{
				return _UserCollectData;
			}
			set
			{
				_UserCollectData = value;
				UserCollectDataHasVal = true;
			}
		}

		public bool UserCollectDataSpecified
		{
			get
			{
				return UserCollectData != null && UserCollectDataHasVal;
			}
		}

		private bool UserCollectDataHasVal;
		public WELTATROUserCollectData _UserCollectData;

		/// <summary>
		/// Shares the WELTATROQianKunDuoBaoData type with field 168, but is stored and flagged
		/// separately.
		/// </summary>
		[ProtoMember(270, IsRequired = false)]
		public WELTATROQianKunDuoBaoData GmHaoLiData
		{
			get
			{
				return _GmHaoLiData;
			}
			set
			{
				_GmHaoLiData = value;
				GmHaoLiDataHasVal = true;
			}
		}

		/// <summary>
		/// Tested against its own flag, independent of QianKunDuoBaoDataSpecified.
		/// </summary>
		public bool GmHaoLiDataSpecified
		{
			get
			{
				return GmHaoLiData != null && GmHaoLiDataHasVal;
			}
		}

		private bool GmHaoLiDataHasVal;
		public WELTATROQianKunDuoBaoData _GmHaoLiData;

		/// <summary>
		/// Optional int. Reads 0 until assigned, and is written once assigned, even with 0.
		/// </summary>
		[ProtoMember(271, IsRequired = false)]
		public int VoucherLimit
		{
			get
			{
				return _VoucherLimit;
			}
			set
			{
				_VoucherLimit = value;
				VoucherLimitHasVal = true;
			}
		}

		public bool VoucherLimitSpecified
		{
			get
			{
				var Unused = VoucherLimit;
				return VoucherLimitHasVal;
			}
		}

		private bool VoucherLimitHasVal;
		public int _VoucherLimit;

		/// <summary>
		/// Field 272 is the highest number here. Its varint key 2176 encodes as 80 11, so MoYuPoint
		/// = 1 is written as 80 11 01.
		/// </summary>
		[ProtoMember(272, IsRequired = false)]
		public int MoYuPoint
		{
			get
			{
				return _MoYuPoint;
			}
			set
			{
				_MoYuPoint = value;
				MoYuPointHasVal = true;
			}
		}

		public bool MoYuPointSpecified
		{
			get
			{
				var Unused = MoYuPoint;
				return MoYuPointHasVal;
			}
		}

		private bool MoYuPointHasVal;
		public int _MoYuPoint;
	}
}
