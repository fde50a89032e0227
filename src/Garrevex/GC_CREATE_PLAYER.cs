/*
 * Describes one message for protobuf-net: a flat set of int, long, float, bool, string,
 * nested-message and list members, each bound to a ProtoMember tag between 1 and 90. Every
 * non-list member keeps its value in a public underscored field next to a private HasVal flag. The
 * property setter writes both, so any assignment through the property, including one protobuf-net
 * makes while decoding, marks the member as present. A matching Specified property reports that
 * mark, and protobuf-net looks it up by name when writing. List members carry no flag and start as
 * empty lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// ProtoContract lets protobuf-net map the tagged members below. MessageAttribute attaches the
	/// number 73 to the type as a whole, which is separate from the ProtoMember tags, even though
	/// tag 73 inside the class is also used by KneadFaceFinalData.
	/// </summary>
	[MessageAttribute(73)]
	[ProtoContract()]
	public class GC_CREATE_PLAYER
	{
		/// <summary>
		/// Every HasVal flag starts false and is set to true only by its property's setter. No
		/// member of this class ever resets one, so once a value has been assigned through a
		/// property the member counts as present for the rest of the object's life, even if it is
		/// later set back to zero.
		/// </summary>
		private bool serverIdHasVal;
		/// <summary>
		/// The underscored fields are public and hold the real values. Assigning one directly, for
		/// example msg._serverId = 5, stores 5 but leaves serverIdHasVal false, so
		/// serverIdSpecified still reports false. Go through the serverId property when the member
		/// must be marked as present.
		/// </summary>
		public int _serverId;
		private bool guidHasVal;
		public long _guid;
		private bool sceneInstHasVal;
		public int _sceneInst;
		private bool sceneClassHasVal;
		public int _sceneClass;
		private bool dataIdHasVal;
		public int _dataId;
		private bool posXHasVal;
		/// <summary>
		/// The float fields default to 0f, so a stored 0f looks the same whether or not it was
		/// assigned; only the flag beside it tells the two cases apart.
		/// </summary>
		public float _posX;
		private bool posZHasVal;
		public float _posZ;
		private bool nameHasVal;
		/// <summary>
		/// _name is a reference and starts null, as do _GuildName, _PartnerName, _ServerName and
		/// the two nested face-data fields. For these members the null test in the Specified check
		/// has a real effect.
		/// </summary>
		public string _name;
		private bool nMenPaiHasVal;
		public int _nMenPai;
		private bool facedirHasVal;
		public float _facedir;
		private bool isDieHasVal;
		public bool _isDie;
		private bool ReliveTimeHasVal;
		public int _ReliveTime;
		private bool PKModleHasVal;
		public int _PKModle;
		private bool MountIDHasVal;
		public int _MountID;
		private bool MoveSpeedHasVal;
		public float _MoveSpeed;
		private bool ClothModelIDHasVal;
		public int _ClothModelID;
		private bool WeaponModelIDHasVal;
		public int _WeaponModelID;
		private bool CurTitleIDHasVal;
		public int _CurTitleID;
		private bool VipCostHasVal;
		public int _VipCost;
		private bool bindparentHasVal;
		public int _bindparent;
		private bool bindTypeHasVal;
		public int _bindType;
		private bool isEnemy2SelfHasVal;
		public bool _isEnemy2Self;
		private bool nLevelHasVal;
		public int _nLevel;
		private bool nCampHasVal;
		public int _nCamp;
		private bool isFlyingHasVal;
		public bool _isFlying;
		private bool posYHasVal;
		public float _posY;
		private bool horDirXHasVal;
		public float _horDirX;
		private bool horDirYHasVal;
		public float _horDirY;
		private bool horDirZHasVal;
		public float _horDirZ;
		private bool vertDirXHasVal;
		public float _vertDirX;
		private bool vertDirYHasVal;
		public float _vertDirY;
		private bool vertDirZHasVal;
		public float _vertDirZ;
		private bool flySpeedHasVal;
		public float _flySpeed;
		private bool animIdHasVal;
		public int _animId;
		private bool needFaceToHasVal;
		public bool _needFaceTo;
		private bool CombatStateHasVal;
		public int _CombatState;
		private bool ShowStarSoulModelIndexHasVal;
		public int _ShowStarSoulModelIndex;
		private bool realmBigLevelHasVal;
		public int _realmBigLevel;
		private bool realmSmallLevelHasVal;
		public int _realmSmallLevel;
		private bool WingIdHasVal;
		public int _WingId;
		private bool TitleIdHasVal;
		public int _TitleId;
		private bool BianShenIdHasVal;
		public int _BianShenId;
		private bool MoveTargetPosXHasVal;
		public float _MoveTargetPosX;
		private bool MoveTargetPosZHasVal;
		public float _MoveTargetPosZ;
		private bool TeamIdHasVal;
		public int _TeamId;
		private bool InTeamShipNotCanAttackedHasVal;
		public bool _InTeamShipNotCanAttacked;
		private bool SkillExIdHasVal;
		public int _SkillExId;
		private bool SkillTargetIdHasVal;
		public int _SkillTargetId;
		private bool PkValueHasVal;
		public int _PkValue;
		private bool GuildGuidHasVal;
		public long _GuildGuid;
		private bool ActiveBloodAwakenIdHasVal;
		public int _ActiveBloodAwakenId;
		private bool GuildNameHasVal;
		public string _GuildName;
		private bool GuildPositionHasVal;
		public int _GuildPosition;
		private bool TeamShipIdHasVal;
		public int _TeamShipId;
		private bool PvpCampHasVal;
		public int _PvpCamp;
		private bool PartnerNameHasVal;
		public string _PartnerName;
		private bool PartnerGuidHasVal;
		public long _PartnerGuid;
		private bool ChangeJobLevelHasVal;
		public int _ChangeJobLevel;
		private bool ShouHuIdHasVal;
		public int _ShouHuId;
		private bool StarCountHasVal;
		public int _StarCount;
		private bool ActivityAvatarIdHasVal;
		public int _ActivityAvatarId;
		private bool ServerNameHasVal;
		public string _ServerName;
		private bool IsInOtherWorldHasVal;
		public bool _IsInOtherWorld;
		private bool PartnerDateHasVal;
		public long _PartnerDate;
		private bool PartnerMenpaiHasVal;
		public int _PartnerMenpai;
		private bool CurTalkBubbleIDHasVal;
		public int _CurTalkBubbleID;
		private bool CurHeadWearIDHasVal;
		public int _CurHeadWearID;
		private bool XingHunSelectIdHasVal;
		public int _XingHunSelectId;
		private bool KneadFaceFinalDataHasVal;
		/// <summary>
		/// This field and _PartnerKneadfaceData share the type WELTATROKneadFaceFinalData, but each
		/// has its own flag, so one can be marked while the other is not.
		/// </summary>
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		private bool HairModelIDHasVal;
		public int _HairModelID;
		private bool FreeVipLevelHasVal;
		public int _FreeVipLevel;
		private bool SexHasVal;
		public int _Sex;
		private bool PartnerKneadfaceDataHasVal;
		public WELTATROKneadFaceFinalData _PartnerKneadfaceData;
		private bool PartnerHairHasVal;
		public int _PartnerHair;
		private bool LingGangStepLevelHasVal;
		public int _LingGangStepLevel;
		private bool IsLingGangValueCDHasVal;
		public bool _IsLingGangValueCD;
		private bool isUseSkillListHasVal;
		public bool _isUseSkillList;
		private bool ShowWarPetGuidHasVal;
		public long _ShowWarPetGuid;
		private bool ShowWarPetIdHasVal;
		public int _ShowWarPetId;
		private bool BattleCampHasVal;
		public int _BattleCamp;
		private bool SubmitTypeHasVal;
		public int _SubmitType;
		private bool RuleAuraHasVal;
		public int _RuleAura;
		private bool LongHunHasVal;
		public int _LongHun;
		/// <summary>
		/// Tag 1 is the first member. IsRequired = true keeps protobuf-net from omitting it just
		/// because it holds the default 0. Most members up to tag 27 are declared this way, while
		/// ReliveTime and MountID are not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int serverId
		{
			get { return _serverId; }
			// The setter writes the value and raises the flag in one step. protobuf-net assigns
			// decoded members through this setter, so a message read off the wire has
			// serverIdHasVal raised whenever tag 1 appeared in the input.
			set { _serverId = value; serverIdHasVal = true; }
		}
		/// <summary>
		/// Because int is a value type, serverId != null is always true, and the result equals
		/// serverIdHasVal alone. A value of 0 assigned through the setter therefore still reports
		/// true. The same reduction holds for every int, long, float and bool member in this class.
		/// </summary>
		public bool serverIdSpecified => serverId != null && serverIdHasVal;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long guid
		{
			get { return _guid; }
			set { _guid = value; guidHasVal = true; }
		}
		/// <summary>
		/// guid is a long, so the null test is again always true. A new instance reports
		/// guidSpecified false, and after guid = 0 it reports true.
		/// </summary>
		public bool guidSpecified => guid != null && guidHasVal;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int sceneInst
		{
			get { return _sceneInst; }
			set { _sceneInst = value; sceneInstHasVal = true; }
		}
		public bool sceneInstSpecified => sceneInst != null && sceneInstHasVal;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int sceneClass
		{
			get { return _sceneClass; }
			set { _sceneClass = value; sceneClassHasVal = true; }
		}
		public bool sceneClassSpecified => sceneClass != null && sceneClassHasVal;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int dataId
		{
			get { return _dataId; }
			set { _dataId = value; dataIdHasVal = true; }
		}
		public bool dataIdSpecified => dataId != null && dataIdHasVal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; posXHasVal = true; }
		}
		/// <summary>
		/// On a fresh object posXSpecified is false. After posX = 0f it becomes true, although the
		/// stored value is still the default 0f.
		/// </summary>
		public bool posXSpecified => posX != null && posXHasVal;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; posZHasVal = true; }
		}
		public bool posZSpecified => posZ != null && posZHasVal;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string name
		{
			get { return _name; }
			set { _name = value; nameHasVal = true; }
		}
		/// <summary>
		/// For a string the null test matters. After name = null, nameHasVal is true but
		/// nameSpecified is false. After any non-null string is assigned, both are true. An
		/// untouched instance reports false.
		/// </summary>
		public bool nameSpecified => name != null && nameHasVal;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int nMenPai
		{
			get { return _nMenPai; }
			set { _nMenPai = value; nMenPaiHasVal = true; }
		}
		public bool nMenPaiSpecified => nMenPai != null && nMenPaiHasVal;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public float facedir
		{
			get { return _facedir; }
			set { _facedir = value; facedirHasVal = true; }
		}
		public bool facedirSpecified => facedir != null && facedirHasVal;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public bool isDie
		{
			get { return _isDie; }
			set { _isDie = value; isDieHasVal = true; }
		}
		/// <summary>
		/// Setting isDie to false through the property still makes isDieSpecified true, since the
		/// check looks at the flag and not at the value.
		/// </summary>
		public bool isDieSpecified => isDie != null && isDieHasVal;
		/// <summary>
		/// ReliveTime is the first member declared with IsRequired = false, so protobuf-net may
		/// leave it out when it holds 0, and a reader then sees the default. ReliveTimeSpecified
		/// still depends only on ReliveTimeHasVal.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ReliveTime
		{
			get { return _ReliveTime; }
			set { _ReliveTime = value; ReliveTimeHasVal = true; }
		}
		public bool ReliveTimeSpecified => ReliveTime != null && ReliveTimeHasVal;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int PKModle
		{
			get { return _PKModle; }
			set { _PKModle = value; PKModleHasVal = true; }
		}
		public bool PKModleSpecified => PKModle != null && PKModleHasVal;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int MountID
		{
			get { return _MountID; }
			set { _MountID = value; MountIDHasVal = true; }
		}
		public bool MountIDSpecified => MountID != null && MountIDHasVal;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true)]
		public float MoveSpeed
		{
			get { return _MoveSpeed; }
			set { _MoveSpeed = value; MoveSpeedHasVal = true; }
		}
		public bool MoveSpeedSpecified => MoveSpeed != null && MoveSpeedHasVal;
		/// <summary>
		/// Tag 16 is a repeated member of AvatarColorInfo items, declared as a public field with no
		/// HasVal flag and no Specified property. Whether it has content is shown only by its
		/// Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16)]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
		[global::ProtoBuf.ProtoMember(17, IsRequired = true)]
		public int ClothModelID
		{
			get { return _ClothModelID; }
			set { _ClothModelID = value; ClothModelIDHasVal = true; }
		}
		public bool ClothModelIDSpecified => ClothModelID != null && ClothModelIDHasVal;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true)]
		public int WeaponModelID
		{
			get { return _WeaponModelID; }
			set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
		}
		public bool WeaponModelIDSpecified => WeaponModelID != null && WeaponModelIDHasVal;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true)]
		public int CurTitleID
		{
			get { return _CurTitleID; }
			set { _CurTitleID = value; CurTitleIDHasVal = true; }
		}
		public bool CurTitleIDSpecified => CurTitleID != null && CurTitleIDHasVal;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true)]
		public int VipCost
		{
			get { return _VipCost; }
			set { _VipCost = value; VipCostHasVal = true; }
		}
		public bool VipCostSpecified => VipCost != null && VipCostHasVal;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
		public int bindparent
		{
			get { return _bindparent; }
			set { _bindparent = value; bindparentHasVal = true; }
		}
		public bool bindparentSpecified => bindparent != null && bindparentHasVal;
		[global::ProtoBuf.ProtoMember(22)]
		public List<int> bindchildren = new List<int>();
		[global::ProtoBuf.ProtoMember(23, IsRequired = true)]
		public int bindType
		{
			get { return _bindType; }
			set { _bindType = value; bindTypeHasVal = true; }
		}
		public bool bindTypeSpecified => bindType != null && bindTypeHasVal;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true)]
		public bool isEnemy2Self
		{
			get { return _isEnemy2Self; }
			set { _isEnemy2Self = value; isEnemy2SelfHasVal = true; }
		}
		public bool isEnemy2SelfSpecified => isEnemy2Self != null && isEnemy2SelfHasVal;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; nLevelHasVal = true; }
		}
		public bool nLevelSpecified => nLevel != null && nLevelHasVal;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true)]
		public int nCamp
		{
			get { return _nCamp; }
			set { _nCamp = value; nCampHasVal = true; }
		}
		public bool nCampSpecified => nCamp != null && nCampHasVal;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true)]
		public bool isFlying
		{
			get { return _isFlying; }
			set { _isFlying = value; isFlyingHasVal = true; }
		}
		public bool isFlyingSpecified => isFlying != null && isFlyingHasVal;
		/// <summary>
		/// posY at tag 28 is optional, while posX and posZ at tags 6 and 7 are required. Code that
		/// needs all three coordinates should check posYSpecified before relying on posY.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; posYHasVal = true; }
		}
		public bool posYSpecified => posY != null && posYHasVal;
		/// <summary>
		/// The six direction components at tags 29 to 34 are each flagged on their own. Setting
		/// horDirX does not mark horDirY or horDirZ, so a partly filled direction reports Specified
		/// on some components only.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired = false)]
		public float horDirX
		{
			get { return _horDirX; }
			set { _horDirX = value; horDirXHasVal = true; }
		}
		public bool horDirXSpecified => horDirX != null && horDirXHasVal;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
		public float horDirY
		{
			get { return _horDirY; }
			set { _horDirY = value; horDirYHasVal = true; }
		}
		public bool horDirYSpecified => horDirY != null && horDirYHasVal;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false)]
		public float horDirZ
		{
			get { return _horDirZ; }
			set { _horDirZ = value; horDirZHasVal = true; }
		}
		public bool horDirZSpecified => horDirZ != null && horDirZHasVal;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false)]
		public float vertDirX
		{
			get { return _vertDirX; }
			set { _vertDirX = value; vertDirXHasVal = true; }
		}
		public bool vertDirXSpecified => vertDirX != null && vertDirXHasVal;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
		public float vertDirY
		{
			get { return _vertDirY; }
			set { _vertDirY = value; vertDirYHasVal = true; }
		}
		public bool vertDirYSpecified => vertDirY != null && vertDirYHasVal;
		[global::ProtoBuf.ProtoMember(34, IsRequired = false)]
		public float vertDirZ
		{
			get { return _vertDirZ; }
			set { _vertDirZ = value; vertDirZHasVal = true; }
		}
		public bool vertDirZSpecified => vertDirZ != null && vertDirZHasVal;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false)]
		public float flySpeed
		{
			get { return _flySpeed; }
			set { _flySpeed = value; flySpeedHasVal = true; }
		}
		public bool flySpeedSpecified => flySpeed != null && flySpeedHasVal;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false)]
		public int animId
		{
			get { return _animId; }
			set { _animId = value; animIdHasVal = true; }
		}
		public bool animIdSpecified => animId != null && animIdHasVal;
		[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
		public bool needFaceTo
		{
			get { return _needFaceTo; }
			set { _needFaceTo = value; needFaceToHasVal = true; }
		}
		public bool needFaceToSpecified => needFaceTo != null && needFaceToHasVal;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
		public int CombatState
		{
			get { return _CombatState; }
			set { _CombatState = value; CombatStateHasVal = true; }
		}
		public bool CombatStateSpecified => CombatState != null && CombatStateHasVal;
		/// <summary>
		/// From tag 39 to tag 44 the members return to IsRequired = true, after the run of optional
		/// members at tags 28 to 38.
		/// </summary>
		[global::ProtoBuf.ProtoMember(39, IsRequired = true)]
		public int ShowStarSoulModelIndex
		{
			get { return _ShowStarSoulModelIndex; }
			set { _ShowStarSoulModelIndex = value; ShowStarSoulModelIndexHasVal = true; }
		}
		public bool ShowStarSoulModelIndexSpecified => ShowStarSoulModelIndex != null && ShowStarSoulModelIndexHasVal;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true)]
		public int realmBigLevel
		{
			get { return _realmBigLevel; }
			set { _realmBigLevel = value; realmBigLevelHasVal = true; }
		}
		public bool realmBigLevelSpecified => realmBigLevel != null && realmBigLevelHasVal;
		[global::ProtoBuf.ProtoMember(41, IsRequired = true)]
		public int realmSmallLevel
		{
			get { return _realmSmallLevel; }
			set { _realmSmallLevel = value; realmSmallLevelHasVal = true; }
		}
		public bool realmSmallLevelSpecified => realmSmallLevel != null && realmSmallLevelHasVal;
		[global::ProtoBuf.ProtoMember(42, IsRequired = true)]
		public int WingId
		{
			get { return _WingId; }
			set { _WingId = value; WingIdHasVal = true; }
		}
		public bool WingIdSpecified => WingId != null && WingIdHasVal;
		[global::ProtoBuf.ProtoMember(43, IsRequired = true)]
		public int TitleId
		{
			get { return _TitleId; }
			set { _TitleId = value; TitleIdHasVal = true; }
		}
		public bool TitleIdSpecified => TitleId != null && TitleIdHasVal;
		[global::ProtoBuf.ProtoMember(44, IsRequired = true)]
		public int BianShenId
		{
			get { return _BianShenId; }
			set { _BianShenId = value; BianShenIdHasVal = true; }
		}
		public bool BianShenIdSpecified => BianShenId != null && BianShenIdHasVal;
		/// <summary>
		/// MoveTargetPosX and MoveTargetPosZ at tags 45 and 46 are flagged separately, so each
		/// needs its own check. This pair has no Y component.
		/// </summary>
		[global::ProtoBuf.ProtoMember(45, IsRequired = false)]
		public float MoveTargetPosX
		{
			get { return _MoveTargetPosX; }
			set { _MoveTargetPosX = value; MoveTargetPosXHasVal = true; }
		}
		public bool MoveTargetPosXSpecified => MoveTargetPosX != null && MoveTargetPosXHasVal;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false)]
		public float MoveTargetPosZ
		{
			get { return _MoveTargetPosZ; }
			set { _MoveTargetPosZ = value; MoveTargetPosZHasVal = true; }
		}
		public bool MoveTargetPosZSpecified => MoveTargetPosZ != null && MoveTargetPosZHasVal;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false)]
		public int TeamId
		{
			get { return _TeamId; }
			set { _TeamId = value; TeamIdHasVal = true; }
		}
		public bool TeamIdSpecified => TeamId != null && TeamIdHasVal;
		[global::ProtoBuf.ProtoMember(48, IsRequired = false)]
		public bool InTeamShipNotCanAttacked
		{
			get { return _InTeamShipNotCanAttacked; }
			set { _InTeamShipNotCanAttacked = value; InTeamShipNotCanAttackedHasVal = true; }
		}
		public bool InTeamShipNotCanAttackedSpecified => InTeamShipNotCanAttacked != null && InTeamShipNotCanAttackedHasVal;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false)]
		public int SkillExId
		{
			get { return _SkillExId; }
			set { _SkillExId = value; SkillExIdHasVal = true; }
		}
		public bool SkillExIdSpecified => SkillExId != null && SkillExIdHasVal;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false)]
		public int SkillTargetId
		{
			get { return _SkillTargetId; }
			set { _SkillTargetId = value; SkillTargetIdHasVal = true; }
		}
		public bool SkillTargetIdSpecified => SkillTargetId != null && SkillTargetIdHasVal;
		[global::ProtoBuf.ProtoMember(51)]
		public List<int> ImpactId = new List<int>();
		[global::ProtoBuf.ProtoMember(52, IsRequired = false)]
		public int PkValue
		{
			get { return _PkValue; }
			set { _PkValue = value; PkValueHasVal = true; }
		}
		public bool PkValueSpecified => PkValue != null && PkValueHasVal;
		[global::ProtoBuf.ProtoMember(53, IsRequired = false)]
		public long GuildGuid
		{
			get { return _GuildGuid; }
			set { _GuildGuid = value; GuildGuidHasVal = true; }
		}
		public bool GuildGuidSpecified => GuildGuid != null && GuildGuidHasVal;
		/// <summary>
		/// ActiveBloodAwakenId at tag 54 is required. The next tag used is 56, so number 55 belongs
		/// to no member of this class. Tag numbers identify members on the wire, so an existing
		/// number must not be given to different data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(54, IsRequired = true)]
		public int ActiveBloodAwakenId
		{
			get { return _ActiveBloodAwakenId; }
			set { _ActiveBloodAwakenId = value; ActiveBloodAwakenIdHasVal = true; }
		}
		public bool ActiveBloodAwakenIdSpecified => ActiveBloodAwakenId != null && ActiveBloodAwakenIdHasVal;
		/// <summary>
		/// GuildName is an optional string. GuildNameSpecified is false both when it was never set
		/// and when null was assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(56, IsRequired = false)]
		public string GuildName
		{
			get { return _GuildName; }
			set { _GuildName = value; GuildNameHasVal = true; }
		}
		public bool GuildNameSpecified => GuildName != null && GuildNameHasVal;
		[global::ProtoBuf.ProtoMember(57, IsRequired = false)]
		public int GuildPosition
		{
			get { return _GuildPosition; }
			set { _GuildPosition = value; GuildPositionHasVal = true; }
		}
		public bool GuildPositionSpecified => GuildPosition != null && GuildPositionHasVal;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false)]
		public int TeamShipId
		{
			get { return _TeamShipId; }
			set { _TeamShipId = value; TeamShipIdHasVal = true; }
		}
		public bool TeamShipIdSpecified => TeamShipId != null && TeamShipIdHasVal;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false)]
		public int PvpCamp
		{
			get { return _PvpCamp; }
			set { _PvpCamp = value; PvpCampHasVal = true; }
		}
		public bool PvpCampSpecified => PvpCamp != null && PvpCampHasVal;
		/// <summary>
		/// PartnerName is declared required, yet like every string here it starts null.
		/// PartnerNameSpecified stays false until a non-null string is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(60, IsRequired = true)]
		public string PartnerName
		{
			get { return _PartnerName; }
			set { _PartnerName = value; PartnerNameHasVal = true; }
		}
		public bool PartnerNameSpecified => PartnerName != null && PartnerNameHasVal;
		/// <summary>
		/// PartnerGuid, like guid and GuildGuid, is a long whose Specified result reduces to its
		/// flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(61, IsRequired = true)]
		public long PartnerGuid
		{
			get { return _PartnerGuid; }
			set { _PartnerGuid = value; PartnerGuidHasVal = true; }
		}
		public bool PartnerGuidSpecified => PartnerGuid != null && PartnerGuidHasVal;
		[global::ProtoBuf.ProtoMember(62, IsRequired = true)]
		public int ChangeJobLevel
		{
			get { return _ChangeJobLevel; }
			set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
		}
		public bool ChangeJobLevelSpecified => ChangeJobLevel != null && ChangeJobLevelHasVal;
		[global::ProtoBuf.ProtoMember(63, IsRequired = true)]
		public int ShouHuId
		{
			get { return _ShouHuId; }
			set { _ShouHuId = value; ShouHuIdHasVal = true; }
		}
		public bool ShouHuIdSpecified => ShouHuId != null && ShouHuIdHasVal;
		[global::ProtoBuf.ProtoMember(64, IsRequired = true)]
		public int StarCount
		{
			get { return _StarCount; }
			set { _StarCount = value; StarCountHasVal = true; }
		}
		public bool StarCountSpecified => StarCount != null && StarCountHasVal;
		[global::ProtoBuf.ProtoMember(65, IsRequired = false)]
		public int ActivityAvatarId
		{
			get { return _ActivityAvatarId; }
			set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
		}
		public bool ActivityAvatarIdSpecified => ActivityAvatarId != null && ActivityAvatarIdHasVal;
		[global::ProtoBuf.ProtoMember(66, IsRequired = false)]
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; ServerNameHasVal = true; }
		}
		public bool ServerNameSpecified => ServerName != null && ServerNameHasVal;
		[global::ProtoBuf.ProtoMember(67, IsRequired = false)]
		public bool IsInOtherWorld
		{
			get { return _IsInOtherWorld; }
			set { _IsInOtherWorld = value; IsInOtherWorldHasVal = true; }
		}
		public bool IsInOtherWorldSpecified => IsInOtherWorld != null && IsInOtherWorldHasVal;
		[global::ProtoBuf.ProtoMember(68, IsRequired = false)]
		public long PartnerDate
		{
			get { return _PartnerDate; }
			set { _PartnerDate = value; PartnerDateHasVal = true; }
		}
		public bool PartnerDateSpecified => PartnerDate != null && PartnerDateHasVal;
		[global::ProtoBuf.ProtoMember(69, IsRequired = false)]
		public int PartnerMenpai
		{
			get { return _PartnerMenpai; }
			set { _PartnerMenpai = value; PartnerMenpaiHasVal = true; }
		}
		public bool PartnerMenpaiSpecified => PartnerMenpai != null && PartnerMenpaiHasVal;
		[global::ProtoBuf.ProtoMember(70, IsRequired = false)]
		public int CurTalkBubbleID
		{
			get { return _CurTalkBubbleID; }
			set { _CurTalkBubbleID = value; CurTalkBubbleIDHasVal = true; }
		}
		public bool CurTalkBubbleIDSpecified => CurTalkBubbleID != null && CurTalkBubbleIDHasVal;
		[global::ProtoBuf.ProtoMember(71, IsRequired = false)]
		public int CurHeadWearID
		{
			get { return _CurHeadWearID; }
			set { _CurHeadWearID = value; CurHeadWearIDHasVal = true; }
		}
		public bool CurHeadWearIDSpecified => CurHeadWearID != null && CurHeadWearIDHasVal;
		[global::ProtoBuf.ProtoMember(72, IsRequired = false)]
		public int XingHunSelectId
		{
			get { return _XingHunSelectId; }
			set { _XingHunSelectId = value; XingHunSelectIdHasVal = true; }
		}
		public bool XingHunSelectIdSpecified => XingHunSelectId != null && XingHunSelectIdHasVal;
		/// <summary>
		/// KneadFaceFinalData at tag 73 is a nested message. Assigning null through the property
		/// raises the flag, but KneadFaceFinalDataSpecified still returns false because of the null
		/// test.
		/// </summary>
		[global::ProtoBuf.ProtoMember(73, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
		}
		public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
		[global::ProtoBuf.ProtoMember(74, IsRequired = true)]
		public int HairModelID
		{
			get { return _HairModelID; }
			set { _HairModelID = value; HairModelIDHasVal = true; }
		}
		public bool HairModelIDSpecified => HairModelID != null && HairModelIDHasVal;
		[global::ProtoBuf.ProtoMember(75, IsRequired = false)]
		public int FreeVipLevel
		{
			get { return _FreeVipLevel; }
			set { _FreeVipLevel = value; FreeVipLevelHasVal = true; }
		}
		public bool FreeVipLevelSpecified => FreeVipLevel != null && FreeVipLevelHasVal;
		[global::ProtoBuf.ProtoMember(76, IsRequired = false)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value; SexHasVal = true; }
		}
		public bool SexSpecified => Sex != null && SexHasVal;
		/// <summary>
		/// PartnerKneadfaceData uses the same nested type at tag 77 with its own flag. Filling
		/// KneadFaceFinalData leaves PartnerKneadfaceDataSpecified false, and filling this one
		/// leaves the other unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(77, IsRequired = false)]
		public WELTATROKneadFaceFinalData PartnerKneadfaceData
		{
			get { return _PartnerKneadfaceData; }
			set { _PartnerKneadfaceData = value; PartnerKneadfaceDataHasVal = true; }
		}
		public bool PartnerKneadfaceDataSpecified => PartnerKneadfaceData != null && PartnerKneadfaceDataHasVal;
		[global::ProtoBuf.ProtoMember(78, IsRequired = false)]
		public int PartnerHair
		{
			get { return _PartnerHair; }
			set { _PartnerHair = value; PartnerHairHasVal = true; }
		}
		public bool PartnerHairSpecified => PartnerHair != null && PartnerHairHasVal;
		[global::ProtoBuf.ProtoMember(79, IsRequired = false)]
		public int LingGangStepLevel
		{
			get { return _LingGangStepLevel; }
			set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
		}
		public bool LingGangStepLevelSpecified => LingGangStepLevel != null && LingGangStepLevelHasVal;
		[global::ProtoBuf.ProtoMember(80, IsRequired = false)]
		public bool IsLingGangValueCD
		{
			get { return _IsLingGangValueCD; }
			set { _IsLingGangValueCD = value; IsLingGangValueCDHasVal = true; }
		}
		public bool IsLingGangValueCDSpecified => IsLingGangValueCD != null && IsLingGangValueCDHasVal;
		[global::ProtoBuf.ProtoMember(81)]
		public List<WELTATROSkill> OwnSkills = new List<WELTATROSkill>();
		[global::ProtoBuf.ProtoMember(82, IsRequired = true)]
		public bool isUseSkillList
		{
			get { return _isUseSkillList; }
			set { _isUseSkillList = value; isUseSkillListHasVal = true; }
		}
		public bool isUseSkillListSpecified => isUseSkillList != null && isUseSkillListHasVal;
		[global::ProtoBuf.ProtoMember(83, IsRequired = false)]
		public long ShowWarPetGuid
		{
			get { return _ShowWarPetGuid; }
			set { _ShowWarPetGuid = value; ShowWarPetGuidHasVal = true; }
		}
		public bool ShowWarPetGuidSpecified => ShowWarPetGuid != null && ShowWarPetGuidHasVal;
		[global::ProtoBuf.ProtoMember(84, IsRequired = false)]
		public int ShowWarPetId
		{
			get { return _ShowWarPetId; }
			set { _ShowWarPetId = value; ShowWarPetIdHasVal = true; }
		}
		public bool ShowWarPetIdSpecified => ShowWarPetId != null && ShowWarPetIdHasVal;
		[global::ProtoBuf.ProtoMember(85, IsRequired = false)]
		public int BattleCamp
		{
			get { return _BattleCamp; }
			set { _BattleCamp = value; BattleCampHasVal = true; }
		}
		public bool BattleCampSpecified => BattleCamp != null && BattleCampHasVal;
		[global::ProtoBuf.ProtoMember(86, IsRequired = false)]
		public int SubmitType
		{
			get { return _SubmitType; }
			set { _SubmitType = value; SubmitTypeHasVal = true; }
		}
		public bool SubmitTypeSpecified => SubmitType != null && SubmitTypeHasVal;
		/// <summary>
		/// RuleAura at tag 88 follows SubmitType at tag 86. Tag 87 is not used by any member here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(88, IsRequired = false)]
		public int RuleAura
		{
			get { return _RuleAura; }
			set { _RuleAura = value; RuleAuraHasVal = true; }
		}
		public bool RuleAuraSpecified => RuleAura != null && RuleAuraHasVal;
		[global::ProtoBuf.ProtoMember(89)]
		public List<int> LingJiang = new List<int>();
		[global::ProtoBuf.ProtoMember(90, IsRequired = false)]
		public int LongHun
		{
			get { return _LongHun; }
			set { _LongHun = value; LongHunHasVal = true; }
		}
		/// <summary>
		/// LongHun at tag 90 is the highest tag. Its Specified check follows the same rule as the
		/// other ints: the null test is always true, so it reports LongHunHasVal.
		/// </summary>
		public bool LongHunSpecified => LongHun != null && LongHunHasVal;
	}
}
