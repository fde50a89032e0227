/*
 * Defines protobuf-net message contracts, each tagged with a Message number from 2067 to 2081.
 * Each scalar value has a public backing field and a private HasVal flag. The property setter
 * stores the value and raises the flag, and the matching Specified property reports that flag, so
 * protobuf-net writes only values that were assigned. Repeated members are List fields that start
 * empty. The types nest: WELTATROShenWangZhanJingData holds season lists and a painting record,
 * and WELTATROWarPetBaseData holds pets, bag equipment and a WELTATROWarPetArrayData reference.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// Message number 2067 and the protobuf field numbers below identify this contract on the wire.
	/// Both must match the peer's definition, or decoded values land in the wrong members.
	/// </summary>
	[Message(2067)]
	[ProtoContract]
	public class WELTATROTianCiHongFuData
	{
		/// <summary>
		/// Presence flag for GetRedPackageIndex. It starts false and only the property setter
		/// raises it, which is how an assigned 0 is told apart from the untouched default 0.
		/// </summary>
		private bool GetRedPackageIndexHasVal = false;
		/// <summary>
		/// Public backing field. Writing it directly bypasses the flag, so the value is serialized
		/// only if the setter has already run once; otherwise GetRedPackageIndexSpecified stays
		/// false.
		/// </summary>
		public int _GetRedPackageIndex = 0;
		private bool RedPackageStatuHasVal = false;
		public int _RedPackageStatu = 0;

		/// <summary>
		/// Field 1 is optional. protobuf-net reads and writes it through this property, so decoding
		/// a message that carries field 1 goes through the setter and raises the flag.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int GetRedPackageIndex
		{
			get
			{
				return this._GetRedPackageIndex;
			}
			set
			{
				// The value is stored first and the flag is raised next. Both happen on every
				// assignment, including assigning 0 or the value already held, so any assignment
				// marks the field as present.
				this._GetRedPackageIndex = value;
				this.GetRedPackageIndexHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net checks this Specified property before writing GetRedPackageIndex. A false
		/// result leaves field 1 out of the encoded message entirely.
		/// </summary>
		public bool GetRedPackageIndexSpecified
		{
			get
			{
				bool getRedPackageIndexHasVal = this.GetRedPackageIndexHasVal;
				bool result;
				if (getRedPackageIndexHasVal)
				{
					// The value read here is discarded; the result depends on the flag alone. For
					// example, after GetRedPackageIndex = 0 this returns true and 0 is written,
					// while on a new instance it returns false and nothing is written.
					int getRedPackageIndex = this.GetRedPackageIndex;
					result = true;
				}
				else
				{
					result = getRedPackageIndexHasVal;
				}
				return result;
			}
		}

		/// <summary>
		/// Field 2 follows the same rule. RedPackageStatu is encoded only after its setter has run
		/// at least once, whatever value it holds.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int RedPackageStatu
		{
			get
			{
				return this._RedPackageStatu;
			}
			set
			{
				this._RedPackageStatu = value;
				this.RedPackageStatuHasVal = true;
			}
		}

		public bool RedPackageStatuSpecified
		{
			get
			{
				bool redPackageStatuHasVal = this.RedPackageStatuHasVal;
				bool result;
				if (redPackageStatuHasVal)
				{
					int redPackageStatu = this.RedPackageStatu;
					result = true;
				}
				else
				{
					result = redPackageStatuHasVal;
				}
				return result;
			}
		}
	}
	/// <summary>
	/// Both members here are declared IsRequired = true, while still carrying the same HasVal flags
	/// and Specified properties as the optional contracts around them.
	/// </summary>
	[Message(2068)]
	[ProtoContract]
	public class WELTATROStarWishBottleData
	{
		/// <summary>
		/// Flag for StarWishBottleId. Marking the member required does not raise it, so it stays
		/// false on a new instance until the setter runs.
		/// </summary>
		private bool StarWishBottleIdHasVal = false;
		public int _StarWishBottleId = 0;
		private bool StarWishBottleRateHasVal = false;
		public int _StarWishBottleRate = 0;

		[ProtoMember(1, IsRequired = true)]
		public int StarWishBottleId
		{
			get
			{
				return this._StarWishBottleId;
			}
			set
			{
				// Assigning through the property is the only path that raises
				// StarWishBottleIdHasVal. Setting _StarWishBottleId directly changes the value but
				// not the flag.
				this._StarWishBottleId = value;
				this.StarWishBottleIdHasVal = true;
			}
		}

		public bool StarWishBottleIdSpecified
		{
			get
			{
				bool starWishBottleIdHasVal = this.StarWishBottleIdHasVal;
				bool result;
				if (starWishBottleIdHasVal)
				{
					int starWishBottleId = this.StarWishBottleId;
					result = true;
				}
				else
				{
					result = starWishBottleIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int StarWishBottleRate
		{
			get
			{
				return this._StarWishBottleRate;
			}
			set
			{
				this._StarWishBottleRate = value;
				this.StarWishBottleRateHasVal = true;
			}
		}

		public bool StarWishBottleRateSpecified
		{
			get
			{
				// Like every scalar Specified property in this file, the result is the flag's
				// value, regardless of what StarWishBottleRate holds.
				bool starWishBottleRateHasVal = this.StarWishBottleRateHasVal;
				bool result;
				if (starWishBottleRateHasVal)
				{
					int starWishBottleRate = this.StarWishBottleRate;
					result = true;
				}
				else
				{
					result = starWishBottleRateHasVal;
				}
				return result;
			}
		}
	}

	/// <summary>
	/// Four values with independent flags, so any subset can be sent. For example, setting only
	/// MonsterCount = 5 encodes just field 4 and leaves the other three Specified properties false.
	/// </summary>
	[Message(2069)]
	[ProtoContract]
	public class WELTATROExpGlobe
	{
		private bool MissionExpHasVal = false;
		/// <summary>
		/// 0L is also what a reader sees when field 1 is absent. Only MissionExpSpecified tells the
		/// two cases apart on an instance of this class.
		/// </summary>
		public long _MissionExp = 0L;
		private bool MissionCountHasVal = false;
		public int _MissionCount = 0;
		private bool MonsterExpHasVal = false;
		public long _MonsterExp = 0L;
		private bool MonsterCountHasVal = false;
		public int _MonsterCount = 0;

		[ProtoMember(1, IsRequired = false)]
		public long MissionExp
		{
			get
			{
				return this._MissionExp;
			}
			set
			{
				// Assigning MissionExp, even to 0L, raises the flag, so field 1 is then written on
				// every later serialization of this instance.
				this._MissionExp = value;
				this.MissionExpHasVal = true;
			}
		}

		public bool MissionExpSpecified
		{
			get
			{
				bool missionExpHasVal = this.MissionExpHasVal;
				bool result;
				if (missionExpHasVal)
				{
					long missionExp = this.MissionExp;
					result = true;
				}
				else
				{
					result = missionExpHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int MissionCount
		{
			get
			{
				return this._MissionCount;
			}
			set
			{
				this._MissionCount = value;
				this.MissionCountHasVal = true;
			}
		}

		public bool MissionCountSpecified
		{
			get
			{
				bool missionCountHasVal = this.MissionCountHasVal;
				bool result;
				if (missionCountHasVal)
				{
					int missionCount = this.MissionCount;
					result = true;
				}
				else
				{
					result = missionCountHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public long MonsterExp
		{
			get
			{
				return this._MonsterExp;
			}
			set
			{
				this._MonsterExp = value;
				this.MonsterExpHasVal = true;
			}
		}

		public bool MonsterExpSpecified
		{
			get
			{
				bool monsterExpHasVal = this.MonsterExpHasVal;
				bool result;
				if (monsterExpHasVal)
				{
					long monsterExp = this.MonsterExp;
					result = true;
				}
				else
				{
					result = monsterExpHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int MonsterCount
		{
			get
			{
				return this._MonsterCount;
			}
			set
			{
				this._MonsterCount = value;
				this.MonsterCountHasVal = true;
			}
		}

		public bool MonsterCountSpecified
		{
			get
			{
				bool monsterCountHasVal = this.MonsterCountHasVal;
				// On a freshly decoded instance this is true only if field 4 arrived, because
				// decoding field 4 calls the setter.
				bool result;
				if (monsterCountHasVal)
				{
					int monsterCount = this.MonsterCount;
					result = true;
				}
				else
				{
					result = monsterCountHasVal;
				}
				return result;
			}
		}
	}

	/// <summary>
	/// Both fields are marked IsRequired = true, the same as in WELTATROStarWishBottleData.
	/// </summary>
	[Message(2070)]
	[ProtoContract]
	public class WELTATROBossBanUser
	{
		/// <summary>
		/// CharguidHasVal is false until Charguid is assigned. The required marking on the contract
		/// does not raise it, so CharguidSpecified is false on a new instance.
		/// </summary>
		private bool CharguidHasVal = false;
		public long _Charguid = 0L;
		private bool BanTypeHasVal = false;
		public int _BanType = 0;

		[ProtoMember(1, IsRequired = true)]
		public long Charguid
		{
			get
			{
				return this._Charguid;
			}
			set
			{
				// Charguid is a long, and the setter treats every value alike; there is no range
				// check.
				this._Charguid = value;
				this.CharguidHasVal = true;
			}
		}

		public bool CharguidSpecified
		{
			get
			{
				bool charguidHasVal = this.CharguidHasVal;
				bool result;
				if (charguidHasVal)
				{
					long charguid = this.Charguid;
					result = true;
				}
				else
				{
					result = charguidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int BanType
		{
			get
			{
				return this._BanType;
			}
			set
			{
				this._BanType = value;
				this.BanTypeHasVal = true;
			}
		}

		public bool BanTypeSpecified
		{
			get
			{
				bool banTypeHasVal = this.BanTypeHasVal;
				bool result;
				if (banTypeHasVal)
				{
					int banType = this.BanType;
					result = true;
				}
				else
				{
					result = banTypeHasVal;
				}
				return result;
			}
		}
	}

	[Message(2071)]
	[ProtoContract]
	public class WELTATROShenWangZhanJingData
	{
		/// <summary>
		/// Lists have no Specified member. Each starts as an empty list rather than null, so an
		/// instance that never receives entries writes nothing for tags 1 and 2 and can still be
		/// enumerated.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROSeasonData> BagList = new List<WELTATROSeasonData>();
		[ProtoMember(2)]
		public List<WELTATROSeasonData> EquipedList = new List<WELTATROSeasonData>();
		/// <summary>
		/// Scalar members here use tags 3 to 7, after the two list tags, and the nested painting
		/// uses tag 8. The tag number, not the declaration order, fixes the encoding.
		/// </summary>
		private bool CurrGuidHasVal = false;
		public long _CurrGuid = 0L;
		private bool CurrIntegralHasVal = false;
		public long _CurrIntegral = 0L;
		private bool CurrSeasonIdHasVal = false;
		public int _CurrSeasonId = 0;
		private bool PracticeIntegralHasVal = false;
		public long _PracticeIntegral = 0L;
		/// <summary>
		/// A bool needs its own flag because an assigned false and the default false otherwise look
		/// the same.
		/// </summary>
		private bool IsMovHasVal = false;
		public bool _IsMov = default(bool);
		private bool ZhanJiaPaintingDataHasVal = false;
		/// <summary>
		/// Reference-typed member that starts null. Unlike the scalars, its Specified check also
		/// looks at the value itself.
		/// </summary>
		public WELTATROZhanJiaPainting _ZhanJiaPaintingData = null;
		[ProtoMember(3, IsRequired = false)]
		public long CurrGuid
		{
			get
			{
				return this._CurrGuid;
			}
			set
			{
				this._CurrGuid = value;
				this.CurrGuidHasVal = true;
			}
		}

		public bool CurrGuidSpecified
		{
			get
			{
				bool currGuidHasVal = this.CurrGuidHasVal;
				bool result;
				if (currGuidHasVal)
				{
					long currGuid = this.CurrGuid;
					result = true;
				}
				else
				{
					result = currGuidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public long CurrIntegral
		{
			get
			{
				return this._CurrIntegral;
			}
			set
			{
				this._CurrIntegral = value;
				this.CurrIntegralHasVal = true;
			}
		}

		public bool CurrIntegralSpecified
		{
			get
			{
				bool currIntegralHasVal = this.CurrIntegralHasVal;
				bool result;
				if (currIntegralHasVal)
				{
					long currIntegral = this.CurrIntegral;
					result = true;
				}
				else
				{
					result = currIntegralHasVal;
				}
				return result;
			}
		}

		[ProtoMember(5, IsRequired = false)]
		public int CurrSeasonId
		{
			get
			{
				return this._CurrSeasonId;
			}
			set
			{
				this._CurrSeasonId = value;
				this.CurrSeasonIdHasVal = true;
			}
		}

		public bool CurrSeasonIdSpecified
		{
			get
			{
				bool currSeasonIdHasVal = this.CurrSeasonIdHasVal;
				bool result;
				if (currSeasonIdHasVal)
				{
					int currSeasonId = this.CurrSeasonId;
					result = true;
				}
				else
				{
					result = currSeasonIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(6, IsRequired = false)]
		public long PracticeIntegral
		{
			get
			{
				return this._PracticeIntegral;
			}
			set
			{
				this._PracticeIntegral = value;
				this.PracticeIntegralHasVal = true;
			}
		}

		public bool PracticeIntegralSpecified
		{
			get
			{
				bool practiceIntegralHasVal = this.PracticeIntegralHasVal;
				bool result;
				if (practiceIntegralHasVal)
				{
					long practiceIntegral = this.PracticeIntegral;
					result = true;
				}
				else
				{
					result = practiceIntegralHasVal;
				}
				return result;
			}
		}

		[ProtoMember(7, IsRequired = false)]
		public bool IsMov
		{
			get
			{
				return this._IsMov;
			}
			set
			{
				// Assigning IsMov = false still raises IsMovHasVal, so field 7 is then written
				// with the value false.
				this._IsMov = value;
				this.IsMovHasVal = true;
			}
		}

		public bool IsMovSpecified
		{
			get
			{
				bool isMovHasVal = this.IsMovHasVal;
				bool result;
				if (isMovHasVal)
				{
					bool isMov = this.IsMov;
					result = true;
				}
				else
				{
					result = isMovHasVal;
				}
				return result;
			}
		}

		[ProtoMember(8, IsRequired = false)]
		public WELTATROZhanJiaPainting ZhanJiaPaintingData
		{
			get
			{
				return this._ZhanJiaPaintingData;
			}
			set
			{
				// The flag is raised even when the assigned value is null.
				// ZhanJiaPaintingDataSpecified handles that case by checking for null first.
				this._ZhanJiaPaintingData = value;
				this.ZhanJiaPaintingDataHasVal = true;
			}
		}

		public bool ZhanJiaPaintingDataSpecified
		{
			get
			{
				bool result;
				// Both conditions must hold: the property is non-null and the setter has run.
				// Assigning null raises the flag but still returns false, and assigning
				// _ZhanJiaPaintingData directly gives non-null with no flag, so field 8 is omitted
				// in both cases.
				if (this.ZhanJiaPaintingData != null)
				{
					bool zhanJiaPaintingDataHasVal = this.ZhanJiaPaintingDataHasVal;
					result = zhanJiaPaintingDataHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}
	}

	[Message(2072)]
	[ProtoContract]
	public class WELTATROZhanJiaPainting
	{
		/// <summary>
		/// Tags here are not in declaration order. The scalars use 1 to 3 and 7, and the three
		/// lists use 4 to 6.
		/// </summary>
		private bool PaintingExpHasVal = false;
		public int _PaintingExp = 0;
		private bool PaintingLevelHasVal = false;
		public int _PaintingLevel = 0;
		private bool PaintingPayIdHasVal = false;
		public int _PaintingPayId = 0;
		private bool WeeklyHasVal = false;
		public int _Weekly = 0;
		/// <summary>
		/// Lists carry no presence flag, so an empty PaintingRewDataList and an absent field 4
		/// encode the same way.
		/// </summary>
		[ProtoMember(4)]
		public List<WELTATROPaintingRewData> PaintingRewDataList = new List<WELTATROPaintingRewData>();
		/// <summary>
		/// RewardLevelList and PayRewardLevelList are plain int lists. A List keeps duplicates and
		/// the order in which entries were added.
		/// </summary>
		[ProtoMember(5)]
		public List<int> RewardLevelList = new List<int>();
		[ProtoMember(6)]
		public List<int> PayRewardLevelList = new List<int>();

		[ProtoMember(1, IsRequired = false)]
		public int PaintingExp
		{
			get
			{
				return this._PaintingExp;
			}
			set
			{
				this._PaintingExp = value;
				this.PaintingExpHasVal = true;
			}
		}

		public bool PaintingExpSpecified
		{
			get
			{
				bool paintingExpHasVal = this.PaintingExpHasVal;
				bool result;
				if (paintingExpHasVal)
				{
					int paintingExp = this.PaintingExp;
					result = true;
				}
				else
				{
					result = paintingExpHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int PaintingLevel
		{
			get
			{
				return this._PaintingLevel;
			}
			set
			{
				this._PaintingLevel = value;
				this.PaintingLevelHasVal = true;
			}
		}

		public bool PaintingLevelSpecified
		{
			get
			{
				bool paintingLevelHasVal = this.PaintingLevelHasVal;
				bool result;
				if (paintingLevelHasVal)
				{
					int paintingLevel = this.PaintingLevel;
					result = true;
				}
				else
				{
					result = paintingLevelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int PaintingPayId
		{
			get
			{
				return this._PaintingPayId;
			}
			set
			{
				this._PaintingPayId = value;
				this.PaintingPayIdHasVal = true;
			}
		}

		public bool PaintingPayIdSpecified
		{
			get
			{
				bool paintingPayIdHasVal = this.PaintingPayIdHasVal;
				bool result;
				if (paintingPayIdHasVal)
				{
					int paintingPayId = this.PaintingPayId;
					result = true;
				}
				else
				{
					result = paintingPayIdHasVal;
				}
				return result;
			}
		}

		/// <summary>
		/// Weekly takes tag 7, after the list tags, so tags 1 to 7 are all in use and a new member
		/// of this class needs a different number.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int Weekly
		{
			get
			{
				return this._Weekly;
			}
			set
			{
				this._Weekly = value;
				this.WeeklyHasVal = true;
			}
		}

		public bool WeeklySpecified
		{
			get
			{
				bool weeklyHasVal = this.WeeklyHasVal;
				bool result;
				if (weeklyHasVal)
				{
					// Like the other scalars, the result equals WeeklyHasVal, so an assigned
					// Weekly = 0 is still reported as present.
					int weekly = this.Weekly;
					result = true;
				}
				else
				{
					result = weeklyHasVal;
				}
				return result;
			}
		}
	}

	[Message(2073)]
	[ProtoContract]
	public class WELTATROPaintingRewData
	{
		/// <summary>
		/// Three optional ints, each with its own flag, so a record may carry any subset of tags 1
		/// to 3.
		/// </summary>
		private bool TabIdHasVal = false;
		public int _TabId = 0;
		/// <summary>
		/// The lower-case num keeps that spelling in its flag, backing field, property and
		/// numSpecified. Renaming one of them means renaming the others to match.
		/// </summary>
		private bool numHasVal = false;
		public int _num = 0;
		private bool RewStatusHasVal = false;
		public int _RewStatus = 0;

		[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get
			{
				return this._TabId;
			}
			set
			{
				this._TabId = value;
				this.TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				bool tabIdHasVal = this.TabIdHasVal;
				bool result;
				if (tabIdHasVal)
				{
					int tabId = this.TabId;
					result = true;
				}
				else
				{
					result = tabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
				this.numHasVal = true;
			}
		}

		public bool numSpecified
		{
			get
			{
				// The local variables here shadow the property name num. Only the flag copied
				// first decides the result.
				bool numHasVal = this.numHasVal;
				bool result;
				if (numHasVal)
				{
					int num = this.num;
					result = true;
				}
				else
				{
					result = numHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int RewStatus
		{
			get
			{
				return this._RewStatus;
			}
			set
			{
				// RewStatus is written only after this setter runs. A record whose status is never
				// assigned omits tag 3, and readers see 0.
				this._RewStatus = value;
				this.RewStatusHasVal = true;
			}
		}

		public bool RewStatusSpecified
		{
			get
			{
				bool rewStatusHasVal = this.RewStatusHasVal;
				bool result;
				if (rewStatusHasVal)
				{
					int rewStatus = this.RewStatus;
					result = true;
				}
				else
				{
					result = rewStatusHasVal;
				}
				return result;
			}
		}
	}

	[Message(2074)]
	[ProtoContract]
	public class WELTATROSeasonData
	{
		/// <summary>
		/// Scalars at tags 1 and 2 are followed by three lists at tags 3 to 5, two of which share
		/// the WELTATROLevelData type.
		/// </summary>
		private bool SeasonIdHasVal = false;
		public int _SeasonId = 0;
		private bool IsActivationHasVal = false;
		/// <summary>
		/// IsActivation defaults to false. Its flag lets an explicit false be sent, which a bare
		/// bool could not tell apart from the default.
		/// </summary>
		public bool _IsActivation = default(bool);
		[ProtoMember(3)]
		public List<WELTATROShenWangEquip> EquipList = new List<WELTATROShenWangEquip>();
		/// <summary>
		/// MakeLevelData and PracticeLevelData hold the same element type under tags 4 and 5, so an
		/// entry's meaning comes only from the list it sits in.
		/// </summary>
		[ProtoMember(4)]
		public List<WELTATROLevelData> MakeLevelData = new List<WELTATROLevelData>();
		[ProtoMember(5)]
		public List<WELTATROLevelData> PracticeLevelData = new List<WELTATROLevelData>();

		[ProtoMember(1, IsRequired = false)]
		public int SeasonId
		{
			get
			{
				return this._SeasonId;
			}
			set
			{
				this._SeasonId = value;
				this.SeasonIdHasVal = true;
			}
		}

		public bool SeasonIdSpecified
		{
			get
			{
				bool seasonIdHasVal = this.SeasonIdHasVal;
				bool result;
				if (seasonIdHasVal)
				{
					int seasonId = this.SeasonId;
					result = true;
				}
				else
				{
					result = seasonIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public bool IsActivation
		{
			get
			{
				return this._IsActivation;
			}
			set
			{
				this._IsActivation = value;
				this.IsActivationHasVal = true;
			}
		}

		public bool IsActivationSpecified
		{
			get
			{
				bool isActivationHasVal = this.IsActivationHasVal;
				bool result;
				if (isActivationHasVal)
				{
					bool isActivation = this.IsActivation;
					result = true;
				}
				else
				{
					result = isActivationHasVal;
				}
				return result;
			}
		}
	}

	[Message(2075)]
	[ProtoContract]
	public class WELTATROShenWangEquip
	{
		/// <summary>
		/// Four independent flags, so an entry may carry only some fields; for example, only Num at
		/// tag 4, with the other three Specified properties false.
		/// </summary>
		private bool TabIdHasVal = false;
		public int _TabId = 0;
		private bool GuidHasVal = false;
		/// <summary>
		/// Guid here is a long. Inside this class the member name Guid is found before the System
		/// type, so code here that needs System.Guid must qualify it.
		/// </summary>
		public long _Guid = 0L;
		private bool ComponentHasVal = false;
		public int _Component = 0;
		private bool NumHasVal = false;
		public int _Num = 0;

		[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get
			{
				return this._TabId;
			}
			set
			{
				this._TabId = value;
				this.TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				bool tabIdHasVal = this.TabIdHasVal;
				bool result;
				if (tabIdHasVal)
				{
					int tabId = this.TabId;
					result = true;
				}
				else
				{
					result = tabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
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
				bool guidHasVal = this.GuidHasVal;
				bool result;
				if (guidHasVal)
				{
					long guid = this.Guid;
					result = true;
				}
				else
				{
					result = guidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Component
		{
			get
			{
				return this._Component;
			}
			set
			{
				// Component is stored as a plain int with no validation; any value raises
				// ComponentHasVal.
				this._Component = value;
				this.ComponentHasVal = true;
			}
		}

		public bool ComponentSpecified
		{
			get
			{
				bool componentHasVal = this.ComponentHasVal;
				bool result;
				if (componentHasVal)
				{
					int component = this.Component;
					result = true;
				}
				else
				{
					result = componentHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				this._Num = value;
				this.NumHasVal = true;
			}
		}

		public bool NumSpecified
		{
			get
			{
				bool numHasVal = this.NumHasVal;
				bool result;
				if (numHasVal)
				{
					int num = this.Num;
					result = true;
				}
				else
				{
					result = numHasVal;
				}
				return result;
			}
		}
	}

	/// <summary>
	/// This type serves both MakeLevelData and PracticeLevelData in WELTATROSeasonData, with one entry
	/// per EquipPosition as it arrives from the server.
	/// </summary>
	[Message(2076)]
	[ProtoContract]
	public class WELTATROLevelData
	{
		/// <summary>
		/// EquipPosition, MakeLevel and MakeExp each default to 0. Readers see 0 both for an absent
		/// field and for an explicit 0 unless they check the matching Specified property.
		/// </summary>
		private bool EquipPositionHasVal = false;
		public int _EquipPosition = 0;
		private bool MakeLevelHasVal = false;
		public int _MakeLevel = 0;
		private bool MakeExpHasVal = false;
		public int _MakeExp = 0;

		[ProtoMember(1, IsRequired = false)]
		public int EquipPosition
		{
			get
			{
				return this._EquipPosition;
			}
			set
			{
				this._EquipPosition = value;
				this.EquipPositionHasVal = true;
			}
		}

		public bool EquipPositionSpecified
		{
			get
			{
				bool equipPositionHasVal = this.EquipPositionHasVal;
				bool result;
				if (equipPositionHasVal)
				{
					int equipPosition = this.EquipPosition;
					result = true;
				}
				else
				{
					result = equipPositionHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int MakeLevel
		{
			get
			{
				return this._MakeLevel;
			}
			set
			{
				// The setter raises MakeLevelHasVal on each call, so even resetting MakeLevel to 0
				// keeps tag 2 in the output.
				this._MakeLevel = value;
				this.MakeLevelHasVal = true;
			}
		}

		public bool MakeLevelSpecified
		{
			get
			{
				bool makeLevelHasVal = this.MakeLevelHasVal;
				bool result;
				if (makeLevelHasVal)
				{
					int makeLevel = this.MakeLevel;
					result = true;
				}
				else
				{
					result = makeLevelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int MakeExp
		{
			get
			{
				return this._MakeExp;
			}
			set
			{
				this._MakeExp = value;
				this.MakeExpHasVal = true;
			}
		}

		public bool MakeExpSpecified
		{
			get
			{
				bool makeExpHasVal = this.MakeExpHasVal;
				bool result;
				if (makeExpHasVal)
				{
					int makeExp = this.MakeExp;
					result = true;
				}
				else
				{
					result = makeExpHasVal;
				}
				return result;
			}
		}
	}

	[Message(2077)]
	[ProtoContract]
	public class WELTATROWarPetBaseData
	{
		/// <summary>
		/// The lists take tags 3 and 8, and the scalars use 1, 2, 4 to 7, 9 and 11. The nested
		/// WELTATROWarPetArrayData takes tag 10.
		/// </summary>
		[ProtoMember(3)]
		public List<WELTATROWarPetData> WarPetData = new List<WELTATROWarPetData>();
		[ProtoMember(8)]
		public List<WELTATROWarPetEquipData> BagList = new List<WELTATROWarPetEquipData>();
		private bool CurrIntegralHasVal = false;
		public long _CurrIntegral = 0L;
		private bool CurrGuidHasVal = false;
		public long _CurrGuid = 0L;
		private bool CurrGoToWarIdHasVal = false;
		public long _CurrGoToWarId = 0L;
		private bool WarPetTabIdHasVal = false;
		public int _WarPetTabId = 0;
		private bool SkillCdEndTimeHasVal = false;
		public long _SkillCdEndTime = 0L;
		private bool EquipGuidHasVal = false;
		public long _EquipGuid = 0L;
		/// <summary>
		/// warPetEquipExp keeps its lower-case name across the flag, field, property and Specified
		/// member, and those four must stay in step.
		/// </summary>
		private bool warPetEquipExpHasVal = false;
		public int _warPetEquipExp = 0;
		private bool WarPetArrayDataHasVal = false;
		/// <summary>
		/// Starts null. WarPetArrayDataSpecified requires both a non-null value and an earlier
		/// setter call.
		/// </summary>
		public WELTATROWarPetArrayData _WarPetArrayData = null;
		private bool MaxGuildHasVal = false;
		public int _MaxGuild = 0;

		[ProtoMember(1, IsRequired = false)]
		public long CurrIntegral
		{
			get
			{
				return this._CurrIntegral;
			}
			set
			{
				this._CurrIntegral = value;
				this.CurrIntegralHasVal = true;
			}
		}

		public bool CurrIntegralSpecified
		{
			get
			{
				bool currIntegralHasVal = this.CurrIntegralHasVal;
				bool result;
				if (currIntegralHasVal)
				{
					long currIntegral = this.CurrIntegral;
					result = true;
				}
				else
				{
					result = currIntegralHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public long CurrGuid
		{
			get
			{
				return this._CurrGuid;
			}
			set
			{
				this._CurrGuid = value;
				this.CurrGuidHasVal = true;
			}
		}

		public bool CurrGuidSpecified
		{
			get
			{
				bool currGuidHasVal = this.CurrGuidHasVal;
				bool result;
				if (currGuidHasVal)
				{
					long currGuid = this.CurrGuid;
					result = true;
				}
				else
				{
					result = currGuidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public long CurrGoToWarId
		{
			get
			{
				return this._CurrGoToWarId;
			}
			set
			{
				this._CurrGoToWarId = value;
				this.CurrGoToWarIdHasVal = true;
			}
		}

		public bool CurrGoToWarIdSpecified
		{
			get
			{
				bool currGoToWarIdHasVal = this.CurrGoToWarIdHasVal;
				bool result;
				if (currGoToWarIdHasVal)
				{
					long currGoToWarId = this.CurrGoToWarId;
					result = true;
				}
				else
				{
					result = currGoToWarIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(5, IsRequired = false)]
		public int WarPetTabId
		{
			get
			{
				return this._WarPetTabId;
			}
			set
			{
				this._WarPetTabId = value;
				this.WarPetTabIdHasVal = true;
			}
		}

		public bool WarPetTabIdSpecified
		{
			get
			{
				bool warPetTabIdHasVal = this.WarPetTabIdHasVal;
				bool result;
				if (warPetTabIdHasVal)
				{
					int warPetTabId = this.WarPetTabId;
					result = true;
				}
				else
				{
					result = warPetTabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(6, IsRequired = false)]
		public long SkillCdEndTime
		{
			get
			{
				return this._SkillCdEndTime;
			}
			set
			{
				// SkillCdEndTime is stored as given. This class does not interpret or compare the
				// value, and the flag is raised for any value, including 0.
				this._SkillCdEndTime = value;
				this.SkillCdEndTimeHasVal = true;
			}
		}

		public bool SkillCdEndTimeSpecified
		{
			get
			{
				bool skillCdEndTimeHasVal = this.SkillCdEndTimeHasVal;
				bool result;
				if (skillCdEndTimeHasVal)
				{
					long skillCdEndTime = this.SkillCdEndTime;
					result = true;
				}
				else
				{
					result = skillCdEndTimeHasVal;
				}
				return result;
			}
		}

		[ProtoMember(7, IsRequired = false)]
		public long EquipGuid
		{
			get
			{
				return this._EquipGuid;
			}
			set
			{
				this._EquipGuid = value;
				this.EquipGuidHasVal = true;
			}
		}

		public bool EquipGuidSpecified
		{
			get
			{
				bool equipGuidHasVal = this.EquipGuidHasVal;
				bool result;
				if (equipGuidHasVal)
				{
					long equipGuid = this.EquipGuid;
					result = true;
				}
				else
				{
					result = equipGuidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(9, IsRequired = false)]
		public int warPetEquipExp
		{
			get
			{
				return this._warPetEquipExp;
			}
			set
			{
				this._warPetEquipExp = value;
				this.warPetEquipExpHasVal = true;
			}
		}

		public bool warPetEquipExpSpecified
		{
			get
			{
				bool warPetEquipExpHasVal = this.warPetEquipExpHasVal;
				bool result;
				if (warPetEquipExpHasVal)
				{
					int warPetEquipExp = this.warPetEquipExp;
					result = true;
				}
				else
				{
					result = warPetEquipExpHasVal;
				}
				return result;
			}
		}

		[ProtoMember(10, IsRequired = false)]
		public WELTATROWarPetArrayData WarPetArrayData
		{
			get
			{
				return this._WarPetArrayData;
			}
			set
			{
				this._WarPetArrayData = value;
				this.WarPetArrayDataHasVal = true;
			}
		}

		public bool WarPetArrayDataSpecified
		{
			get
			{
				bool result;
				// For example, after WarPetArrayData = null the flag is true but this returns
				// false, so tag 10 is omitted. Once a non-null object is assigned it returns true.
				if (this.WarPetArrayData != null)
				{
					bool warPetArrayDataHasVal = this.WarPetArrayDataHasVal;
					result = warPetArrayDataHasVal;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		[ProtoMember(11, IsRequired = false)]
		public int MaxGuild
		{
			get
			{
				return this._MaxGuild;
			}
			set
			{
				// MaxGuild at tag 11 is the highest tag in this contract. A new member needs a
				// number the peer does not already use.
				this._MaxGuild = value;
				this.MaxGuildHasVal = true;
			}
		}

		public bool MaxGuildSpecified
		{
			get
			{
				bool maxGuildHasVal = this.MaxGuildHasVal;
				bool result;
				if (maxGuildHasVal)
				{
					int maxGuild = this.MaxGuild;
					result = true;
				}
				else
				{
					result = maxGuildHasVal;
				}
				return result;
			}
		}
	}

	[Message(2078)]
	[ProtoContract]
	public class WELTATROWarPetData
	{
		/// <summary>
		/// Scalar tags are 1 to 3, 7 and 8, and the lists below take 4 to 6.
		/// </summary>
		private bool GuidHasVal = false;
		public long _Guid = 0L;
		private bool TabIdHasVal = false;
		public int _TabId = 0;
		private bool LevelHasVal = false;
		public int _Level = 0;
		private bool warPetStarExpHasVal = false;
		public int _warPetStarExp = 0;
		private bool warPetStarLevelHasVal = false;
		public int _warPetStarLevel = 0;
		/// <summary>
		/// The three lists start empty and have no flags. Entries count as present simply by being
		/// in the list.
		/// </summary>
		[ProtoMember(4)]
		public List<WELTATROWarPetSkillData> WarPetSkillData = new List<WELTATROWarPetSkillData>();
		[ProtoMember(5)]
		public List<WELTATROWarPetTalentData> WarPetTalentData = new List<WELTATROWarPetTalentData>();
		[ProtoMember(6)]
		public List<WELTATROWarPetEquipData> EquipedList = new List<WELTATROWarPetEquipData>();

		[ProtoMember(1, IsRequired = false)]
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
				bool guidHasVal = this.GuidHasVal;
				bool result;
				if (guidHasVal)
				{
					long guid = this.Guid;
					result = true;
				}
				else
				{
					result = guidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int TabId
		{
			get
			{
				return this._TabId;
			}
			set
			{
				this._TabId = value;
				this.TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				bool tabIdHasVal = this.TabIdHasVal;
				bool result;
				if (tabIdHasVal)
				{
					int tabId = this.TabId;
					result = true;
				}
				else
				{
					result = tabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				bool levelHasVal = this.LevelHasVal;
				bool result;
				if (levelHasVal)
				{
					int level = this.Level;
					result = true;
				}
				else
				{
					result = levelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(7, IsRequired = false)]
		public int warPetStarExp
		{
			get
			{
				return this._warPetStarExp;
			}
			set
			{
				// warPetStarExp and warPetStarLevel are flagged separately, so one can be sent
				// without the other.
				this._warPetStarExp = value;
				this.warPetStarExpHasVal = true;
			}
		}

		public bool warPetStarExpSpecified
		{
			get
			{
				bool warPetStarExpHasVal = this.warPetStarExpHasVal;
				bool result;
				if (warPetStarExpHasVal)
				{
					int warPetStarExp = this.warPetStarExp;
					result = true;
				}
				else
				{
					result = warPetStarExpHasVal;
				}
				return result;
			}
		}

		[ProtoMember(8, IsRequired = false)]
		public int warPetStarLevel
		{
			get
			{
				return this._warPetStarLevel;
			}
			set
			{
				this._warPetStarLevel = value;
				this.warPetStarLevelHasVal = true;
			}
		}

		public bool warPetStarLevelSpecified
		{
			get
			{
				bool warPetStarLevelHasVal = this.warPetStarLevelHasVal;
				bool result;
				if (warPetStarLevelHasVal)
				{
					int warPetStarLevel = this.warPetStarLevel;
					result = true;
				}
				else
				{
					result = warPetStarLevelHasVal;
				}
				return result;
			}
		}
	}

	/// <summary>
	/// This type is shared by WELTATROWarPetBaseData.BagList and WELTATROWarPetData.EquipedList, so any
	/// change to its fields affects both.
	/// </summary>
	[Message(2079)]
	[ProtoContract]
	public class WELTATROWarPetEquipData
	{
		/// <summary>
		/// One flag per scalar, six in all, so each entry can carry any subset of tags 1 to 6.
		/// </summary>
		private bool TabIdHasVal = false;
		public int _TabId = 0;
		private bool GuidHasVal = false;
		public long _Guid = 0L;
		private bool ComponentHasVal = false;
		public int _Component = 0;
		private bool StarLevelHasVal = false;
		public int _StarLevel = 0;
		private bool StrengthenLevelHasVal = false;
		public int _StrengthenLevel = 0;
		private bool SkilledExpHasVal = false;
		public int _SkilledExp = 0;

		[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get
			{
				return this._TabId;
			}
			set
			{
				this._TabId = value;
				this.TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				bool tabIdHasVal = this.TabIdHasVal;
				bool result;
				if (tabIdHasVal)
				{
					int tabId = this.TabId;
					result = true;
				}
				else
				{
					result = tabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				// Guid is a long here as in the other contracts. Assigning it raises GuidHasVal
				// even for 0L.
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				bool guidHasVal = this.GuidHasVal;
				bool result;
				if (guidHasVal)
				{
					long guid = this.Guid;
					result = true;
				}
				else
				{
					result = guidHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Component
		{
			get
			{
				return this._Component;
			}
			set
			{
				this._Component = value;
				this.ComponentHasVal = true;
			}
		}

		public bool ComponentSpecified
		{
			get
			{
				bool componentHasVal = this.ComponentHasVal;
				bool result;
				if (componentHasVal)
				{
					int component = this.Component;
					result = true;
				}
				else
				{
					result = componentHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int StarLevel
		{
			get
			{
				return this._StarLevel;
			}
			set
			{
				this._StarLevel = value;
				this.StarLevelHasVal = true;
			}
		}

		public bool StarLevelSpecified
		{
			get
			{
				bool starLevelHasVal = this.StarLevelHasVal;
				bool result;
				if (starLevelHasVal)
				{
					int starLevel = this.StarLevel;
					result = true;
				}
				else
				{
					result = starLevelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(5, IsRequired = false)]
		public int StrengthenLevel
		{
			get
			{
				return this._StrengthenLevel;
			}
			set
			{
				// StrengthenLevel and StarLevel are separate tags 5 and 4 with separate flags;
				// setting one leaves the other's Specified unchanged.
				this._StrengthenLevel = value;
				this.StrengthenLevelHasVal = true;
			}
		}

		public bool StrengthenLevelSpecified
		{
			get
			{
				bool strengthenLevelHasVal = this.StrengthenLevelHasVal;
				bool result;
				if (strengthenLevelHasVal)
				{
					int strengthenLevel = this.StrengthenLevel;
					result = true;
				}
				else
				{
					result = strengthenLevelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(6, IsRequired = false)]
		public int SkilledExp
		{
			get
			{
				return this._SkilledExp;
			}
			set
			{
				this._SkilledExp = value;
				this.SkilledExpHasVal = true;
			}
		}

		public bool SkilledExpSpecified
		{
			get
			{
				bool skilledExpHasVal = this.SkilledExpHasVal;
				bool result;
				if (skilledExpHasVal)
				{
					int skilledExp = this.SkilledExp;
					result = true;
				}
				else
				{
					result = skilledExpHasVal;
				}
				return result;
			}
		}
	}

	[Message(2080)]
	[ProtoContract]
	public class WELTATROWarPetSkillData
	{
		/// <summary>
		/// A skill entry with four optional ints at tags 1 to 4. TalentAddLevel is stored apart
		/// from Level, and this class does not combine them.
		/// </summary>
		private bool SkillTabIdHasVal = false;
		public int _SkillTabId = 0;
		private bool ComponentHasVal = false;
		public int _Component = 0;
		private bool LevelHasVal = false;
		public int _Level = 0;
		private bool TalentAddLevelHasVal = false;
		public int _TalentAddLevel = 0;

		[ProtoMember(1, IsRequired = false)]
		public int SkillTabId
		{
			get
			{
				return this._SkillTabId;
			}
			set
			{
				this._SkillTabId = value;
				this.SkillTabIdHasVal = true;
			}
		}

		public bool SkillTabIdSpecified
		{
			get
			{
				bool skillTabIdHasVal = this.SkillTabIdHasVal;
				bool result;
				if (skillTabIdHasVal)
				{
					int skillTabId = this.SkillTabId;
					result = true;
				}
				else
				{
					result = skillTabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public int Component
		{
			get
			{
				return this._Component;
			}
			set
			{
				this._Component = value;
				this.ComponentHasVal = true;
			}
		}

		public bool ComponentSpecified
		{
			get
			{
				bool componentHasVal = this.ComponentHasVal;
				bool result;
				if (componentHasVal)
				{
					int component = this.Component;
					result = true;
				}
				else
				{
					result = componentHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				bool levelHasVal = this.LevelHasVal;
				bool result;
				if (levelHasVal)
				{
					int level = this.Level;
					result = true;
				}
				else
				{
					result = levelHasVal;
				}
				return result;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int TalentAddLevel
		{
			get
			{
				return this._TalentAddLevel;
			}
			set
			{
				// As with every scalar here, assignment raises the flag, so TalentAddLevel = 0 is
				// written rather than dropped.
				this._TalentAddLevel = value;
				this.TalentAddLevelHasVal = true;
			}
		}

		public bool TalentAddLevelSpecified
		{
			get
			{
				bool talentAddLevelHasVal = this.TalentAddLevelHasVal;
				bool result;
				if (talentAddLevelHasVal)
				{
					int talentAddLevel = this.TalentAddLevel;
					result = true;
				}
				else
				{
					result = talentAddLevelHasVal;
				}
				return result;
			}
		}
	}

	[Message(2081)]
	[ProtoContract]
	public class WELTATROWarPetTalentData
	{
		/// <summary>
		/// Tags 1 and 3 are used and 2 is not. A reader with this contract skips an incoming tag 2,
		/// and a new member must not take a number the peer uses for something else.
		/// </summary>
		private bool TalentTabIdHasVal = false;
		public int _TalentTabId = 0;
		private bool IsFixedHasVal = false;
		public bool _IsFixed = default(bool);

		[ProtoMember(1, IsRequired = false)]
		public int TalentTabId
		{
			get
			{
				return this._TalentTabId;
			}
			set
			{
				this._TalentTabId = value;
				this.TalentTabIdHasVal = true;
			}
		}

		public bool TalentTabIdSpecified
		{
			get
			{
				bool talentTabIdHasVal = this.TalentTabIdHasVal;
				bool result;
				if (talentTabIdHasVal)
				{
					int talentTabId = this.TalentTabId;
					result = true;
				}
				else
				{
					result = talentTabIdHasVal;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public bool IsFixed
		{
			get
			{
				return this._IsFixed;
			}
			set
			{
				// IsFixed = false still marks the field present, so tag 3 is written with the
				// value false.
				this._IsFixed = value;
				this.IsFixedHasVal = true;
			}
		}

		public bool IsFixedSpecified
		{
			get
			{
				bool isFixedHasVal = this.IsFixedHasVal;
				bool result;
				if (isFixedHasVal)
				{
					// The discarded read leaves the result equal to IsFixedHasVal, so the true
					// branch and the else branch both return the flag's value.
					bool isFixed = this.IsFixed;
					result = true;
				}
				else
				{
					result = isFixedHasVal;
				}
				return result;
			}
		}
	}
}
