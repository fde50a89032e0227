/*
 * Declares protobuf-net message contracts, each tagged with a MessageAttribute id from 18 to 26,
 * that carry object identifiers, coordinates, movement paths and state values. Every non-list
 * member uses one pattern: a public backing field, a private flag, a property carrying the
 * ProtoMember tag whose setter stores the value and raises the flag, and a read-only Specified
 * property that returns the flag. The tag sits on the property, so the serializer reads and writes
 * through it, and members read from the wire get their flag set too. Repeated members are plain
 * list fields with no flag. The classes only hold data; nothing here sends, receives or validates
 * them.
 */
namespace Garrevex
{
		/// <summary>
		/// Message id 18. Members use tags 1 through 41 except 9, and declaration order differs
		/// from tag order: bindchildren (17), ImpactId (29) and DamageList (39) sit between
		/// lower-numbered members. The tag, not the position in the class, identifies a member on
		/// the wire, so renumbering or reusing a tag breaks compatibility with peers built on the
		/// current numbering.
		/// </summary>
		[global::MessageAttribute(18)]
		[global::ProtoBuf.ProtoContract()]
		public class GC_CREATE_NPC 
		{
		
			/// <summary>
			/// Raised only by the serverId setter and false on a fresh instance, so
			/// serverIdSpecified reads false until a value is assigned through the property or read
			/// from the wire.
			/// </summary>
			private bool serverIdHasVal;
			/// <summary>
			/// Public backing field: writing _serverId directly stores the value without raising
			/// serverIdHasVal, so serverIdSpecified keeps reporting false. Assign through serverId
			/// when the flag matters; the same holds for every underscore field in this file.
			/// </summary>
			public int _serverId;

			/// <summary>
			/// IsRequired = true marks this tag as required in the contract; the property, not the
			/// field, carries the tag, so the serializer goes through the setter below.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int serverId
			{
				get { return _serverId; }
				// The flag is raised for any assigned value, including the default: after serverId
				// = 0 the value is 0 and serverIdSpecified is true, which is how an explicit zero
				// is told apart from a member never touched.
				set 
				{ 
					_serverId = value;
					serverIdHasVal = true;
				}
			}
			/// <summary>
			/// Read-only, and no code here ever lowers the flag, so once set it stays true for the
			/// life of the instance.
			/// </summary>
			public bool serverIdSpecified
			{
				get { return serverIdHasVal; }
			}
			private bool sceneInstHasVal;
			public int _sceneInst;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int sceneInst
			{
				get { return _sceneInst; }
				set 
				{ 
					_sceneInst = value;
					sceneInstHasVal = true;
				}
			}
			public bool sceneInstSpecified
			{
				get { return sceneInstHasVal; }
			}
			private bool sceneClassHasVal;
			public int _sceneClass;

			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int sceneClass
			{
				get { return _sceneClass; }
				set 
				{ 
					_sceneClass = value;
					sceneClassHasVal = true;
				}
			}
			public bool sceneClassSpecified
			{
				get { return sceneClassHasVal; }
			}
			private bool dataIdHasVal;
			public int _dataId;

			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int dataId
			{
				get { return _dataId; }
				set 
				{ 
					_dataId = value;
					dataIdHasVal = true;
				}
			}
			public bool dataIdSpecified
			{
				get { return dataIdHasVal; }
			}
			private bool posXHasVal;
			public float _posX;

			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public float posX
			{
				get { return _posX; }
				set 
				{ 
					_posX = value;
					posXHasVal = true;
				}
			}
			public bool posXSpecified
			{
				get { return posXHasVal; }
			}
			private bool posZHasVal;
			public float _posZ;

			[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
			public float posZ
			{
				get { return _posZ; }
				set 
				{ 
					_posZ = value;
					posZHasVal = true;
				}
			}
			public bool posZSpecified
			{
				get { return posZHasVal; }
			}
			private bool curforceHasVal;
			public int _curforce;

			[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
			public int curforce
			{
				get { return _curforce; }
				set 
				{ 
					_curforce = value;
					curforceHasVal = true;
				}
			}
			public bool curforceSpecified
			{
				get { return curforceHasVal; }
			}
			private bool nameHasVal;
			public string _name;

			[global::ProtoBuf.ProtoMember(8, IsRequired=true)]
			public string name
			{
				get { return _name; }
				set 
				{ 
					_name = value;
					nameHasVal = true;
				}
			}
			/// <summary>
			/// Unlike the value-type members, this also requires a non-null name: name = null
			/// raises nameHasVal, yet nameSpecified still returns false. OwnerName and KingData
			/// follow the same rule.
			/// </summary>
			public bool nameSpecified
			{
				get { return name != null && nameHasVal; }
			}
			/// <summary>
			/// Repeated member with no HasVal flag or Specified property; the initializer makes a
			/// new instance start with an empty list rather than null, so callers can Add without a
			/// null check. Reassigning the field to null removes that guarantee.
			/// </summary>
			[global::ProtoBuf.ProtoMember(17)]
			public System.Collections.Generic.List<int> bindchildren = new System.Collections.Generic.List<int>();
			/// <summary>
			/// facedir takes tag 10 although it is declared after tag 17; go by the tag number, not
			/// by neighbouring members.
			/// </summary>
			private bool facedirHasVal;
			public float _facedir;

			[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
			public float facedir
			{
				get { return _facedir; }
				set 
				{ 
					_facedir = value;
					facedirHasVal = true;
				}
			}
			public bool facedirSpecified
			{
				get { return facedirHasVal; }
			}
			private bool movespeedHasVal;
			public float _movespeed;

			[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
			public float movespeed
			{
				get { return _movespeed; }
				set 
				{ 
					_movespeed = value;
					movespeedHasVal = true;
				}
			}
			public bool movespeedSpecified
			{
				get { return movespeedHasVal; }
			}
		
			private bool ModelVisualIDHasVal;
			public int _ModelVisualID;

			/// <summary>
			/// IsRequired = false for tags 12 through 15: these members are optional in the
			/// contract, and ModelVisualIDSpecified is how a reader tells an absent value from a
			/// real 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
			public int ModelVisualID
			{
				get { return _ModelVisualID; }
				set 
				{ 
					_ModelVisualID = value;
					ModelVisualIDHasVal = true;
				}
			}
			public bool ModelVisualIDSpecified
			{
				get { return ModelVisualIDHasVal; }
			}
			private bool WeaponModelIDHasVal;
			public int _WeaponModelID;

			[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
			public int WeaponModelID
			{
				get { return _WeaponModelID; }
				set 
				{ 
					_WeaponModelID = value;
					WeaponModelIDHasVal = true;
				}
			}
			public bool WeaponModelIDSpecified
			{
				get { return WeaponModelIDHasVal; }
			}
			private bool ProfessionHasVal;
			public int _Profession;

			[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
			public int Profession
			{
				get { return _Profession; }
				set 
				{ 
					_Profession = value;
					ProfessionHasVal = true;
				}
			}
			public bool ProfessionSpecified
			{
				get { return ProfessionHasVal; }
			}
			private bool stealthLeveHasVal;
			public int _stealthLeve;

			[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
			public int stealthLeve
			{
				get { return _stealthLeve; }
				set 
				{ 
					_stealthLeve = value;
					stealthLeveHasVal = true;
				}
			}
			public bool stealthLeveSpecified
			{
				get { return stealthLeveHasVal; }
			}
		
			private bool bindparentHasVal;
			public int _bindparent;

			/// <summary>
			/// Back to IsRequired = true at tag 16; required and optional members are interleaved
			/// throughout this class, so check each attribute rather than assuming by position.
			/// </summary>
			[global::ProtoBuf.ProtoMember(16, IsRequired = true)]
			public int bindparent
			{
				get { return _bindparent; }
				set 
				{ 
					_bindparent = value;
					bindparentHasVal = true;
				}
			}
			public bool bindparentSpecified
			{
				get { return bindparentHasVal; }
			}
		
			private bool CombatStateHasVal;
			public int _CombatState;

			[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
			public int CombatState
			{
				get { return _CombatState; }
				set 
				{ 
					_CombatState = value;
					CombatStateHasVal = true;
				}
			}
			public bool CombatStateSpecified
			{
				get { return CombatStateHasVal; }
			}
			private bool isDieHasVal;
			public bool _isDie;

			/// <summary>
			/// bool member: isDie = false still raises isDieHasVal, so isDieSpecified separates an
			/// explicit false from a member that was never set.
			/// </summary>
			[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
			public bool isDie
			{
				get { return _isDie; }
				set 
				{ 
					_isDie = value;
					isDieHasVal = true;
				}
			}
			public bool isDieSpecified
			{
				get { return isDieHasVal; }
			}
			private bool BornEndTimeHasVal;
			public long _BornEndTime;

			/// <summary>
			/// long rather than int, like OwnerId, LifeEndTime, HpMax and CurHp; narrowing any of
			/// these to int would truncate values beyond about 2.1 billion.
			/// </summary>
			[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
			public long BornEndTime
			{
				get { return _BornEndTime; }
				set 
				{ 
					_BornEndTime = value;
					BornEndTimeHasVal = true;
				}
			}
			public bool BornEndTimeSpecified
			{
				get { return BornEndTimeHasVal; }
			}
			private bool posYHasVal;
			public float _posY;

			/// <summary>
			/// posY uses tag 21, far from posX (5) and posZ (6); when mapping the three
			/// coordinates, go by tag, not by neighbours.
			/// </summary>
			[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
			public float posY
			{
				get { return _posY; }
				set 
				{ 
					_posY = value;
					posYHasVal = true;
				}
			}
			public bool posYSpecified
			{
				get { return posYHasVal; }
			}
			private bool MoveTargetPosXHasVal;
			public float _MoveTargetPosX;

			[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
			public float MoveTargetPosX
			{
				get { return _MoveTargetPosX; }
				set 
				{ 
					_MoveTargetPosX = value;
					MoveTargetPosXHasVal = true;
				}
			}
			public bool MoveTargetPosXSpecified
			{
				get { return MoveTargetPosXHasVal; }
			}
			private bool MoveTargetPosZHasVal;
			public float _MoveTargetPosZ;

			[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
			public float MoveTargetPosZ
			{
				get { return _MoveTargetPosZ; }
				set 
				{ 
					_MoveTargetPosZ = value;
					MoveTargetPosZHasVal = true;
				}
			}
			public bool MoveTargetPosZSpecified
			{
				get { return MoveTargetPosZHasVal; }
			}
			private bool OwnerNameHasVal;
			public string _OwnerName;

			[global::ProtoBuf.ProtoMember(24, IsRequired=false)]
			public string OwnerName
			{
				get { return _OwnerName; }
				set 
				{ 
					_OwnerName = value;
					OwnerNameHasVal = true;
				}
			}
			/// <summary>
			/// Same null rule as nameSpecified: OwnerName = null leaves OwnerNameSpecified false
			/// even though the setter ran.
			/// </summary>
			public bool OwnerNameSpecified
			{
				get { return OwnerName != null && OwnerNameHasVal; }
			}
			private bool OwnerIdHasVal;
			public long _OwnerId;

			[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
			public long OwnerId
			{
				get { return _OwnerId; }
				set 
				{ 
					_OwnerId = value;
					OwnerIdHasVal = true;
				}
			}
			public bool OwnerIdSpecified
			{
				get { return OwnerIdHasVal; }
			}
			private bool OwnerTeamIdHasVal;
			public int _OwnerTeamId;

			[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
			public int OwnerTeamId
			{
				get { return _OwnerTeamId; }
				set 
				{ 
					_OwnerTeamId = value;
					OwnerTeamIdHasVal = true;
				}
			}
			public bool OwnerTeamIdSpecified
			{
				get { return OwnerTeamIdHasVal; }
			}
			/// <summary>
			/// Tag 29 is declared before tags 27 and 28; like bindchildren it is a list field with
			/// no Specified flag and starts empty.
			/// </summary>
			[global::ProtoBuf.ProtoMember(29)]
			public System.Collections.Generic.List<int> ImpactId = new System.Collections.Generic.List<int>();
			private bool SkillExIdHasVal;
			public int _SkillExId;

			[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
			public int SkillExId
			{
				get { return _SkillExId; }
				set 
				{ 
					_SkillExId = value;
					SkillExIdHasVal = true;
				}
			}
			public bool SkillExIdSpecified
			{
				get { return SkillExIdHasVal; }
			}
			private bool SkillTargetIdHasVal;
			public int _SkillTargetId;

			[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
			public int SkillTargetId
			{
				get { return _SkillTargetId; }
				set 
				{ 
					_SkillTargetId = value;
					SkillTargetIdHasVal = true;
				}
			}
			public bool SkillTargetIdSpecified
			{
				get { return SkillTargetIdHasVal; }
			}
			private bool StartAnimaIdHasVal;
			public int _StartAnimaId;

			[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
			public int StartAnimaId
			{
				get { return _StartAnimaId; }
				set 
				{ 
					_StartAnimaId = value;
					StartAnimaIdHasVal = true;
				}
			}
			public bool StartAnimaIdSpecified
			{
				get { return StartAnimaIdHasVal; }
			}
			private bool bindTypeHasVal;
			public int _bindType;

			/// <summary>
			/// bindType, tag 31, is required, while tags 27, 28 and 30 around it are optional.
			/// </summary>
			[global::ProtoBuf.ProtoMember(31, IsRequired = true)]
			public int bindType
			{
				get { return _bindType; }
				set 
				{ 
					_bindType = value;
					bindTypeHasVal = true;
				}
			}
			public bool bindTypeSpecified
			{
				get { return bindTypeHasVal; }
			}
			private bool LevelHasVal;
			public int _Level;

			[global::ProtoBuf.ProtoMember(32, IsRequired = true)]
			public int Level
			{
				get { return _Level; }
				set 
				{ 
					_Level = value;
					LevelHasVal = true;
				}
			}
			public bool LevelSpecified
			{
				get { return LevelHasVal; }
			}
			private bool LifeEndTimeHasVal;
			public long _LifeEndTime;

			[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
			public long LifeEndTime
			{
				get { return _LifeEndTime; }
				set 
				{ 
					_LifeEndTime = value;
					LifeEndTimeHasVal = true;
				}
			}
			public bool LifeEndTimeSpecified
			{
				get { return LifeEndTimeHasVal; }
			}
			private bool HpMaxHasVal;
			public long _HpMax;

			/// <summary>
			/// HpMax and CurHp are independent required longs; nothing in this class keeps CurHp at
			/// or below HpMax or above zero.
			/// </summary>
			[global::ProtoBuf.ProtoMember(34, IsRequired = true)]
			public long HpMax
			{
				get { return _HpMax; }
				set 
				{ 
					_HpMax = value;
					HpMaxHasVal = true;
				}
			}
			public bool HpMaxSpecified
			{
				get { return HpMaxHasVal; }
			}
			private bool CurHpHasVal;
			public long _CurHp;

			[global::ProtoBuf.ProtoMember(35, IsRequired = true)]
			public long CurHp
			{
				get { return _CurHp; }
				set 
				{ 
					_CurHp = value;
					CurHpHasVal = true;
				}
			}
			public bool CurHpSpecified
			{
				get { return CurHpHasVal; }
			}
			private bool WorldBossAwardObjIdHasVal;
			public int _WorldBossAwardObjId;

			/// <summary>
			/// WorldBossAwardObjId is required, though its neighbours at tags 33 and 37 are
			/// optional.
			/// </summary>
			[global::ProtoBuf.ProtoMember(36, IsRequired = true)]
			public int WorldBossAwardObjId
			{
				get { return _WorldBossAwardObjId; }
				set 
				{ 
					_WorldBossAwardObjId = value;
					WorldBossAwardObjIdHasVal = true;
				}
			}
			public bool WorldBossAwardObjIdSpecified
			{
				get { return WorldBossAwardObjIdHasVal; }
			}
			/// <summary>
			/// Tag 39, declared ahead of 37 and 38. Holds WorldBossDamageUnit entries; this class
			/// only stores them and does no counting or sorting.
			/// </summary>
			[global::ProtoBuf.ProtoMember(39)]
			public System.Collections.Generic.List<Garrevex.WorldBossDamageUnit> DamageList = new System.Collections.Generic.List<Garrevex.WorldBossDamageUnit>();
			private bool ParentRolebaseIdHasVal;
			public int _ParentRolebaseId;

			[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
			public int ParentRolebaseId
			{
				get { return _ParentRolebaseId; }
				set 
				{ 
					_ParentRolebaseId = value;
					ParentRolebaseIdHasVal = true;
				}
			}
			public bool ParentRolebaseIdSpecified
			{
				get { return ParentRolebaseIdHasVal; }
			}
			private bool KingDataHasVal;
			public Garrevex.WELTATROKingAvatarData _KingData;

			[global::ProtoBuf.ProtoMember(38, IsRequired=false)]
			public Garrevex.WELTATROKingAvatarData KingData
			{
				get { return _KingData; }
				set 
				{ 
					_KingData = value;
					KingDataHasVal = true;
				}
			}
			/// <summary>
			/// KingData is an object reference: KingDataSpecified needs both a non-null value and a
			/// prior assignment through the setter, so setting _KingData directly to a new object
			/// still leaves it false.
			/// </summary>
			public bool KingDataSpecified
			{
				get { return KingData != null && KingDataHasVal; }
			}
			private bool CopySceneNPCInSceneIDHasVal;
			public int _CopySceneNPCInSceneID;

			/// <summary>
			/// Required at tag 40, although it follows optional tags 37 and 38 and the list at 39.
			/// </summary>
			[global::ProtoBuf.ProtoMember(40, IsRequired = true)]
			public int CopySceneNPCInSceneID
			{
				get { return _CopySceneNPCInSceneID; }
				set 
				{ 
					_CopySceneNPCInSceneID = value;
					CopySceneNPCInSceneIDHasVal = true;
				}
			}
			public bool CopySceneNPCInSceneIDSpecified
			{
				get { return CopySceneNPCInSceneIDHasVal; }
			}
			private bool RobotIdHasVal;
			public int _RobotId;

			/// <summary>
			/// Tag 41 is the highest in this class; a new member needs a tag number that no member
			/// here already uses.
			/// </summary>
			[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
			public int RobotId
			{
				get { return _RobotId; }
				set 
				{ 
					_RobotId = value;
					RobotIdHasVal = true;
				}
			}
			public bool RobotIdSpecified
			{
				get { return RobotIdHasVal; }
			}
		}
		/// <summary>
		/// Message id 19 with one required member at tag 1 named serverId, the same name and tag as
		/// the first member of GC_CREATE_NPC and GC_SYNC_POS; GC_MOVE calls tag 1 serverid and
		/// GC_TELEMOVE calls it objId, so code copying between these messages must map the names by
		/// hand.
		/// </summary>
		[global::MessageAttribute(19)]
		[global::ProtoBuf.ProtoContract()]
		public class GC_DELETE_OBJ 
		{
		
			private bool serverIdHasVal;
			public int _serverId;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int serverId
			{
				get { return _serverId; }
				set 
				{ 
					_serverId = value;
					serverIdHasVal = true;
				}
			}
			public bool serverIdSpecified
			{
				get { return serverIdHasVal; }
			}
		}
		/// <summary>
		/// Message id 20. Carries posX and posZ at tags 1 and 2 with no Y coordinate and no
		/// identifier, unlike GC_SYNC_POS, which puts serverId at tag 1 and shifts the coordinates
		/// to tags 2 and 3.
		/// </summary>
		[global::MessageAttribute(20)]
		[global::ProtoBuf.ProtoContract()]
		public class CG_SYNC_POS 
		{
		
			private bool posXHasVal;
			public float _posX;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public float posX
			{
				get { return _posX; }
				set 
				{ 
					_posX = value;
					posXHasVal = true;
				}
			}
			public bool posXSpecified
			{
				get { return posXHasVal; }
			}
			private bool posZHasVal;
			public float _posZ;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float posZ
			{
				get { return _posZ; }
				set 
				{ 
					_posZ = value;
					posZHasVal = true;
				}
			}
			public bool posZSpecified
			{
				get { return posZHasVal; }
			}
			private bool ismoviongHasVal;
			public int _ismoviong;

			/// <summary>
			/// ismoviong is an int, not a bool; this class places no limit on its values, so any
			/// int passes through unchanged.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int ismoviong
			{
				get { return _ismoviong; }
				set 
				{ 
					_ismoviong = value;
					ismoviongHasVal = true;
				}
			}
			public bool ismoviongSpecified
			{
				get { return ismoviongHasVal; }
			}
		}
		/// <summary>
		/// Message id 21. Same coordinate names as CG_SYNC_POS but at tags 2 and 3, because tag 1
		/// holds serverId; the two classes are not interchangeable on the wire.
		/// </summary>
		[global::MessageAttribute(21)]
		[global::ProtoBuf.ProtoContract()]
		public class GC_SYNC_POS 
		{
		
			private bool serverIdHasVal;
			public int _serverId;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int serverId
			{
				get { return _serverId; }
				set 
				{ 
					_serverId = value;
					serverIdHasVal = true;
				}
			}
			public bool serverIdSpecified
			{
				get { return serverIdHasVal; }
			}
			private bool posXHasVal;
			public float _posX;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float posX
			{
				get { return _posX; }
				set 
				{ 
					_posX = value;
					posXHasVal = true;
				}
			}
			public bool posXSpecified
			{
				get { return posXHasVal; }
			}
			private bool posZHasVal;
			public float _posZ;

			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public float posZ
			{
				get { return _posZ; }
				set 
				{ 
					_posZ = value;
					posZHasVal = true;
				}
			}
			public bool posZSpecified
			{
				get { return posZHasVal; }
			}
		}
		/// <summary>
		/// Message id 22. poscount and the posx and posz lists are separate members: the class does
		/// not check that poscount equals either list's Count or that the two lists have the same
		/// length, so code building a path of three points has to add three values to each list and
		/// set poscount = 3 itself.
		/// </summary>
		[global::MessageAttribute(22)]
		[global::ProtoBuf.ProtoContract()]
		public class CG_MOVE 
		{
		
			private bool poscountHasVal;
			public int _poscount;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int poscount
			{
				get { return _poscount; }
				set 
				{ 
					_poscount = value;
					poscountHasVal = true;
				}
			}
			public bool poscountSpecified
			{
				get { return poscountHasVal; }
			}
			/// <summary>
			/// Repeated float list at tag 2 that starts empty; entries keep the order in which they
			/// are added, which is the order they are written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2)]
			public System.Collections.Generic.List<float> posx = new System.Collections.Generic.List<float>();
			[global::ProtoBuf.ProtoMember(3)]
			public System.Collections.Generic.List<float> posz = new System.Collections.Generic.List<float>();
			private bool SceneIdHasVal;
			public int _SceneId;

			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int SceneId
			{
				get { return _SceneId; }
				set 
				{ 
					_SceneId = value;
					SceneIdHasVal = true;
				}
			}
			public bool SceneIdSpecified
			{
				get { return SceneIdHasVal; }
			}
			private bool SceneInstIdHasVal;
			public int _SceneInstId;

			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public int SceneInstId
			{
				get { return _SceneInstId; }
				set 
				{ 
					_SceneInstId = value;
					SceneInstIdHasVal = true;
				}
			}
			public bool SceneInstIdSpecified
			{
				get { return SceneInstIdHasVal; }
			}
			private bool stoprangeHasVal;
			public float _stoprange;

			/// <summary>
			/// Shares name and tag 6 with GC_MOVE.stoprange; the two are separate fields in
			/// separate messages and nothing here copies one to the other.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
			public float stoprange
			{
				get { return _stoprange; }
				set 
				{ 
					_stoprange = value;
					stoprangeHasVal = true;
				}
			}
			public bool stoprangeSpecified
			{
				get { return stoprangeHasVal; }
			}
		}
		/// <summary>
		/// Message id 23. Uses lower-case posx and posz at tags 1 and 2 where CG_SYNC_POS uses posX
		/// and posZ; the names differ only in case, which matters in C# and in any code that looks
		/// members up by name.
		/// </summary>
		[global::MessageAttribute(23)]
		[global::ProtoBuf.ProtoContract()]
		public class CG_StopMove 
		{
		
			private bool posxHasVal;
			public float _posx;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public float posx
			{
				get { return _posx; }
				set 
				{ 
					_posx = value;
					posxHasVal = true;
				}
			}
			public bool posxSpecified
			{
				get { return posxHasVal; }
			}
			private bool poszHasVal;
			public float _posz;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float posz
			{
				get { return _posz; }
				set 
				{ 
					_posz = value;
					poszHasVal = true;
				}
			}
			public bool poszSpecified
			{
				get { return poszHasVal; }
			}
		}
		/// <summary>
		/// Message id 24. All six members are required: serverid, a posx/posz pair at tags 2 and 3,
		/// a curx/curz pair at tags 4 and 5, and stoprange at tag 6. Both pairs are plain floats;
		/// nothing here relates one pair to the other.
		/// </summary>
		[global::MessageAttribute(24)]
		[global::ProtoBuf.ProtoContract()]
		public class GC_MOVE 
		{
		
			private bool serveridHasVal;
			public int _serverid;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int serverid
			{
				get { return _serverid; }
				set 
				{ 
					_serverid = value;
					serveridHasVal = true;
				}
			}
			public bool serveridSpecified
			{
				get { return serveridHasVal; }
			}
			private bool posxHasVal;
			public float _posx;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float posx
			{
				get { return _posx; }
				set 
				{ 
					_posx = value;
					posxHasVal = true;
				}
			}
			public bool posxSpecified
			{
				get { return posxHasVal; }
			}
			private bool poszHasVal;
			public float _posz;

			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public float posz
			{
				get { return _posz; }
				set 
				{ 
					_posz = value;
					poszHasVal = true;
				}
			}
			public bool poszSpecified
			{
				get { return poszHasVal; }
			}
			private bool curxHasVal;
			public float _curx;

			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public float curx
			{
				get { return _curx; }
				set 
				{ 
					_curx = value;
					curxHasVal = true;
				}
			}
			public bool curxSpecified
			{
				get { return curxHasVal; }
			}
			private bool curzHasVal;
			public float _curz;

			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public float curz
			{
				get { return _curz; }
				set 
				{ 
					_curz = value;
					curzHasVal = true;
				}
			}
			public bool curzSpecified
			{
				get { return curzHasVal; }
			}
			private bool stoprangeHasVal;
			public float _stoprange;

			[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
			public float stoprange
			{
				get { return _stoprange; }
				set 
				{ 
					_stoprange = value;
					stoprangeHasVal = true;
				}
			}
			public bool stoprangeSpecified
			{
				get { return stoprangeHasVal; }
			}
		}
		/// <summary>
		/// Message id 25. Tags 1 to 4 are required and tags 5 to 7 optional, so a reader checks
		/// animaIdSpecified, angleSpecified and resetCameraSpecified before using those values,
		/// since an unset member reads as 0, 0 or false.
		/// </summary>
		[global::MessageAttribute(25)]
		[global::ProtoBuf.ProtoContract()]
		public class GC_TELEMOVE 
		{
		
			private bool objIdHasVal;
			public int _objId;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int objId
			{
				get { return _objId; }
				set 
				{ 
					_objId = value;
					objIdHasVal = true;
				}
			}
			public bool objIdSpecified
			{
				get { return objIdHasVal; }
			}
			private bool targetPosXHasVal;
			public float _targetPosX;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float targetPosX
			{
				get { return _targetPosX; }
				set 
				{ 
					_targetPosX = value;
					targetPosXHasVal = true;
				}
			}
			public bool targetPosXSpecified
			{
				get { return targetPosXHasVal; }
			}
			private bool targetPosZHasVal;
			public float _targetPosZ;

			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public float targetPosZ
			{
				get { return _targetPosZ; }
				set 
				{ 
					_targetPosZ = value;
					targetPosZHasVal = true;
				}
			}
			public bool targetPosZSpecified
			{
				get { return targetPosZHasVal; }
			}
			private bool needChangeFacetoHasVal;
			public int _needChangeFaceto;

			/// <summary>
			/// Typed int rather than bool; the class does not restrict needChangeFaceto to 0 or 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int needChangeFaceto
			{
				get { return _needChangeFaceto; }
				set 
				{ 
					_needChangeFaceto = value;
					needChangeFacetoHasVal = true;
				}
			}
			public bool needChangeFacetoSpecified
			{
				get { return needChangeFacetoHasVal; }
			}
			private bool animaIdHasVal;
			public int _animaId;

			[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
			public int animaId
			{
				get { return _animaId; }
				set 
				{ 
					_animaId = value;
					animaIdHasVal = true;
				}
			}
			public bool animaIdSpecified
			{
				get { return animaIdHasVal; }
			}
			private bool angleHasVal;
			public float _angle;

			[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
			public float angle
			{
				get { return _angle; }
				set 
				{ 
					_angle = value;
					angleHasVal = true;
				}
			}
			public bool angleSpecified
			{
				get { return angleHasVal; }
			}
			private bool resetCameraHasVal;
			public bool _resetCamera;

			/// <summary>
			/// An explicit resetCamera = false raises resetCameraHasVal just as true does.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
			public bool resetCamera
			{
				get { return _resetCamera; }
				set 
				{ 
					_resetCamera = value;
					resetCameraHasVal = true;
				}
			}
			public bool resetCameraSpecified
			{
				get { return resetCameraHasVal; }
			}
		}
		/// <summary>
		/// Message id 26. Tags 1 to 8 are required and tag 9 optional. posX, posZ, posY take tags
		/// 2, 3, 4, so Y comes after Z, and faceX, faceZ, faceY repeat that order at tags 5, 6, 7;
		/// code filling them from an (x, y, z) vector maps y to tags 4 and 7, not 3 and 6.
		/// </summary>
		[global::MessageAttribute(26)]
		[global::ProtoBuf.ProtoContract()]
		public class CG_FLYSTATE 
		{
		
			private bool isFlyHasVal;
			public bool _isFly;

			/// <summary>
			/// Because the setter marks the member set for false too, an instance built with isFly
			/// = false still reports isFlySpecified as true.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public bool isFly
			{
				get { return _isFly; }
				set 
				{ 
					_isFly = value;
					isFlyHasVal = true;
				}
			}
			public bool isFlySpecified
			{
				get { return isFlyHasVal; }
			}
			private bool posXHasVal;
			public float _posX;

			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public float posX
			{
				get { return _posX; }
				set 
				{ 
					_posX = value;
					posXHasVal = true;
				}
			}
			public bool posXSpecified
			{
				get { return posXHasVal; }
			}
			private bool posZHasVal;
			public float _posZ;

			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public float posZ
			{
				get { return _posZ; }
				set 
				{ 
					_posZ = value;
					posZHasVal = true;
				}
			}
			public bool posZSpecified
			{
				get { return posZHasVal; }
			}
			private bool posYHasVal;
			public float _posY;

			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public float posY
			{
				get { return _posY; }
				set 
				{ 
					_posY = value;
					posYHasVal = true;
				}
			}
			public bool posYSpecified
			{
				get { return posYHasVal; }
			}
			private bool faceXHasVal;
			public float _faceX;

			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public float faceX
			{
				get { return _faceX; }
				set 
				{ 
					_faceX = value;
					faceXHasVal = true;
				}
			}
			public bool faceXSpecified
			{
				get { return faceXHasVal; }
			}
			private bool faceZHasVal;
			public float _faceZ;

			[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
			public float faceZ
			{
				get { return _faceZ; }
				set 
				{ 
					_faceZ = value;
					faceZHasVal = true;
				}
			}
			public bool faceZSpecified
			{
				get { return faceZHasVal; }
			}
			private bool faceYHasVal;
			public float _faceY;

			[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
			public float faceY
			{
				get { return _faceY; }
				set 
				{ 
					_faceY = value;
					faceYHasVal = true;
				}
			}
			public bool faceYSpecified
			{
				get { return faceYHasVal; }
			}
			private bool targetYHasVal;
			public float _targetY;

			/// <summary>
			/// targetY is a single float with no X or Z partner in this class.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
			public float targetY
			{
				get { return _targetY; }
				set 
				{ 
					_targetY = value;
					targetYHasVal = true;
				}
			}
			public bool targetYSpecified
			{
				get { return targetYHasVal; }
			}
			private bool isDownStopHasVal;
			public bool _isDownStop;

			/// <summary>
			/// The only optional member of this message; isDownStopSpecified stays false until the
			/// setter runs, and isDownStop reads false by default until then.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
			public bool isDownStop
			{
				get { return _isDownStop; }
				set 
				{ 
					_isDownStop = value;
					isDownStopHasVal = true;
				}
			}
			public bool isDownStopSpecified
			{
				get { return isDownStopHasVal; }
			}
		}
}
