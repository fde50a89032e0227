/*
 * Declares protobuf-net message contracts for team handling: a reusable TeamMemberInfo record and
 * a set of small request and notification messages, each carrying a ushort message id through
 * MessageAttribute. Every non-list member follows one pattern: a public backing field, a private
 * presence flag, a property whose setter stores the value and raises the flag, and a read-only
 * XxxSpecified property that reports the flag. TeamMemberInfo is nested inside GC_JoinTeam,
 * GC_AddTeamMember and GC_TeamApplicant, so a change to its tags changes all three payloads. List
 * members have no flag and start out as empty lists.
 */
using System.Collections.Generic;

using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	// proto_code: 393
	
	[global::MessageAttribute((ushort)393)]
	[global::ProtoBuf.ProtoContract()]
	public  class TeamMemberInfo
	{
		
		/// <summary>
		/// Presence flag for UserGuid. It starts false, so a freshly constructed TeamMemberInfo
		/// reports no member as specified until its properties are assigned. The same
		/// flag-plus-field pairing repeats for every scalar member below.
		/// </summary>
		private bool UserGuidHasVal = false;
		/// <summary>
		/// The backing field is public. Assigning _UserGuid directly stores the value but leaves
		/// UserGuidHasVal false, so UserGuidSpecified stays false. Build messages through the
		/// property so that presence is recorded.
		/// </summary>
		public long _UserGuid;
		/// <summary>
		/// Field number 1, not the member name or its position in the class, identifies this value
		/// on the wire, so renumbering breaks compatibility with the other end. TwosComplement
		/// writes a plain varint. For example, 12345 takes two bytes, while any negative long such
		/// as -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			// The setter raises the flag for any value, including the default. UserGuid = 0
			// therefore makes UserGuidSpecified true, which separates an explicit zero from a
			// value that was never assigned. The ProtoMember attribute sits on the property, so
			// protobuf-net assigns through this setter when deserializing, and a member present in
			// the payload comes back flagged.
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			// protobuf-net recognises the XxxSpecified naming pattern as the presence test for the
			// member of the same name. The result depends only on the flag, never on the stored
			// value.
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserName")]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value;  UserNameHasVal = true;}
		}
		public bool UserNameSpecified
		{
			// For reference-typed members the Specified test also requires a non-null value.
			// Assigning UserName = null raises the flag, yet UserNameSpecified still returns
			// false, so a null name counts as absent.
			get { return UserName != null && UserNameHasVal;}
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value;  LevelHasVal = true;}
		}
		public bool LevelSpecified
		{
			get { var tmp = Level; return LevelHasVal;}
		}
		
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MenPai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value;  MenPaiHasVal = true;}
		}
		public bool MenPaiSpecified
		{
			get { var tmp = MenPai; return MenPaiHasVal;}
		}
		
		private bool VipLvlHasVal = false;
		public int _VipLvl;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"VipLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int VipLvl
		{
			get { return _VipLvl; }
			set { _VipLvl = value;  VipLvlHasVal = true;}
		}
		public bool VipLvlSpecified
		{
			get { var tmp = VipLvl; return VipLvlHasVal;}
		}
		
		private bool RealmHasVal = false;
		public int _Realm;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Realm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Realm
		{
			get { return _Realm; }
			set { _Realm = value;  RealmHasVal = true;}
		}
		public bool RealmSpecified
		{
			get { var tmp = Realm; return RealmHasVal;}
		}
		
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SceneClassId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SceneClassId
		{
			get { return _SceneClassId; }
			set { _SceneClassId = value;  SceneClassIdHasVal = true;}
		}
		public bool SceneClassIdSpecified
		{
			get { var tmp = SceneClassId; return SceneClassIdHasVal;}
		}
		
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"SceneInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SceneInstId
		{
			get { return _SceneInstId; }
			set { _SceneInstId = value;  SceneInstIdHasVal = true;}
		}
		public bool SceneInstIdSpecified
		{
			get { var tmp = SceneInstId; return SceneInstIdHasVal;}
		}
		
		private bool InTeamShipHasVal = false;
		public bool _InTeamShip;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"InTeamShip")]
		public bool InTeamShip
		{
			get { return _InTeamShip; }
			set { _InTeamShip = value;  InTeamShipHasVal = true;}
		}
		public bool InTeamShipSpecified
		{
			get { var tmp = InTeamShip; return InTeamShipHasVal;}
		}
		
		private bool OnLineHasVal = false;
		public bool _OnLine;
		/// <summary>
		/// OnLine is the first member marked IsRequired = false. Tags 1 to 9 of this class are
		/// marked required and tags 10 onward are optional. If OnLine was never assigned, its flag
		/// stays false. A reader that receives no tag 10 sees OnLine as false with OnLineSpecified
		/// false, which it can tell apart from an explicit false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"OnLine")]
		public bool OnLine
		{
			get { return _OnLine; }
			set { _OnLine = value;  OnLineHasVal = true;}
		}
		public bool OnLineSpecified
		{
			get { var tmp = OnLine; return OnLineHasVal;}
		}
		
		private bool RequestTimeHasVal = false;
		public long _RequestTime;
		/// <summary>
		/// RequestTime is a long written as a varint. A value that was never set reads back as 0
		/// with RequestTimeSpecified false, so test the flag rather than the zero.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"RequestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long RequestTime
		{
			get { return _RequestTime; }
			set { _RequestTime = value;  RequestTimeHasVal = true;}
		}
		public bool RequestTimeSpecified
		{
			get { var tmp = RequestTime; return RequestTimeHasVal;}
		}
		
		private bool ModelIdHasVal = false;
		public int _ModelId;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ModelId
		{
			get { return _ModelId; }
			set { _ModelId = value;  ModelIdHasVal = true;}
		}
		public bool ModelIdSpecified
		{
			get { var tmp = ModelId; return ModelIdHasVal;}
		}
		
		private bool WeaponIdHasVal = false;
		public int _WeaponId;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"WeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WeaponId
		{
			get { return _WeaponId; }
			set { _WeaponId = value;  WeaponIdHasVal = true;}
		}
		public bool WeaponIdSpecified
		{
			get { var tmp = WeaponId; return WeaponIdHasVal;}
		}
		
		private bool CombatPowerHasVal = false;
		public long _CombatPower;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"CombatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long CombatPower
		{
			get { return _CombatPower; }
			set { _CombatPower = value;  CombatPowerHasVal = true;}
		}
		public bool CombatPowerSpecified
		{
			get { var tmp = this.CombatPower; return CombatPowerHasVal;}
		}
		
		private bool FriendPointHasVal = false;
		public int _FriendPoint;
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"FriendPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FriendPoint
		{
			get { return _FriendPoint; }
			set { _FriendPoint = value;  FriendPointHasVal = true;}
		}
		public bool FriendPointSpecified
		{
			get { var tmp = FriendPoint; return FriendPointHasVal;}
		}
		
		/// <summary>
		/// Tag numbering jumps from 15 to 17 here. Tag 16 belongs to the AvatarColorInfo list
		/// declared at the end of the class. Tags, not declaration order, define the contract, so
		/// members can be reordered in source without changing the payload.
		/// </summary>
		private bool AvatarColorChangeHasVal = false;
		public bool _AvatarColorChange;
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"AvatarColorChange")]
		public bool AvatarColorChange
		{
			get { return _AvatarColorChange; }
			set { _AvatarColorChange = value;  AvatarColorChangeHasVal = true;}
		}
		public bool AvatarColorChangeSpecified
		{
			get { var tmp = AvatarColorChange; return AvatarColorChangeHasVal;}
		}
		
		private bool GuildIdHasVal = false;
		public long _GuildId;
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long GuildId
		{
			get { return _GuildId; }
			set { _GuildId = value;  GuildIdHasVal = true;}
		}
		public bool GuildIdSpecified
		{
			get { var tmp = GuildId; return GuildIdHasVal;}
		}
		
		private bool StarCountHasVal = false;
		public int _StarCount;
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"StarCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StarCount
		{
			get { return _StarCount; }
			set { _StarCount = value;  StarCountHasVal = true;}
		}
		public bool StarCountSpecified
		{
			get { var tmp = StarCount; return StarCountHasVal;}
		}
		
		private bool WingIdHasVal = false;
		public int _WingId;
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"WingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WingId
		{
			get { return _WingId; }
			set { _WingId = value;  WingIdHasVal = true;}
		}
		public bool WingIdSpecified
		{
			get { var tmp = WingId; return WingIdHasVal;}
		}
		
		private bool KneadFaceFinalDataHasVal = false;
		/// <summary>
		/// Holds a nested WELTATROKneadFaceFinalData message. With DataFormat.Default it is written
		/// as a length-prefixed embedded message under tag 21. The reference is stored as given and
		/// is not copied by this class.
		/// </summary>
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"KneadFaceFinalData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value;  KneadFaceFinalDataHasVal = true;}
		}
		public bool KneadFaceFinalDataSpecified
		{
			// Like the string members, the nested message counts as specified only when it was
			// assigned and is non-null.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal;}
		}
		
		private bool HairIdHasVal = false;
		public int _HairId;
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"HairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HairId
		{
			get { return _HairId; }
			set { _HairId = value;  HairIdHasVal = true;}
		}
		public bool HairIdSpecified
		{
			get { var tmp = HairId; return HairIdHasVal;}
		}
		
		private bool SexHasVal = false;
		public int _Sex;
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value;  SexHasVal = true;}
		}
		public bool SexSpecified
		{
			get { var tmp = Sex; return SexHasVal;}
		}
		
		private bool IsRobotHasVal = false;
		public bool _IsRobot;
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"IsRobot")]
		public bool IsRobot
		{
			get { return _IsRobot; }
			set { _IsRobot = value;  IsRobotHasVal = true;}
		}
		public bool IsRobotSpecified
		{
			get { var tmp = IsRobot; return IsRobotHasVal;}
		}
		/// <summary>
		/// The list field is initialised inline, so it is never null on a new instance and needs no
		/// presence flag. An empty list contributes nothing under tag 16. Each element is written
		/// as its own tag-16 entry, and deserialization adds the read items to this list.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(16, Name=@"AvatarColorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Garrevex.AvatarColorInfo> AvatarColorInfo = new List<Garrevex.AvatarColorInfo>();
	}
	// proto_code: 394
	
	[global::MessageAttribute((ushort)394)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_BuildTeam_Ask
	{
		/// <summary>
		/// This attribute gives no DataFormat. For an int, protobuf-net's default encoding is the
		/// same twos-complement varint the other members request explicitly, so TargetId encodes
		/// like them. An instance whose TargetId was never set carries no fields at all.
		/// </summary>
		private bool TargetIdHasVal = false;
		public int _TargetId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"TargetId")]
		public int TargetId
		{
			get { return _TargetId; }
			set { _TargetId = value;  TargetIdHasVal = true;}
		}
		public bool TargetIdSpecified
		{
			get { var tmp = TargetId; return TargetIdHasVal;}
		}
	}
	// proto_code: 395
	
	[global::MessageAttribute((ushort)395)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_JoinTeam
	{
		
		/// <summary>
		/// GC_JoinTeam marks tags 1 to 7 as required. Tag 8 is the member list declared further
		/// down, and tag 9 (MoveSpeed) is optional.
		/// </summary>
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamId
		{
			get { return _TeamId; }
			set { _TeamId = value;  TeamIdHasVal = true;}
		}
		public bool TeamIdSpecified
		{
			get { var tmp = TeamId; return TeamIdHasVal;}
		}
		
		private bool LeaderGuidHasVal = false;
		public long _LeaderGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LeaderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LeaderGuid
		{
			get { return _LeaderGuid; }
			set { _LeaderGuid = value;  LeaderGuidHasVal = true;}
		}
		public bool LeaderGuidSpecified
		{
			get { var tmp = LeaderGuid; return LeaderGuidHasVal;}
		}
		
		private bool TargetIdHasVal = false;
		public int _TargetId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TargetId
		{
			get { return _TargetId; }
			set { _TargetId = value;  TargetIdHasVal = true;}
		}
		public bool TargetIdSpecified
		{
			get { var tmp = TargetId; return TargetIdHasVal;}
		}
		
		/// <summary>
		/// MinLimit and MaxLimit are stored exactly as assigned. Nothing in this class relates one
		/// to the other, so any ordering between them is up to the code that fills or reads the
		/// message.
		/// </summary>
		private bool MinLimitHasVal = false;
		public int _MinLimit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MinLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MinLimit
		{
			get { return _MinLimit; }
			set { _MinLimit = value;  MinLimitHasVal = true;}
		}
		public bool MinLimitSpecified
		{
			get { var tmp = MinLimit; return MinLimitHasVal;}
		}
		
		private bool MaxLimitHasVal = false;
		public int _MaxLimit;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"MaxLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxLimit
		{
			get { return _MaxLimit; }
			set { _MaxLimit = value;  MaxLimitHasVal = true;}
		}
		public bool MaxLimitSpecified
		{
			get { var tmp = MaxLimit; return MaxLimitHasVal;}
		}
		
		private bool AutoMatchHasVal = false;
		public bool _AutoMatch;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"AutoMatch")]
		public bool AutoMatch
		{
			get { return _AutoMatch; }
			set { _AutoMatch = value;  AutoMatchHasVal = true;}
		}
		public bool AutoMatchSpecified
		{
			get { var tmp = AutoMatch; return AutoMatchHasVal;}
		}
		
		private bool TeamShipIdHasVal = false;
		public int _TeamShipId;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"TeamShipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamShipId
		{
			get { return _TeamShipId; }
			set { _TeamShipId = value;  TeamShipIdHasVal = true;}
		}
		public bool TeamShipIdSpecified
		{
			get { var tmp = TeamShipId; return TeamShipIdHasVal;}
		}
		
		private bool MoveSpeedHasVal = false;
		public float _MoveSpeed;
		/// <summary>
		/// FixedSize writes the float as four bytes regardless of its value. If MoveSpeed was never
		/// set it reads back as 0f with MoveSpeedSpecified false, so check the flag to tell an
		/// absent speed from an explicit zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float MoveSpeed
		{
			get { return _MoveSpeed; }
			set { _MoveSpeed = value;  MoveSpeedHasVal = true;}
		}
		public bool MoveSpeedSpecified
		{
			get { var tmp = MoveSpeed; return MoveSpeedHasVal;}
		}
		/// <summary>
		/// Holds one full TeamMemberInfo per member under tag 8. Each element carries its own
		/// presence flags, so members may specify different subsets of the optional fields. The
		/// list is initialised empty and is never null after construction.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name=@"TeamMemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Garrevex.TeamMemberInfo> TeamMemData = new List<Garrevex.TeamMemberInfo>();
	}
	// proto_code: 396
	
	[global::MessageAttribute((ushort)396)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_AddTeamMember
	{
		
		/// <summary>
		/// GC_AddTeamMember carries a single TeamMemberInfo rather than a list. That record is
		/// marked required, while LoginJoin is optional.
		/// </summary>
		private bool TeamMemDataHasVal = false;
		public Garrevex.TeamMemberInfo _TeamMemData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TeamMemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Garrevex.TeamMemberInfo TeamMemData
		{
			get { return _TeamMemData; }
			set { _TeamMemData = value;  TeamMemDataHasVal = true;}
		}
		public bool TeamMemDataSpecified
		{
			// TeamMemDataSpecified is true only when the TeamMemData property was assigned a
			// non-null record. Setting _TeamMemData directly, or assigning null, leaves it false.
			get { return TeamMemData != null && TeamMemDataHasVal;}
		}
		
		private bool LoginJoinHasVal = false;
		/// <summary>
		/// LoginJoin is optional. If it is left unassigned, nothing is sent for tag 2, and the
		/// reader gets false with LoginJoinSpecified false.
		/// </summary>
		public bool _LoginJoin;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"LoginJoin")]
		public bool LoginJoin
		{
			get { return _LoginJoin; }
			set { _LoginJoin = value;  LoginJoinHasVal = true;}
		}
		public bool LoginJoinSpecified
		{
			get { var tmp = LoginJoin; return LoginJoinHasVal;}
		}
	}
	// proto_code: 397
	
	[global::MessageAttribute((ushort)397)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_DismissTeam_Ask
	{
	}
	// proto_code: 398
	
	[global::MessageAttribute((ushort)398)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_DismissTeam
	{
		
		/// <summary>
		/// Field numbers are scoped to each contract class. MoveSpeed uses tag 1 here and tag 9 in
		/// GC_JoinTeam, and the two do not interact.
		/// </summary>
		private bool MoveSpeedHasVal = false;
		public float _MoveSpeed;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float MoveSpeed
		{
			get { return _MoveSpeed; }
			set { _MoveSpeed = value;  MoveSpeedHasVal = true;}
		}
		public bool MoveSpeedSpecified
		{
			get { var tmp = MoveSpeed; return MoveSpeedHasVal;}
		}
	}
	// proto_code: 399
	
	[global::MessageAttribute((ushort)399)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_QuitTeam_Ask
	{
		
		/// <summary>
		/// The sole member of this message is a required user id under tag 1, with the same pattern
		/// and encoding as the other UserGuid members.
		/// </summary>
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
	}
	// proto_code: 400
	
	[global::MessageAttribute((ushort)400)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_QuitTeam
	{
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		/// <summary>
		/// SelfLeave is marked required. Assigning false still raises the flag, so the reader can
		/// rely on SelfLeaveSpecified to know the sender set it.
		/// </summary>
		private bool SelfLeaveHasVal = false;
		public bool _SelfLeave;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"SelfLeave")]
		public bool SelfLeave
		{
			get { return _SelfLeave; }
			set { _SelfLeave = value;  SelfLeaveHasVal = true;}
		}
		public bool SelfLeaveSpecified
		{
			get { var tmp = SelfLeave; return SelfLeaveHasVal;}
		}
		/// <summary>
		/// This TeamMemData uses the same name as the TeamMemberInfo list in GC_JoinTeam, but it
		/// holds only long ids. It is not marked packed, so each id is written with its own tag-3
		/// key. For example, three ids produce three key/varint pairs, and they are read back in
		/// the same order.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"TeamMemData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> TeamMemData = new List<long>();
	}
	// proto_code: 401
	
	[global::MessageAttribute((ushort)401)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestJoinTeam_Ask
	{
		
		/// <summary>
		/// Both members of CG_RequestJoinTeam_Ask are optional. An instance with neither property
		/// assigned serializes to an empty payload, and the reader sees 0 for both values with both
		/// Specified flags false.
		/// </summary>
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"TeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamId
		{
			get { return _TeamId; }
			set { _TeamId = value;  TeamIdHasVal = true;}
		}
		public bool TeamIdSpecified
		{
			get { var tmp = TeamId; return TeamIdHasVal;}
		}
	}
	// proto_code: 402
	
	[global::MessageAttribute((ushort)402)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_TeamApplicant
	{
		/// <summary>
		/// The request list is the only member and uses tag 4. No tags 1 to 3 are declared in this
		/// class, so protobuf-net would read past such fields in a payload without storing them.
		/// Each entry is a full TeamMemberInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name=@"RequestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Garrevex.TeamMemberInfo> RequestList = new List<Garrevex.TeamMemberInfo>();
	}
	// proto_code: 403
	
	[global::MessageAttribute((ushort)403)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestJoinTeam_Ret
	{
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		/// <summary>
		/// IsRefuse is optional. A reply that never assigns it sends only UserGuid, and the reader
		/// then sees IsRefuse false with IsRefuseSpecified false, which it can tell apart from an
		/// explicit false.
		/// </summary>
		private bool IsRefuseHasVal = false;
		public bool _IsRefuse;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"IsRefuse")]
		public bool IsRefuse
		{
			get { return _IsRefuse; }
			set { _IsRefuse = value;  IsRefuseHasVal = true;}
		}
		public bool IsRefuseSpecified
		{
			get { var tmp = IsRefuse; return IsRefuseHasVal;}
		}
	}
	// proto_code: 404
	
	[global::MessageAttribute((ushort)404)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ClearApplicant
	{
	}
	// proto_code: 405
	
	[global::MessageAttribute((ushort)405)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_InviteJoinTeam_Ask
	{
		
		/// <summary>
		/// The three members of CG_InviteJoinTeam_Ask are all marked required and use tags 1 to 3
		/// in the order declared.
		/// </summary>
		private bool InviteeGuidHasVal = false;
		public long _InviteeGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InviteeGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long InviteeGuid
		{
			get { return _InviteeGuid; }
			set { _InviteeGuid = value;  InviteeGuidHasVal = true;}
		}
		public bool InviteeGuidSpecified
		{
			get { var tmp = InviteeGuid; return InviteeGuidHasVal;}
		}
		
		/// <summary>
		/// InviteeName counts as specified only when it was assigned through the property and is
		/// non-null.
		/// </summary>
		private bool InviteeNameHasVal = false;
		public string _InviteeName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InviteeName")]
		public string InviteeName
		{
			get { return _InviteeName; }
			set { _InviteeName = value;  InviteeNameHasVal = true;}
		}
		public bool InviteeNameSpecified
		{
			get { return InviteeName != null && InviteeNameHasVal;}
		}
		
		/// <summary>
		/// The spelling InviteeTargetid in Name is only metadata. The binary payload carries tag 3
		/// and the value, never the name text.
		/// </summary>
		private bool InviteeTargetidHasVal = false;
		public int _InviteeTargetid;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"InviteeTargetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int InviteeTargetid
		{
			get { return _InviteeTargetid; }
			set { _InviteeTargetid = value;  InviteeTargetidHasVal = true;}
		}
		public bool InviteeTargetidSpecified
		{
			get { var tmp = InviteeTargetid; return InviteeTargetidHasVal;}
		}
	}
	// proto_code: 406
	
	[global::MessageAttribute((ushort)406)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_TeamInvite
	{
		
		/// <summary>
		/// In GC_TeamInvite the name is tag 1 and the guid is tag 2, the reverse of
		/// CG_InviteJoinTeam_Ask. Tags 1 to 3 are marked required and tags 4 to 10 optional.
		/// </summary>
		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserName")]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value;  UserNameHasVal = true;}
		}
		public bool UserNameSpecified
		{
			get { return UserName != null && UserNameHasVal;}
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"TeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamId
		{
			get { return _TeamId; }
			set { _TeamId = value;  TeamIdHasVal = true;}
		}
		public bool TeamIdSpecified
		{
			get { var tmp = TeamId; return TeamIdHasVal;}
		}
		
		/// <summary>
		/// SenderGuid is optional. Unlike in CG_InviteJoinTeam_Ret, where SenderGuid is a required
		/// tag 2, here it sits under optional tag 4.
		/// </summary>
		private bool SenderGuidHasVal = false;
		public long _SenderGuid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SenderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long SenderGuid
		{
			get { return _SenderGuid; }
			set { _SenderGuid = value;  SenderGuidHasVal = true;}
		}
		public bool SenderGuidSpecified
		{
			get { var tmp = SenderGuid; return SenderGuidHasVal;}
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value;  LevelHasVal = true;}
		}
		public bool LevelSpecified
		{
			get { var tmp = Level; return LevelHasVal;}
		}
		
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MenPai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value;  MenPaiHasVal = true;}
		}
		public bool MenPaiSpecified
		{
			get { var tmp = MenPai; return MenPaiHasVal;}
		}
		
		private bool TeamTargetIdHasVal = false;
		public int _TeamTargetId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"TeamTargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamTargetId
		{
			get { return _TeamTargetId; }
			set { _TeamTargetId = value;  TeamTargetIdHasVal = true;}
		}
		public bool TeamTargetIdSpecified
		{
			get { var tmp = TeamTargetId; return TeamTargetIdHasVal;}
		}
		
		/// <summary>
		/// As in GC_JoinTeam, MinLimit and MaxLimit are stored independently, with no relation
		/// enforced between them. Here both are optional, so each can be present without the other.
		/// </summary>
		private bool MinLimitHasVal = false;
		public int _MinLimit;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MinLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MinLimit
		{
			get { return _MinLimit; }
			set { _MinLimit = value;  MinLimitHasVal = true;}
		}
		public bool MinLimitSpecified
		{
			get { var tmp = MinLimit; return MinLimitHasVal;}
		}
		
		private bool MaxLimitHasVal = false;
		public int _MaxLimit;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MaxLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxLimit
		{
			get { return _MaxLimit; }
			set { _MaxLimit = value;  MaxLimitHasVal = true;}
		}
		public bool MaxLimitSpecified
		{
			get { var tmp = MaxLimit; return MaxLimitHasVal;}
		}
		
		/// <summary>
		/// Sex is the last optional member, under tag 10. If it was never assigned it reads back as
		/// 0 with SexSpecified false.
		/// </summary>
		private bool SexHasVal = false;
		public int _Sex;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value;  SexHasVal = true;}
		}
		public bool SexSpecified
		{
			get { var tmp = Sex; return SexHasVal;}
		}
	}
	// proto_code: 407
	
	[global::MessageAttribute((ushort)407)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_InviteJoinTeam_Ret
	{
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"TeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TeamId
		{
			get { return _TeamId; }
			set { _TeamId = value;  TeamIdHasVal = true;}
		}
		public bool TeamIdSpecified
		{
			get { var tmp = TeamId; return TeamIdHasVal;}
		}
		
		/// <summary>
		/// SenderGuid is required here and uses tag 2. It is a separate field from the optional
		/// tag-4 SenderGuid in GC_TeamInvite, because tags are scoped to each class.
		/// </summary>
		private bool SenderGuidHasVal = false;
		public long _SenderGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SenderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long SenderGuid
		{
			get { return _SenderGuid; }
			set { _SenderGuid = value;  SenderGuidHasVal = true;}
		}
		public bool SenderGuidSpecified
		{
			get { var tmp = SenderGuid; return SenderGuidHasVal;}
		}
		
		/// <summary>
		/// InviteResult is a required bool. Assigning false raises the flag just as true does, so
		/// InviteResultSpecified reports that a result was set, not which result.
		/// </summary>
		private bool InviteResultHasVal = false;
		public bool _InviteResult;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"InviteResult")]
		public bool InviteResult
		{
			get { return _InviteResult; }
			set { _InviteResult = value;  InviteResultHasVal = true;}
		}
		public bool InviteResultSpecified
		{
			get { var tmp = InviteResult; return InviteResultHasVal;}
		}
	}
	// proto_code: 408
	
	[global::MessageAttribute((ushort)408)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_AppointLeader_Ask
	{
		
		private bool NewLeaderGuidHasVal = false;
		public long _NewLeaderGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"NewLeaderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NewLeaderGuid
		{
			get { return _NewLeaderGuid; }
			set { _NewLeaderGuid = value;  NewLeaderGuidHasVal = true;}
		}
		public bool NewLeaderGuidSpecified
		{
			get { var tmp = NewLeaderGuid; return NewLeaderGuidHasVal;}
		}
	}
	// proto_code: 409
	
	[global::MessageAttribute((ushort)409)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_LeaderChange
	{
		
		/// <summary>
		/// GC_LeaderChange pairs a single required leader id (tag 1) with a list of member ids (tag
		/// 2).
		/// </summary>
		private bool LeaderGuidHasVal = false;
		public long _LeaderGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"LeaderGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LeaderGuid
		{
			get { return _LeaderGuid; }
			set { _LeaderGuid = value;  LeaderGuidHasVal = true;}
		}
		public bool LeaderGuidSpecified
		{
			get { var tmp = LeaderGuid; return LeaderGuidHasVal;}
		}
		/// <summary>
		/// The list is initialised empty and is not packed, so each id is written under its own
		/// tag-2 key. Ids are read back in the order they were written, so list order survives the
		/// round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"MemberList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> MemberList = new List<long>();
	}
	// proto_code: 410
	
	[global::MessageAttribute((ushort)410)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ChangeMemberPosition_Ask
	{
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		/// <summary>
		/// Position is a required int. The class stores any value assigned, including negative
		/// ones, and places no range on it.
		/// </summary>
		private bool PositionHasVal = false;
		public int _Position;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Position
		{
			get { return _Position; }
			set { _Position = value;  PositionHasVal = true;}
		}
		public bool PositionSpecified
		{
			get { var tmp = Position; return PositionHasVal;}
		}
	}
	// proto_code: 411
	
	[global::MessageAttribute((ushort)411)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_MemberPosChange
	{
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value;  UserGuidHasVal = true;}
		}
		public bool UserGuidSpecified
		{
			get { var tmp = UserGuid; return UserGuidHasVal;}
		}
		
		/// <summary>
		/// GC_MemberPosChange declares the same two members with the same tags and encodings as
		/// CG_ChangeMemberPosition_Ask. The user id and position values therefore map field for
		/// field between the two messages.
		/// </summary>
		private bool PositionHasVal = false;
		public int _Position;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Position
		{
			get { return _Position; }
			set { _Position = value;  PositionHasVal = true;}
		}
		public bool PositionSpecified
		{
			get { var tmp = Position; return PositionHasVal;}
		}
	}
	// proto_code: 412
	
	[global::MessageAttribute((ushort)412)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestBecomeLeader_Ask
	{
	}
}
