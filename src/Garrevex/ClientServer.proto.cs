/*
 * Defines protobuf-net message contracts that only carry data. Each class is tied by
 * MessageAttribute to a numeric id. Every scalar or object member uses the same pattern: a private
 * presence flag, a public backing field, a tagged property whose setter stores the value and
 * raises the flag, and a read-only Specified property that reports the flag. protobuf-net consults
 * a public XSpecified property when deciding whether to write member X, so presence is tracked
 * apart from the value itself. Repeated members are plain lists with no flag, and several classes
 * declare no members, so their id is all they carry.
 */
namespace Garrevex
{
	//包名:1474  是否能重新相应
	[global::MessageAttribute(1474)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpdateWanGuPropExp
	{
		
		/// <summary>
		/// Presence flag for IsQuick. It starts false and only the IsQuick setter sets it. Nothing
		/// clears it, so once an instance has been given a value it stays specified for the life of
		/// that instance.
		/// </summary>
		private bool IsQuickHasVal;
		/// <summary>
		/// Assigning this public field directly stores the value without touching IsQuickHasVal.
		/// IsQuickSpecified then stays false and protobuf-net treats the member as absent, so
		/// callers must go through the IsQuick property.
		/// </summary>
		public bool _IsQuick;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public bool IsQuick
		{
		    get{ return _IsQuick; }
		    // The flag is raised even for the default value. Setting IsQuick = false makes
		    // IsQuickSpecified true, which is how an explicit false is told apart from a member
		    // never set.
		    set{ _IsQuick = value; IsQuickHasVal = true; }
		}
		/// <summary>
		/// Value-type members report the flag alone, so a set zero or false counts as present.
		/// </summary>
		public bool IsQuickSpecified { get { var v = IsQuick; return IsQuickHasVal; } }
		
		private bool UseMoneyTypeHasVal;
		/// <summary>
		/// Same rule as _IsQuick: a direct write here leaves UseMoneyTypeHasVal false.
		/// </summary>
		public int _UseMoneyType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int UseMoneyType
		{
		    get{ return _UseMoneyType; }
		    // Example: a fresh instance has UseMoneyType 0 and UseMoneyTypeSpecified false. After
		    // UseMoneyType = 0 the value is still 0, but UseMoneyTypeSpecified becomes true.
		    set{ _UseMoneyType = value; UseMoneyTypeHasVal = true; }
		}
		public bool UseMoneyTypeSpecified { get { var v = UseMoneyType; return UseMoneyTypeHasVal; } }
		
		
	}
	//包名:1475  是否能重新相应
	[global::MessageAttribute(1475)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpdateWanGuPropReward
	{
		
		/// <summary>
		/// This class has the same members and tags as GC_UpdateWanGuPropReward below. Only the
		/// MessageAttribute id tells the two apart, so a change to one layout is not carried over
		/// to the other.
		/// </summary>
		private bool nTypeHasVal;
		public int _nType;
		/// <summary>
		/// nType is marked required in the contract while nLevelRewardId is optional. The HasVal
		/// and Specified pair behaves the same for both.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int nType
		{
		    get{ return _nType; }
		    set{ _nType = value; nTypeHasVal = true; }
		}
		public bool nTypeSpecified { get { var v = nType; return nTypeHasVal; } }
		
		private bool nLevelRewardIdHasVal;
		public int _nLevelRewardId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int nLevelRewardId
		{
		    get{ return _nLevelRewardId; }
		    set{ _nLevelRewardId = value; nLevelRewardIdHasVal = true; }
		}
		public bool nLevelRewardIdSpecified { get { var v = nLevelRewardId; return nLevelRewardIdHasVal; } }
		
		
	}
	//包名:1476  是否能重新相应
	[global::MessageAttribute(1476)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpdateWanGuPropReward
	{
		
		/// <summary>
		/// Mirrors CG_UpdateWanGuPropReward field for field: nType at tag 1, required;
		/// nLevelRewardId at tag 2, optional.
		/// </summary>
		private bool nTypeHasVal;
		public int _nType;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int nType
		{
		    get{ return _nType; }
		    set{ _nType = value; nTypeHasVal = true; }
		}
		public bool nTypeSpecified { get { var v = nType; return nTypeHasVal; } }
		
		private bool nLevelRewardIdHasVal;
		public int _nLevelRewardId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int nLevelRewardId
		{
		    get{ return _nLevelRewardId; }
		    set{ _nLevelRewardId = value; nLevelRewardIdHasVal = true; }
		}
		public bool nLevelRewardIdSpecified { get { var v = nLevelRewardId; return nLevelRewardIdHasVal; } }
		
		
	}
	//包名:1477  是否能重新相应
	[global::MessageAttribute(1477)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UpdateWanGuData
	{
		
	}
	//包名:1478  是否能重新相应
	[global::MessageAttribute(1478)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UpdateWanGuData
	{
		
		/// <summary>
		/// Object-valued members use the same flag, but their Specified property also demands a
		/// non-null reference.
		/// </summary>
		private bool vMissionDataHasVal;
		public WELTATROWanGuQiBaoMissionData _vMissionData;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROWanGuQiBaoMissionData vMissionData
		{
		    get{ return _vMissionData; }
		    set{ _vMissionData = value; vMissionDataHasVal = true; }
		}
		/// <summary>
		/// Setting vMissionData = null still raises vMissionDataHasVal, yet the null check keeps
		/// vMissionDataSpecified false, so a null reference is never reported as present.
		/// </summary>
		public bool vMissionDataSpecified { get { var v = vMissionData; return v != null && vMissionDataHasVal; } }
		
		private bool vPropDataHasVal;
		public WELTATROWanGuQiBaoPropData _vPropData;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public WELTATROWanGuQiBaoPropData vPropData
		{
		    get{ return _vPropData; }
		    set{ _vPropData = value; vPropDataHasVal = true; }
		}
		/// <summary>
		/// vPropData is checked independently of vMissionData, so either, both or neither nested
		/// payload may be specified in one message.
		/// </summary>
		public bool vPropDataSpecified { get { var v = vPropData; return v != null && vPropDataHasVal; } }
		
		
	}
	//包名:1479  是否能重新相应
	[global::MessageAttribute(1479)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_RequestZhanJiaChallenge
	{
		
		/// <summary>
		/// Both members of this class are marked required.
		/// </summary>
		private bool IsFreeChallengeHasVal;
		public bool _IsFreeChallenge;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool IsFreeChallenge
		{
		    get{ return _IsFreeChallenge; }
		    set{ _IsFreeChallenge = value; IsFreeChallengeHasVal = true; }
		}
		/// <summary>
		/// IsFreeChallenge = false still counts as specified once assigned through the property.
		/// </summary>
		public bool IsFreeChallengeSpecified { get { var v = IsFreeChallenge; return IsFreeChallengeHasVal; } }
		
		private bool ChallengeIdHasVal;
		public int _ChallengeId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ChallengeId
		{
		    get{ return _ChallengeId; }
		    set{ _ChallengeId = value; ChallengeIdHasVal = true; }
		}
		/// <summary>
		/// If ChallengeId is never set, the instance holds 0 and ChallengeIdSpecified reports
		/// false.
		/// </summary>
		public bool ChallengeIdSpecified { get { var v = ChallengeId; return ChallengeIdHasVal; } }
		
		
		
	}
	//包名:1480  是否能重新相应
	[global::MessageAttribute(1480)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyZhanJiaShop
	{
		
		/// <summary>
		/// ItemId is the only member of this class, tag 1, marked required.
		/// </summary>
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ItemId
		{
		    get{ return _ItemId; }
		    set{ _ItemId = value; ItemIdHasVal = true; }
		}
		/// <summary>
		/// Presence comes only from the setter. Writing _ItemId directly leaves this false even
		/// when the field holds a non-zero id.
		/// </summary>
		public bool ItemIdSpecified { get { var v = ItemId; return ItemIdHasVal; } }
		
		
		
	}
	//包名:1481  是否能重新相应
	[global::MessageAttribute(1481)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ZhanJiaShopPush
	{
		
		/// <summary>
		/// ShopId, tag 1, is the single required member of this class.
		/// </summary>
		private bool ShopIdHasVal;
		public int _ShopId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ShopId
		{
		    get{ return _ShopId; }
		    set{ _ShopId = value; ShopIdHasVal = true; }
		}
		public bool ShopIdSpecified { get { var v = ShopId; return ShopIdHasVal; } }
		
		
		
	}
	//包名:1482  是否能重新相应
	[global::MessageAttribute(1482)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_LookZhanJiaRankAsk
	{
		
	}
	//包名:1483  是否能重新相应
	[global::MessageAttribute(1483)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class LGC_LookZhanJiaRank_Ret
	{
		
		
		/// <summary>
		/// List members have no presence flag. The list is created with each instance, so it is
		/// never null on a new object, and an empty list adds no entries. When protobuf-net reads
		/// into an existing instance it appends to the list instead of replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public System.Collections.Generic.List<WELTATROZhanJiaPlayerData> PlayerList = new System.Collections.Generic.List<WELTATROZhanJiaPlayerData>();
		/// <summary>
		/// PlayerGuid, PlayerRankId and World are all marked required alongside the list.
		/// </summary>
		private bool PlayerGuidHasVal;
		public long _PlayerGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long PlayerGuid
		{
		    get{ return _PlayerGuid; }
		    set{ _PlayerGuid = value; PlayerGuidHasVal = true; }
		}
		public bool PlayerGuidSpecified { get { var v = PlayerGuid; return PlayerGuidHasVal; } }
		
		private bool PlayerRankIdHasVal;
		public int _PlayerRankId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int PlayerRankId
		{
		    get{ return _PlayerRankId; }
		    set{ _PlayerRankId = value; PlayerRankIdHasVal = true; }
		}
		public bool PlayerRankIdSpecified { get { var v = PlayerRankId; return PlayerRankIdHasVal; } }
		
		/// <summary>
		/// World is a reference type, so WorldSpecified needs both a non-null string and the raised
		/// flag.
		/// </summary>
		private bool WorldHasVal;
		public string _World;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string World
		{
		    get{ return _World; }
		    set{ _World = value; WorldHasVal = true; }
		}
		/// <summary>
		/// Example: World = null leaves WorldHasVal true but WorldSpecified false.
		/// </summary>
		public bool WorldSpecified { get { var v = World; return v != null && WorldHasVal; } }
		
		
		
	}
	//包名:1484  是否能重新相应
	[global::MessageAttribute(1484)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GL_UpdateZhanJiaRank
	{
		
		/// <summary>
		/// All eleven members of this class, tags 1 through 11, are marked required.
		/// </summary>
		private bool charguidHasVal;
		public long _charguid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long charguid
		{
		    get{ return _charguid; }
		    set{ _charguid = value; charguidHasVal = true; }
		}
		public bool charguidSpecified { get { var v = charguid; return charguidHasVal; } }
		
		private bool char_nameHasVal;
		public string _char_name;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string char_name
		{
		    get{ return _char_name; }
		    set{ _char_name = value; char_nameHasVal = true; }
		}
		/// <summary>
		/// char_name follows the string rule: assigning null raises the flag but keeps
		/// char_nameSpecified false.
		/// </summary>
		public bool char_nameSpecified { get { var v = char_name; return v != null && char_nameHasVal; } }
		
		private bool ChangeJobIdHasVal;
		public int _ChangeJobId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int ChangeJobId
		{
		    get{ return _ChangeJobId; }
		    set{ _ChangeJobId = value; ChangeJobIdHasVal = true; }
		}
		public bool ChangeJobIdSpecified { get { var v = ChangeJobId; return ChangeJobIdHasVal; } }
		
		private bool MenPaiHasVal;
		public int _MenPai;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int MenPai
		{
		    get{ return _MenPai; }
		    set{ _MenPai = value; MenPaiHasVal = true; }
		}
		/// <summary>
		/// MenPai and the other int members report presence from the flag alone, so 0 set through
		/// the property counts as present.
		/// </summary>
		public bool MenPaiSpecified { get { var v = MenPai; return MenPaiHasVal; } }
		
		private bool VipLvlHasVal;
		public int _VipLvl;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int VipLvl
		{
		    get{ return _VipLvl; }
		    set{ _VipLvl = value; VipLvlHasVal = true; }
		}
		public bool VipLvlSpecified { get { var v = VipLvl; return VipLvlHasVal; } }
		
		private bool WorldHasVal;
		public string _World;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public string World
		{
		    get{ return _World; }
		    set{ _World = value; WorldHasVal = true; }
		}
		public bool WorldSpecified { get { var v = World; return v != null && WorldHasVal; } }
		
		/// <summary>
		/// PassTime is carried as a long.
		/// </summary>
		private bool PassTimeHasVal;
		public long _PassTime;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public long PassTime
		{
		    get{ return _PassTime; }
		    set{ _PassTime = value; PassTimeHasVal = true; }
		}
		/// <summary>
		/// Unset, PassTime reads 0 with PassTimeSpecified false.
		/// </summary>
		public bool PassTimeSpecified { get { var v = PassTime; return PassTimeHasVal; } }
		
		private bool FightPowerHasVal;
		public long _FightPower;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
		public long FightPower
		{
		    get{ return _FightPower; }
		    set{ _FightPower = value; FightPowerHasVal = true; }
		}
		/// <summary>
		/// FightPower is also a long. Only a setter call marks it present.
		/// </summary>
		public bool FightPowerSpecified { get { var v = FightPower; return FightPowerHasVal; } }
		
		private bool TowerLevelHasVal;
		public int _TowerLevel;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public int TowerLevel
		{
		    get{ return _TowerLevel; }
		    set{ _TowerLevel = value; TowerLevelHasVal = true; }
		}
		public bool TowerLevelSpecified { get { var v = TowerLevel; return TowerLevelHasVal; } }
		
		private bool UserDataHasVal;
		/// <summary>
		/// UserData nests a WELTATROFullUserData object, which is written with its own contract.
		/// </summary>
		public WELTATROFullUserData _UserData;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
		public WELTATROFullUserData UserData
		{
		    get{ return _UserData; }
		    set{ _UserData = value; UserDataHasVal = true; }
		}
		/// <summary>
		/// A null UserData is never reported as specified, whatever the flag says.
		/// </summary>
		public bool UserDataSpecified { get { var v = UserData; return v != null && UserDataHasVal; } }
		
		private bool JingjieHasVal;
		public int _Jingjie;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
		public int Jingjie
		{
		    get{ return _Jingjie; }
		    set{ _Jingjie = value; JingjieHasVal = true; }
		}
		/// <summary>
		/// Jingjie is the last member, tag 11.
		/// </summary>
		public bool JingjieSpecified { get { var v = Jingjie; return JingjieHasVal; } }
		
		
	}
	//包名:1485  是否能重新相应
	[global::MessageAttribute(1485)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CGL_LookZhanJiaRank_Ask
	{
		
		/// <summary>
		/// Of this class's four members, only TimeTick is optional. The others are marked required.
		/// </summary>
		private bool MyPlayerGuidHasVal;
		public long _MyPlayerGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long MyPlayerGuid
		{
		    get{ return _MyPlayerGuid; }
		    set{ _MyPlayerGuid = value; MyPlayerGuidHasVal = true; }
		}
		public bool MyPlayerGuidSpecified { get { var v = MyPlayerGuid; return MyPlayerGuidHasVal; } }
		
		private bool ServerIpHasVal;
		public string _ServerIp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string ServerIp
		{
		    get{ return _ServerIp; }
		    set{ _ServerIp = value; ServerIpHasVal = true; }
		}
		/// <summary>
		/// ServerIp needs a non-null string to count as specified.
		/// </summary>
		public bool ServerIpSpecified { get { var v = ServerIp; return v != null && ServerIpHasVal; } }
		
		private bool TimeTickHasVal;
		public long _TimeTick;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long TimeTick
		{
		    get{ return _TimeTick; }
		    set{ _TimeTick = value; TimeTickHasVal = true; }
		}
		/// <summary>
		/// Left unset, TimeTick stays 0 with TimeTickSpecified false. Readers can use the flag to
		/// tell that apart from an explicit 0.
		/// </summary>
		public bool TimeTickSpecified { get { var v = TimeTick; return TimeTickHasVal; } }
		
		private bool WorldHasVal;
		public string _World;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string World
		{
		    get{ return _World; }
		    set{ _World = value; WorldHasVal = true; }
		}
		/// <summary>
		/// Same World rule as the other rank messages: null is never reported as present.
		/// </summary>
		public bool WorldSpecified { get { var v = World; return v != null && WorldHasVal; } }
		
		
	}
	//包名:1486  是否能重新相应
	[global::MessageAttribute(1486)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_LookZhanJiaRank_Ret
	{
		
		
		/// <summary>
		/// Same members and tags as LGC_LookZhanJiaRank_Ret. The list starts empty and is appended
		/// to on read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public System.Collections.Generic.List<WELTATROZhanJiaPlayerData> PlayerList = new System.Collections.Generic.List<WELTATROZhanJiaPlayerData>();
		private bool PlayerGuidHasVal;
		public long _PlayerGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long PlayerGuid
		{
		    get{ return _PlayerGuid; }
		    set{ _PlayerGuid = value; PlayerGuidHasVal = true; }
		}
		/// <summary>
		/// PlayerGuid is required, tag 2.
		/// </summary>
		public bool PlayerGuidSpecified { get { var v = PlayerGuid; return PlayerGuidHasVal; } }
		
		private bool PlayerRankIdHasVal;
		public int _PlayerRankId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int PlayerRankId
		{
		    get{ return _PlayerRankId; }
		    set{ _PlayerRankId = value; PlayerRankIdHasVal = true; }
		}
		/// <summary>
		/// PlayerRankId follows the int rule: presence comes from the flag alone.
		/// </summary>
		public bool PlayerRankIdSpecified { get { var v = PlayerRankId; return PlayerRankIdHasVal; } }
		
		private bool WorldHasVal;
		public string _World;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string World
		{
		    get{ return _World; }
		    set{ _World = value; WorldHasVal = true; }
		}
		/// <summary>
		/// World must be non-null to be reported.
		/// </summary>
		public bool WorldSpecified { get { var v = World; return v != null && WorldHasVal; } }
		
		
	}
	//包名:1487  是否能重新相应
	[global::MessageAttribute(1487)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyZhanJiaShopSpecial
	{
		
	}
	//包名:1488  是否能重新相应
	[global::MessageAttribute(1488)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BuyZhanJiaShopSpecial
	{
		
		/// <summary>
		/// This class has the same members and tags as GC_BuyZhanJiaJingXiShop below. Only the
		/// message id separates them.
		/// </summary>
		private bool IssuccessHasVal;
		public bool _Issuccess;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool Issuccess
		{
		    get{ return _Issuccess; }
		    set{ _Issuccess = value; IssuccessHasVal = true; }
		}
		/// <summary>
		/// Issuccess = false set through the property is still reported as specified.
		/// </summary>
		public bool IssuccessSpecified { get { var v = Issuccess; return IssuccessHasVal; } }
		
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ItemId
		{
		    get{ return _ItemId; }
		    set{ _ItemId = value; ItemIdHasVal = true; }
		}
		/// <summary>
		/// ItemId, tag 2, is marked required.
		/// </summary>
		public bool ItemIdSpecified { get { var v = ItemId; return ItemIdHasVal; } }
		
		
		
	}
	//包名:1489  是否能重新相应
	[global::MessageAttribute(1489)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BuyZhanJiaJingXiShop
	{
		
		/// <summary>
		/// Mirrors GC_BuyZhanJiaShopSpecial: Issuccess at tag 1 and ItemId at tag 2, both required.
		/// </summary>
		private bool IssuccessHasVal;
		public bool _Issuccess;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool Issuccess
		{
		    get{ return _Issuccess; }
		    set{ _Issuccess = value; IssuccessHasVal = true; }
		}
		/// <summary>
		/// Presence is tracked by the flag, not by whether Issuccess is true.
		/// </summary>
		public bool IssuccessSpecified { get { var v = Issuccess; return IssuccessHasVal; } }
		
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ItemId
		{
		    get{ return _ItemId; }
		    set{ _ItemId = value; ItemIdHasVal = true; }
		}
		/// <summary>
		/// An ItemId never set reads 0 and is reported unspecified.
		/// </summary>
		public bool ItemIdSpecified { get { var v = ItemId; return ItemIdHasVal; } }
		
		
		
	}
	//包名:1490  是否能重新相应
	[global::MessageAttribute(1490)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddGuild
	{
		
		/// <summary>
		/// GuildName is optional, the class's only member.
		/// </summary>
		private bool GuildNameHasVal;
		public string _GuildName;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public string GuildName
		{
		    get{ return _GuildName; }
		    set{ _GuildName = value; GuildNameHasVal = true; }
		}
		/// <summary>
		/// A null GuildName is never reported as specified.
		/// </summary>
		public bool GuildNameSpecified { get { var v = GuildName; return v != null && GuildNameHasVal; } }
		
		
		
	}
	//包名:1491  是否能重新相应
	[global::MessageAttribute(1491)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_CloseZhanJiaJingXiShop
	{
		
	}
	//包名:1492  是否能重新相应
	[global::MessageAttribute(1492)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ZhanJiaLadderData
	{
		
		/// <summary>
		/// TargetGuid is optional. If it is never set, a reader gets 0 with TargetGuidSpecified
		/// false, which is the only way to tell it from a real 0.
		/// </summary>
		private bool TargetGuidHasVal;
		public long _TargetGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public long TargetGuid
		{
		    get{ return _TargetGuid; }
		    set{ _TargetGuid = value; TargetGuidHasVal = true; }
		}
		/// <summary>
		/// The flag alone decides presence, since long cannot be null.
		/// </summary>
		public bool TargetGuidSpecified { get { var v = TargetGuid; return TargetGuidHasVal; } }
		
		
		
	}
	//包名:1493  是否能重新相应
	[global::MessageAttribute(1493)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CGL_RequstZhanJiaCharDetail
	{
		
		/// <summary>
		/// All three members of this class are marked required.
		/// </summary>
		private bool TargetCharGuidHasVal;
		public long _TargetCharGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long TargetCharGuid
		{
		    get{ return _TargetCharGuid; }
		    set{ _TargetCharGuid = value; TargetCharGuidHasVal = true; }
		}
		/// <summary>
		/// TargetCharGuid, tag 1, is reported present only after a setter call.
		/// </summary>
		public bool TargetCharGuidSpecified { get { var v = TargetCharGuid; return TargetCharGuidHasVal; } }
		
		private bool ServerIpHasVal;
		public string _ServerIp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string ServerIp
		{
		    get{ return _ServerIp; }
		    set{ _ServerIp = value; ServerIpHasVal = true; }
		}
		/// <summary>
		/// ServerIp must be non-null and set through the property to be reported.
		/// </summary>
		public bool ServerIpSpecified { get { var v = ServerIp; return v != null && ServerIpHasVal; } }
		
		private bool MyCharGuidHasVal;
		public long _MyCharGuid;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public long MyCharGuid
		{
		    get{ return _MyCharGuid; }
		    set{ _MyCharGuid = value; MyCharGuidHasVal = true; }
		}
		/// <summary>
		/// MyCharGuid uses tag 3 here, while the reply class below uses tag 2 for a member of the
		/// same name.
		/// </summary>
		public bool MyCharGuidSpecified { get { var v = MyCharGuid; return MyCharGuidHasVal; } }
		
		
	}
	//包名:1494  是否能重新相应
	[global::MessageAttribute(1494)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class LGC_RetZhanJiaCharDetail
	{
		
		/// <summary>
		/// CharData is required and MyCharGuid is optional.
		/// </summary>
		private bool CharDataHasVal;
		public WELTATROFullUserData _CharData;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public WELTATROFullUserData CharData
		{
		    get{ return _CharData; }
		    set{ _CharData = value; CharDataHasVal = true; }
		}
		/// <summary>
		/// CharData is reported only when non-null and set through the property.
		/// </summary>
		public bool CharDataSpecified { get { var v = CharData; return v != null && CharDataHasVal; } }
		
		private bool MyCharGuidHasVal;
		public long _MyCharGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public long MyCharGuid
		{
		    get{ return _MyCharGuid; }
		    set{ _MyCharGuid = value; MyCharGuidHasVal = true; }
		}
		/// <summary>
		/// If the reply omits MyCharGuid, this reads false and the value is 0.
		/// </summary>
		public bool MyCharGuidSpecified { get { var v = MyCharGuid; return MyCharGuidHasVal; } }
		
		
	}
	//包名:1495  是否能重新相应
	[global::MessageAttribute(1495)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_PopUpPrompt
	{
		
		/// <summary>
		/// ActivityId is optional, the class's only member.
		/// </summary>
		private bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int ActivityId
		{
		    get{ return _ActivityId; }
		    set{ _ActivityId = value; ActivityIdHasVal = true; }
		}
		/// <summary>
		/// Setting ActivityId to 0 through the property still makes this true.
		/// </summary>
		public bool ActivityIdSpecified { get { var v = ActivityId; return ActivityIdHasVal; } }
		
		
		
	}
	//包名:1496  是否能重新相应
	[global::MessageAttribute(1496)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ClearPaintingMiss
	{
		
		/// <summary>
		/// ZhanJiaPaintingData nests a WELTATROZhanJiaPainting object and is optional.
		/// </summary>
		private bool ZhanJiaPaintingDataHasVal;
		public WELTATROZhanJiaPainting _ZhanJiaPaintingData;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROZhanJiaPainting ZhanJiaPaintingData
		{
		    get{ return _ZhanJiaPaintingData; }
		    set{ _ZhanJiaPaintingData = value; ZhanJiaPaintingDataHasVal = true; }
		}
		/// <summary>
		/// A null painting object is never reported as specified.
		/// </summary>
		public bool ZhanJiaPaintingDataSpecified { get { var v = ZhanJiaPaintingData; return v != null && ZhanJiaPaintingDataHasVal; } }
		
		
		
	}
	//包名:1497  是否能重新相应
	[global::MessageAttribute(1497)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyPaintingLevel
	{
		
		/// <summary>
		/// CG_BuyPaintingLevel and GC_BuyPaintingLevel share one optional Level member at tag 1.
		/// The message id is what differs.
		/// </summary>
		private bool LevelHasVal;
		public int _Level;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Level
		{
		    get{ return _Level; }
		    set{ _Level = value; LevelHasVal = true; }
		}
		/// <summary>
		/// Level reports presence from the flag alone.
		/// </summary>
		public bool LevelSpecified { get { var v = Level; return LevelHasVal; } }
		
		
		
	}
	//包名:1498  是否能重新相应
	[global::MessageAttribute(1498)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BuyPaintingLevel
	{
		
		/// <summary>
		/// Level at tag 1, optional, as in CG_BuyPaintingLevel.
		/// </summary>
		private bool LevelHasVal;
		public int _Level;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Level
		{
		    get{ return _Level; }
		    set{ _Level = value; LevelHasVal = true; }
		}
		/// <summary>
		/// Unset, Level reads 0 with LevelSpecified false.
		/// </summary>
		public bool LevelSpecified { get { var v = Level; return LevelHasVal; } }
		
		
		
	}
	//包名:1499  是否能重新相应
	[global::MessageAttribute(1499)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SysPaintingMiss
	{
		
		
		/// <summary>
		/// The list is the only member, so an instance with an empty list carries no entries.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public System.Collections.Generic.List<WELTATROPaintingRewData> PaintingRewDataList = new System.Collections.Generic.List<WELTATROPaintingRewData>();
	}
	//包名:1500  是否能重新相应
	[global::MessageAttribute(1500)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_GetPaintingReward
	{
		
		/// <summary>
		/// TabId and Type are both optional and tracked independently.
		/// </summary>
		private bool TabIdHasVal;
		public int _TabId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int TabId
		{
		    get{ return _TabId; }
		    set{ _TabId = value; TabIdHasVal = true; }
		}
		/// <summary>
		/// TabId = 0 set through the property counts as present.
		/// </summary>
		public bool TabIdSpecified { get { var v = TabId; return TabIdHasVal; } }
		
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Type
		{
		    get{ return _Type; }
		    set{ _Type = value; TypeHasVal = true; }
		}
		/// <summary>
		/// Type uses tag 2 here but tag 3 in GC_GetPaintingReward. Each class numbers its own
		/// members.
		/// </summary>
		public bool TypeSpecified { get { var v = Type; return TypeHasVal; } }
		
		
		
	}
	//包名:1501  是否能重新相应
	[global::MessageAttribute(1501)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_GetPaintingReward
	{
		
		
		/// <summary>
		/// These four lists are tags 4 to 7 and are declared before tags 1 to 3. The tag numbers,
		/// not the declaration order, identify each member on the wire. Like the other lists, they
		/// start empty and receive appended entries on read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public System.Collections.Generic.List<int> RewardLevelList = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public System.Collections.Generic.List<int> PayRewardLevelList = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public System.Collections.Generic.List<int> ItemIdList = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public System.Collections.Generic.List<int> ItemNumList = new System.Collections.Generic.List<int>();
		/// <summary>
		/// PaintingRewData is optional and must be non-null to be reported.
		/// </summary>
		private bool PaintingRewDataHasVal;
		public WELTATROPaintingRewData _PaintingRewData;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROPaintingRewData PaintingRewData
		{
		    get{ return _PaintingRewData; }
		    set{ _PaintingRewData = value; PaintingRewDataHasVal = true; }
		}
		public bool PaintingRewDataSpecified { get { var v = PaintingRewData; return v != null && PaintingRewDataHasVal; } }
		
		/// <summary>
		/// Level, tag 2, is optional.
		/// </summary>
		private bool LevelHasVal;
		public int _Level;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Level
		{
		    get{ return _Level; }
		    set{ _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified { get { var v = Level; return LevelHasVal; } }
		
		/// <summary>
		/// Type, tag 3, is optional.
		/// </summary>
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int Type
		{
		    get{ return _Type; }
		    set{ _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified { get { var v = Type; return TypeHasVal; } }
		
		
		
	}
	//包名:1502  是否能重新相应
	[global::MessageAttribute(1502)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddPaintingExp
	{
		
		/// <summary>
		/// PaintingExp is optional, the class's only member.
		/// </summary>
		private bool PaintingExpHasVal;
		public int _PaintingExp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int PaintingExp
		{
		    get{ return _PaintingExp; }
		    set{ _PaintingExp = value; PaintingExpHasVal = true; }
		}
		public bool PaintingExpSpecified { get { var v = PaintingExp; return PaintingExpHasVal; } }
		
		
		
	}
	//包名:1503  是否能重新相应
	[global::MessageAttribute(1503)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_PayPainting
	{
		
		/// <summary>
		/// PaintingPayId is optional. Like every int member in these messages, it reads 0 when
		/// unset, and its Specified property is the only sign of whether it was sent.
		/// </summary>
		private bool PaintingPayIdHasVal;
		public int _PaintingPayId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int PaintingPayId
		{
		    get{ return _PaintingPayId; }
		    set{ _PaintingPayId = value; PaintingPayIdHasVal = true; }
		}
		public bool PaintingPayIdSpecified { get { var v = PaintingPayId; return PaintingPayIdHasVal; } }
		
		
		
	}
}
