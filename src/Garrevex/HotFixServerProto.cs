/*
 * Protobuf-net message contracts for nested game-data records: container messages hold repeated
 * lists of unit messages, and a few embed single sub-messages. Each scalar or string member is a
 * property over a public backing field plus a private flag that the setter raises. A read-only
 * XxxSpecified property reports that flag, so protobuf-net writes a member only once it has been
 * assigned. Decoding assigns through the same setters, so a received field also comes back marked
 * as specified. No logic runs here beyond that flag bookkeeping, and callers must assign through
 * the properties, not the underscore fields, for a value to be sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// Groups one EquipCore unit with two lists of units, all of the same unit type. Tag 2 is
	/// declared first and tags 1 and 3 come at the end, because the wire identifies fields by tag
	/// number and not by declaration order. Moving members around is harmless, but changing a tag
	/// number breaks reading data encoded with the old numbers. The class also carries a Message
	/// number; those numbers run consecutively across this file, from 1952 to 1968.
	/// </summary>
	[ProtoBuf.ProtoContract()]
	[Message(1952)]
	public class WELTATROJuHunData
	{
		/// <summary>
		/// A reference-typed member. Assigning null still raises EquipCoreHasVal, but
		/// EquipCoreSpecified checks for null as well, so a null core is never written.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public WELTATROJuHunDataUnit EquipCore
		{
			get { return _EquipCore; }
			set
			{
				// The value is stored before the flag is raised. The flag is never lowered again:
				// the private field has no other writer, so once a member is set on an instance it
				// stays specified.
				this._EquipCore = value;
				EquipCoreHasVal = true;
			}
		}
		/// <summary>
		/// Starts false on a new instance and becomes true only through the EquipCore setter.
		/// </summary>
		private bool EquipCoreHasVal;
		public bool EquipCoreSpecified
		{
			// Both conditions are needed. Set to a non-null unit, it is true. Never set, it is
			// false. Set to null, it is false even though the flag is true.
			get { return EquipCore != null && EquipCoreHasVal; }
		}
		/// <summary>
		/// Public so it is directly reachable, but writing it directly bypasses the setter.
		/// EquipCoreSpecified then stays false and the value is skipped on serialization.
		/// </summary>
		public WELTATROJuHunDataUnit _EquipCore;

		/// <summary>
		/// A value-type member, so presence depends only on the flag. Assigning 0 makes
		/// JuHunExpSpecified true and 0 is written. Never assigning it leaves the field at 0 but
		/// skips it entirely.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int JuHunExp
		{
			get { return _JuHunExp; }
			set
			{
				this._JuHunExp = value;
				JuHunExpHasVal = true;
			}
		}
		private bool JuHunExpHasVal;
		public bool JuHunExpSpecified
		{
			// An int cannot be null, so unlike the reference-typed members the result is just the
			// presence flag.
			get { var v = JuHunExp; return JuHunExpHasVal; }
		}
		public int _JuHunExp;

		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int JuHunStone
		{
			get { return _JuHunStone; }
			set
			{
				this._JuHunStone = value;
				JuHunStoneHasVal = true;
			}
		}
		private bool JuHunStoneHasVal;
		public bool JuHunStoneSpecified
		{
			get { var v = JuHunStone; return JuHunStoneHasVal; }
		}
		public int _JuHunStone;

		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int JuHunSpar
		{
			get { return _JuHunSpar; }
			set
			{
				this._JuHunSpar = value;
				JuHunSparHasVal = true;
			}
		}
		private bool JuHunSparHasVal;
		public bool JuHunSparSpecified
		{
			get { var v = JuHunSpar; return JuHunSparHasVal; }
		}
		public int _JuHunSpar;

		/// <summary>
		/// Stored as a 64-bit long, unlike the int counters above it.
		/// </summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public long JuHunGuid
		{
			get { return _JuHunGuid; }
			set
			{
				this._JuHunGuid = value;
				JuHunGuidHasVal = true;
			}
		}
		private bool JuHunGuidHasVal;
		public bool JuHunGuidSpecified
		{
			get { var v = JuHunGuid; return JuHunGuidHasVal; }
		}
		public long _JuHunGuid;

		/// <summary>
		/// List members have no Specified flag. The field initializer makes the list empty instead
		/// of null, and an empty list contributes no elements to the output. When protobuf-net
		/// decodes into an existing instance, elements are added to whatever the list already
		/// holds.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public List<global::Garrevex.WELTATROJuHunDataUnit> EquipList = new List<global::Garrevex.WELTATROJuHunDataUnit>();
		/// <summary>
		/// Holds the same element type as EquipList and EquipCore. Only the tag number, 3 here,
		/// distinguishes these collections on the wire.
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public List<global::Garrevex.WELTATROJuHunDataUnit> JuHunBagList = new List<global::Garrevex.WELTATROJuHunDataUnit>();
	}

	/// <summary>
	/// The element type shared by EquipCore, EquipList and JuHunBagList. It holds three
	/// required-marked scalars, each following the setter-raises-flag pattern.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1953)]
	public class WELTATROJuHunDataUnit
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			// Reading returns the backing field whether or not it was ever set, so 0 cannot be
			// told apart from "absent" without GuidSpecified.
			get { return _Guid; }
			set
			{
				this._Guid = value;
				GuidHasVal = true;
			}
		}
		private bool GuidHasVal;
		public bool GuidSpecified
		{
			get { var v = Guid; return GuidHasVal; }
		}
		public long _Guid;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set
			{
				this._Id = value;
				IdHasVal = true;
			}
		}
		private bool IdHasVal;
		public bool IdSpecified
		{
			get { var v = Id; return IdHasVal; }
		}
		/// <summary>
		/// Assigning here directly, instead of through Id, keeps IdSpecified false.
		/// </summary>
		public int _Id;

		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set
			{
				this._Level = value;
				LevelHasVal = true;
			}
		}
		private bool LevelHasVal;
		public bool LevelSpecified
		{
			get { var v = Level; return LevelHasVal; }
		}
		public int _Level;
	}

	/// <summary>
	/// Pairs a list of artifact units with a list of plain ints. Nothing in this code ties
	/// SelectList entries to the Id values in ArtifactList. Either list may hold duplicates, and
	/// entries keep their list order.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1954)]
	public class WELTATROArtifactData
	{
		[ProtoBuf.ProtoMember(1)]
		public List<global::Garrevex.WELTATROArtifactUnit> ArtifactList = new List<global::Garrevex.WELTATROArtifactUnit>();
		[ProtoBuf.ProtoMember(2)]
		public List<int> SelectList = new List<int>();
	}

	/// <summary>
	/// Tags 1 and 2 are marked required and tags 3 to 5 are marked IsRequired = false. In the shown
	/// code all five behave the same: the setter raises a flag and the Specified property reports
	/// it.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1955)]
	public class WELTATROArtifactUnit
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set
			{
				this._Id = value;
				IdHasVal = true;
			}
		}
		private bool IdHasVal;
		public bool IdSpecified
		{
			get { var v = Id; return IdHasVal; }
		}
		public int _Id;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set
			{
				this._Level = value;
				LevelHasVal = true;
			}
		}
		private bool LevelHasVal;
		public bool LevelSpecified
		{
			get { var v = Level; return LevelHasVal; }
		}
		public int _Level;

		/// <summary>
		/// Marked optional in the contract. Whether it is written still depends only on
		/// ScoreHasVal, so an unassigned Score is left out just like an unassigned required member.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int Score
		{
			get { return _Score; }
			set
			{
				this._Score = value;
				ScoreHasVal = true;
			}
		}
		private bool ScoreHasVal;
		public bool ScoreSpecified
		{
			get { var v = Score; return ScoreHasVal; }
		}
		public int _Score;

		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Rank
		{
			get { return _Rank; }
			set
			{
				this._Rank = value;
				RankHasVal = true;
			}
		}
		private bool RankHasVal;
		public bool RankSpecified
		{
			get { var v = Rank; return RankHasVal; }
		}
		public int _Rank;

		/// <summary>
		/// A 64-bit value, while the other members of this unit are 32-bit ints.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false)]
		public long Exp
		{
			get { return _Exp; }
			set
			{
				this._Exp = value;
				ExpHasVal = true;
			}
		}
		private bool ExpHasVal;
		public bool ExpSpecified
		{
			get { var v = Exp; return ExpHasVal; }
		}
		public long _Exp;
	}

	/// <summary>
	/// A wrapper with a single repeated member. An instance with an empty list serializes to no
	/// fields at all.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1956)]
	public class WELTATROSuitData
	{
		[ProtoBuf.ProtoMember(1)]
		public List<global::Garrevex.WELTATROSuitStone> SuitStoneList = new List<global::Garrevex.WELTATROSuitStone>();
	}

	/// <summary>
	/// Each stone is an ItemId and Level pair, both required-marked ints with presence flags.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1957)]
	public class WELTATROSuitStone
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				this._ItemId = value;
				ItemIdHasVal = true;
			}
		}
		private bool ItemIdHasVal;
		public bool ItemIdSpecified
		{
			get { var v = ItemId; return ItemIdHasVal; }
		}
		public int _ItemId;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set
			{
				this._Level = value;
				LevelHasVal = true;
			}
		}
		private bool LevelHasVal;
		public bool LevelSpecified
		{
			get { var v = Level; return LevelHasVal; }
		}
		public int _Level;
	}

	/// <summary>
	/// A flat record of ints and one long. Tags 5, 9, 10 and 11 are marked not required and the
	/// rest are marked required. Every member, optional or not, still needs its setter called to be
	/// written.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1958)]
	public class SMDVIPInfo
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int VIPLvl
		{
			get { return _VIPLvl; }
			set
			{
				this._VIPLvl = value;
				VIPLvlHasVal = true;
			}
		}
		private bool VIPLvlHasVal;
		public bool VIPLvlSpecified
		{
			get { var v = VIPLvl; return VIPLvlHasVal; }
		}
		public int _VIPLvl;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int VIPExp
		{
			get { return _VIPExp; }
			set
			{
				this._VIPExp = value;
				VIPExpHasVal = true;
			}
		}
		private bool VIPExpHasVal;
		public bool VIPExpSpecified
		{
			get { var v = VIPExp; return VIPExpHasVal; }
		}
		public int _VIPExp;

		/// <summary>
		/// The only 64-bit member here. The start-time members below are int, so a long value has
		/// to be cast before assignment and anything above 2,147,483,647 would not fit.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long VIPTime
		{
			get { return _VIPTime; }
			set
			{
				this._VIPTime = value;
				VIPTimeHasVal = true;
			}
		}
		private bool VIPTimeHasVal;
		public bool VIPTimeSpecified
		{
			get { var v = VIPTime; return VIPTimeHasVal; }
		}
		public long _VIPTime;

		/// <summary>
		/// Declared as int, unlike VIPTime. Assigning a long needs an explicit cast, and values
		/// beyond the int range do not fit.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int VIPInvestStartTime
		{
			get { return _VIPInvestStartTime; }
			set
			{
				this._VIPInvestStartTime = value;
				VIPInvestStartTimeHasVal = true;
			}
		}
		private bool VIPInvestStartTimeHasVal;
		public bool VIPInvestStartTimeSpecified
		{
			get { var v = VIPInvestStartTime; return VIPInvestStartTimeHasVal; }
		}
		public int _VIPInvestStartTime;

		[ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int VIPInvestType
		{
			get { return _VIPInvestType; }
			set
			{
				this._VIPInvestType = value;
				VIPInvestTypeHasVal = true;
			}
		}
		private bool VIPInvestTypeHasVal;
		public bool VIPInvestTypeSpecified
		{
			get { var v = VIPInvestType; return VIPInvestTypeHasVal; }
		}
		public int _VIPInvestType;

		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int InvestTags
		{
			get { return _InvestTags; }
			set
			{
				this._InvestTags = value;
				InvestTagsHasVal = true;
			}
		}
		private bool InvestTagsHasVal;
		public bool InvestTagsSpecified
		{
			get { var v = InvestTags; return InvestTagsHasVal; }
		}
		public int _InvestTags;

		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int ResidueInvestDays
		{
			get { return _ResidueInvestDays; }
			set
			{
				this._ResidueInvestDays = value;
				ResidueInvestDaysHasVal = true;
			}
		}
		private bool ResidueInvestDaysHasVal;
		public bool ResidueInvestDaysSpecified
		{
			get { var v = ResidueInvestDays; return ResidueInvestDaysHasVal; }
		}
		public int _ResidueInvestDays;

		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int RefreshType
		{
			get { return _RefreshType; }
			set
			{
				this._RefreshType = value;
				RefreshTypeHasVal = true;
			}
		}
		private bool RefreshTypeHasVal;
		public bool RefreshTypeSpecified
		{
			get { var v = RefreshType; return RefreshTypeHasVal; }
		}
		public int _RefreshType;

		/// <summary>
		/// Together with tags 10 and 11, this mirrors the start-time, tags and residue-days trio at
		/// tags 4, 6 and 7. Here all three are marked optional, so each is written only if its own
		/// setter was called.
		/// </summary>
		[ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int RealPayInvestStartTime
		{
			get { return _RealPayInvestStartTime; }
			set
			{
				this._RealPayInvestStartTime = value;
				RealPayInvestStartTimeHasVal = true;
			}
		}
		private bool RealPayInvestStartTimeHasVal;
		public bool RealPayInvestStartTimeSpecified
		{
			get { var v = RealPayInvestStartTime; return RealPayInvestStartTimeHasVal; }
		}
		public int _RealPayInvestStartTime;

		[ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int RealPayInvestTags
		{
			get { return _RealPayInvestTags; }
			set
			{
				this._RealPayInvestTags = value;
				RealPayInvestTagsHasVal = true;
			}
		}
		private bool RealPayInvestTagsHasVal;
		public bool RealPayInvestTagsSpecified
		{
			get { var v = RealPayInvestTags; return RealPayInvestTagsHasVal; }
		}
		public int _RealPayInvestTags;

		[ProtoBuf.ProtoMember(11, IsRequired = false)]
		public int RealPayResidueInvestDays
		{
			get { return _RealPayResidueInvestDays; }
			set
			{
				this._RealPayResidueInvestDays = value;
				RealPayResidueInvestDaysHasVal = true;
			}
		}
		private bool RealPayResidueInvestDaysHasVal;
		public bool RealPayResidueInvestDaysSpecified
		{
			get { var v = RealPayResidueInvestDays; return RealPayResidueInvestDaysHasVal; }
		}
		public int _RealPayResidueInvestDays;
	}

	/// <summary>
	/// Two independent lists. Nothing in this code links a KingMsgData entry to a KingAvatarData
	/// entry by Guid.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1959)]
	public class WELTATROKingData
	{
		[ProtoBuf.ProtoMember(1)]
		public List<global::Garrevex.WELTATROKingAvatarData> KingAvatars = new List<global::Garrevex.WELTATROKingAvatarData>();
		[ProtoBuf.ProtoMember(2)]
		public List<global::Garrevex.WELTATROKingMsgData> Msgs = new List<global::Garrevex.WELTATROKingMsgData>();
	}

	/// <summary>
	/// The largest record in this file. It mixes longs, ints, strings and four embedded
	/// sub-messages. The Specified properties of the string and sub-message members also require a
	/// non-null value, while the int and long members rely on the flag alone.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1960)]
	public class WELTATROKingAvatarData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set
			{
				this._Guid = value;
				GuidHasVal = true;
			}
		}
		private bool GuidHasVal;
		public bool GuidSpecified
		{
			get { var v = Guid; return GuidHasVal; }
		}
		public long _Guid;

		/// <summary>
		/// Assigning null raises NameHasVal but keeps NameSpecified false, so the name is omitted
		/// rather than written as null.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set
			{
				this._Name = value;
				NameHasVal = true;
			}
		}
		private bool NameHasVal;
		public bool NameSpecified
		{
			get { return Name != null && NameHasVal; }
		}
		public string _Name;

		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long GuildId
		{
			get { return _GuildId; }
			set
			{
				this._GuildId = value;
				GuildIdHasVal = true;
			}
		}
		private bool GuildIdHasVal;
		public bool GuildIdSpecified
		{
			get { var v = GuildId; return GuildIdHasVal; }
		}
		public long _GuildId;

		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string GuildName
		{
			get { return _GuildName; }
			set
			{
				this._GuildName = value;
				GuildNameHasVal = true;
			}
		}
		private bool GuildNameHasVal;
		public bool GuildNameSpecified
		{
			get { return GuildName != null && GuildNameHasVal; }
		}
		public string _GuildName;

		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string GuildDesc
		{
			get { return _GuildDesc; }
			set
			{
				this._GuildDesc = value;
				GuildDescHasVal = true;
			}
		}
		private bool GuildDescHasVal;
		public bool GuildDescSpecified
		{
			get { return GuildDesc != null && GuildDescHasVal; }
		}
		public string _GuildDesc;

		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int WingId
		{
			get { return _WingId; }
			set
			{
				this._WingId = value;
				WingIdHasVal = true;
			}
		}
		private bool WingIdHasVal;
		public bool WingIdSpecified
		{
			get { var v = WingId; return WingIdHasVal; }
		}
		public int _WingId;

		/// <summary>
		/// ClothAvatarUnit, WeaponAvatarUnit and HairAvatarUnit share one type. They differ only by
		/// tags 7, 8 and 15, so swapping tag numbers would silently swap the slots on decode.
		/// </summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public global::Garrevex.WELTATROAvatarUnit ClothAvatarUnit
		{
			get { return _ClothAvatarUnit; }
			set
			{
				this._ClothAvatarUnit = value;
				ClothAvatarUnitHasVal = true;
			}
		}
		private bool ClothAvatarUnitHasVal;
		public bool ClothAvatarUnitSpecified
		{
			get { return ClothAvatarUnit != null && ClothAvatarUnitHasVal; }
		}
		public global::Garrevex.WELTATROAvatarUnit _ClothAvatarUnit;

		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public global::Garrevex.WELTATROAvatarUnit WeaponAvatarUnit
		{
			get { return _WeaponAvatarUnit; }
			set
			{
				this._WeaponAvatarUnit = value;
				WeaponAvatarUnitHasVal = true;
			}
		}
		private bool WeaponAvatarUnitHasVal;
		public bool WeaponAvatarUnitSpecified
		{
			get { return WeaponAvatarUnit != null && WeaponAvatarUnitHasVal; }
		}
		public global::Garrevex.WELTATROAvatarUnit _WeaponAvatarUnit;

		/// <summary>
		/// A plain int tag with the usual presence flag. No range check is made on assignment, so
		/// any int is accepted.
		/// </summary>
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set
			{
				this._MenPai = value;
				MenPaiHasVal = true;
			}
		}
		private bool MenPaiHasVal;
		public bool MenPaiSpecified
		{
			get { var v = MenPai; return MenPaiHasVal; }
		}
		public int _MenPai;

		[ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int RealmLvl
		{
			get { return _RealmLvl; }
			set
			{
				this._RealmLvl = value;
				RealmLvlHasVal = true;
			}
		}
		private bool RealmLvlHasVal;
		public bool RealmLvlSpecified
		{
			get { var v = RealmLvl; return RealmLvlHasVal; }
		}
		public int _RealmLvl;

		[ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int StartNum
		{
			get { return _StartNum; }
			set
			{
				this._StartNum = value;
				StartNumHasVal = true;
			}
		}
		private bool StartNumHasVal;
		public bool StartNumSpecified
		{
			get { var v = StartNum; return StartNumHasVal; }
		}
		public int _StartNum;

		/// <summary>
		/// An embedded sub-message at tag 12. Setting it to null leaves KneadFaceFinalDataSpecified
		/// false, so it is skipped on output.
		/// </summary>
		[ProtoBuf.ProtoMember(12, IsRequired = true)]
		public global::Garrevex.WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set
			{
				this._KneadFaceFinalData = value;
				KneadFaceFinalDataHasVal = true;
			}
		}
		private bool KneadFaceFinalDataHasVal;
		public bool KneadFaceFinalDataSpecified
		{
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
		}
		public global::Garrevex.WELTATROKneadFaceFinalData _KneadFaceFinalData;

		[ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int HairId
		{
			get { return _HairId; }
			set
			{
				this._HairId = value;
				HairIdHasVal = true;
			}
		}
		private bool HairIdHasVal;
		public bool HairIdSpecified
		{
			get { var v = HairId; return HairIdHasVal; }
		}
		public int _HairId;

		/// <summary>
		/// Accepts any int; no set of allowed values is enforced by this code.
		/// </summary>
		[ProtoBuf.ProtoMember(14, IsRequired = true)]
		public int Sex
		{
			get { return _Sex; }
			set
			{
				this._Sex = value;
				SexHasVal = true;
			}
		}
		private bool SexHasVal;
		public bool SexSpecified
		{
			get { var v = Sex; return SexHasVal; }
		}
		public int _Sex;

		/// <summary>
		/// Declared last but carries tag 15. It is independent of the HairId int at tag 13, and
		/// neither member is kept in step with the other.
		/// </summary>
		[ProtoBuf.ProtoMember(15, IsRequired = true)]
		public global::Garrevex.WELTATROAvatarUnit HairAvatarUnit
		{
			get { return _HairAvatarUnit; }
			set
			{
				this._HairAvatarUnit = value;
				HairAvatarUnitHasVal = true;
			}
		}
		private bool HairAvatarUnitHasVal;
		public bool HairAvatarUnitSpecified
		{
			get { return HairAvatarUnit != null && HairAvatarUnitHasVal; }
		}
		public global::Garrevex.WELTATROAvatarUnit _HairAvatarUnit;
	}

	/// <summary>
	/// Carries one Msgs string at tag 2 alongside a repeated list of message units at tag 3. The
	/// string has a presence flag and the list does not.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1961)]
	public class WELTATROKingMsgData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set
			{
				this._Guid = value;
				GuidHasVal = true;
			}
		}
		private bool GuidHasVal;
		public bool GuidSpecified
		{
			get { var v = Guid; return GuidHasVal; }
		}
		public long _Guid;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Msgs
		{
			get { return _Msgs; }
			set
			{
				this._Msgs = value;
				MsgsHasVal = true;
			}
		}
		private bool MsgsHasVal;
		public bool MsgsSpecified
		{
			// True only when Msgs was assigned through the setter and is non-null.
			get { return Msgs != null && MsgsHasVal; }
		}
		public string _Msgs;

		[ProtoBuf.ProtoMember(3)]
		public List<global::Garrevex.WELTATROKingMsgUnit> KingMsgs = new List<global::Garrevex.WELTATROKingMsgUnit>();
	}

	/// <summary>
	/// One list entry made of a VIP level and two strings. Each string is written only when set to
	/// a non-null value.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1962)]
	public class WELTATROKingMsgUnit
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int VIPLvl
		{
			get { return _VIPLvl; }
			set
			{
				this._VIPLvl = value;
				VIPLvlHasVal = true;
			}
		}
		private bool VIPLvlHasVal;
		public bool VIPLvlSpecified
		{
			get { var v = VIPLvl; return VIPLvlHasVal; }
		}
		public int _VIPLvl;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string UserName
		{
			get { return _UserName; }
			set
			{
				this._UserName = value;
				UserNameHasVal = true;
			}
		}
		private bool UserNameHasVal;
		public bool UserNameSpecified
		{
			get { return UserName != null && UserNameHasVal; }
		}
		public string _UserName;

		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string Message
		{
			get { return _Message; }
			set
			{
				this._Message = value;
				MessageHasVal = true;
			}
		}
		private bool MessageHasVal;
		public bool MessageSpecified
		{
			get { return Message != null && MessageHasVal; }
		}
		public string _Message;
	}

	/// <summary>
	/// Three scalars keyed by UserGuid. The two counts are plain ints with no lower bound checked
	/// here, so negative values are stored and written as given.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1963)]
	public class WELTATROMoBaiData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set
			{
				this._UserGuid = value;
				UserGuidHasVal = true;
			}
		}
		private bool UserGuidHasVal;
		public bool UserGuidSpecified
		{
			get { var v = UserGuid; return UserGuidHasVal; }
		}
		public long _UserGuid;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int FlowerCount
		{
			get { return _FlowerCount; }
			set
			{
				this._FlowerCount = value;
				FlowerCountHasVal = true;
			}
		}
		private bool FlowerCountHasVal;
		public bool FlowerCountSpecified
		{
			get { var v = FlowerCount; return FlowerCountHasVal; }
		}
		public int _FlowerCount;

		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int BombCount
		{
			get { return _BombCount; }
			set
			{
				this._BombCount = value;
				BombCountHasVal = true;
			}
		}
		private bool BombCountHasVal;
		public bool BombCountSpecified
		{
			get { var v = BombCount; return BombCountHasVal; }
		}
		public int _BombCount;
	}

	/// <summary>
	/// Tags 1, 2 and 4 are scalar members, and tag 3 is the MoBaiGuidList declared at the end. The
	/// gap in the scalar numbering is filled by that list, not left unused.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1964)]
	public class WELTATROKingActivityData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long KingGuid
		{
			get { return _KingGuid; }
			set
			{
				this._KingGuid = value;
				KingGuidHasVal = true;
			}
		}
		private bool KingGuidHasVal;
		public bool KingGuidSpecified
		{
			get { var v = KingGuid; return KingGuidHasVal; }
		}
		public long _KingGuid;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int GradePoint
		{
			get { return _GradePoint; }
			set
			{
				this._GradePoint = value;
				GradePointHasVal = true;
			}
		}
		private bool GradePointHasVal;
		public bool GradePointSpecified
		{
			// Reports only the flag, so an explicitly assigned 0 grade is still written.
			get { var v = GradePoint; return GradePointHasVal; }
		}
		public int _GradePoint;

		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string KingName
		{
			get { return _KingName; }
			set
			{
				this._KingName = value;
				KingNameHasVal = true;
			}
		}
		private bool KingNameHasVal;
		public bool KingNameSpecified
		{
			get { return KingName != null && KingNameHasVal; }
		}
		public string _KingName;

		/// <summary>
		/// The type name "Garrevex.long" is only a label. Elements are encoded as 64-bit integers
		/// because the list is declared as List&lt;long&gt;.
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public List<long> MoBaiGuidList = new List<long>();
	}

	/// <summary>
	/// TotlePoint and UnUsePoint are stored independently. This code does not keep UnUsePoint
	/// within TotlePoint or derive either from TianFuUnitList.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1965)]
	public class WELTATROTianFuData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TotlePoint
		{
			get { return _TotlePoint; }
			set
			{
				this._TotlePoint = value;
				TotlePointHasVal = true;
			}
		}
		private bool TotlePointHasVal;
		public bool TotlePointSpecified
		{
			get { var v = TotlePoint; return TotlePointHasVal; }
		}
		public int _TotlePoint;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int UnUsePoint
		{
			get { return _UnUsePoint; }
			set
			{
				this._UnUsePoint = value;
				UnUsePointHasVal = true;
			}
		}
		private bool UnUsePointHasVal;
		public bool UnUsePointSpecified
		{
			get { var v = UnUsePoint; return UnUsePointHasVal; }
		}
		public int _UnUsePoint;

		/// <summary>
		/// Starts empty and is never null. Units are kept in list order, and duplicates with the
		/// same Id are allowed.
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public List<global::Garrevex.WELTATROTianFuUnit> TianFuUnitList = new List<global::Garrevex.WELTATROTianFuUnit>();
	}

	/// <summary>
	/// Each unit is an Id and Level pair. Both are required-marked ints that are written only after
	/// their setters run.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1966)]
	public class WELTATROTianFuUnit
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set
			{
				this._Id = value;
				IdHasVal = true;
			}
		}
		private bool IdHasVal;
		public bool IdSpecified
		{
			get { var v = Id; return IdHasVal; }
		}
		public int _Id;

		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set
			{
				this._Level = value;
				LevelHasVal = true;
			}
		}
		private bool LevelHasVal;
		public bool LevelSpecified
		{
			get { var v = Level; return LevelHasVal; }
		}
		public int _Level;
	}

	/// <summary>
	/// MyRank is declared first but carries tag 2, while the list below carries tag 1. Serialized
	/// order follows the tags, not this layout.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1967)]
	public class WELTATROKaiFuPaiHangRankData
	{
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MyRank
		{
			get { return _MyRank; }
			set
			{
				this._MyRank = value;
				MyRankHasVal = true;
			}
		}
		private bool MyRankHasVal;
		public bool MyRankSpecified
		{
			get { var v = MyRank; return MyRankHasVal; }
		}
		public int _MyRank;

		/// <summary>
		/// The element type lives elsewhere in the namespace. Only the list itself and its empty
		/// initial state are defined here.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public List<global::Garrevex.WELTATRORankUnit> RankList = new List<global::Garrevex.WELTATRORankUnit>();
	}

	/// <summary>
	/// A name string paired with a list of ints. The name is written only when it was assigned
	/// through the setter and is non-null.
	/// </summary>
	[ProtoBuf.ProtoContractAttribute()]
	[Message(1968)]
	public class WELTATROChangeShenTongInfo
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set
			{
				this._Name = value;
				NameHasVal = true;
			}
		}
		private bool NameHasVal;
		public bool NameSpecified
		{
			get { return Name != null && NameHasVal; }
		}
		public string _Name;

		/// <summary>
		/// A repeated int field with no presence flag. An empty list writes nothing, and decoding
		/// into an existing instance adds entries after any already present.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public List<int> ActiveSkill = new List<int>();
	}
}
