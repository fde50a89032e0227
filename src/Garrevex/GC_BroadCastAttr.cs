/*
 * Holds one message's values for protobuf-net to turn into bytes and back, using tags 1 through
 * 64. Each scalar field has three parts: a public backing field, a tagged property whose setter
 * also raises a private has-value flag, and a read-only Specified property that reports the flag.
 * The serializer uses the Specified property to tell assigned fields from untouched ones. Reading
 * a message goes through the same setters, so afterwards the Specified properties show which
 * fields arrived. Four list fields carry repeated values and start out empty. Only ObjId is marked
 * required.
 */
using System.Collections.Generic;
using Lidgren.Network;

namespace Garrevex
{
	/// <summary>
	/// The number given to MessageAttribute applies to the type as a whole and is separate from the
	/// ProtoMember tag numbers used inside the class.
	/// </summary>
	[MessageAttribute(79)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_BroadCastAttr
	{
		
		/// <summary>
		/// Only the ObjId setter raises this flag, and nothing in the class lowers it. Once a value
		/// has been assigned, the field counts as set for the rest of the object's life.
		/// </summary>
		private bool ObjIdHasVal;
		/// <summary>
		/// Writing this public field directly changes the value without raising ObjIdHasVal.
		/// ObjIdSpecified therefore stays false unless the assignment goes through the property.
		/// </summary>
		public int _ObjId;
		#region IProtoBuf member

		/// <summary>
		/// IsRequired = true makes tag 1 mandatory for protobuf-net, unlike every other member
		/// here. It is always written, and reading a message that lacks it fails. Changing any tag
		/// number in this class breaks compatibility with data written under the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId;}
			// Any value raises the flag, zero included. For example, ObjId = 0 leaves _ObjId at
			// its default, but ObjIdSpecified now returns true, so an explicit zero can be told
			// apart from a field that was never set.
			set
			{
				_ObjId = value;
				ObjIdHasVal = true;
	
			}
		}

		/// <summary>
		/// protobuf-net looks for a property named after the member plus Specified and uses it to
		/// decide whether to write that member. This getter only reports the setter's flag.
		/// </summary>
		public bool ObjIdSpecified
		{
			get
			{
				var obj = ObjId;
				return ObjIdHasVal;
			}
		}

		#endregion


		/// <summary>
		/// From here on, every optional scalar repeats the ObjId shape. The only difference is that
		/// IsRequired is false, so the member may be left out entirely.
		/// </summary>
		private bool KillerObjIdHasVal;
		public int _KillerObjId;
		#region IProtoBuf member

		/// <summary>
		/// When KillerObjIdSpecified is false, tag 2 is skipped on write. A reader of that message
		/// then never calls this setter and sees _KillerObjId at 0, the int default.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int KillerObjId
		{
			get { return _KillerObjId;}
			set
			{
				_KillerObjId = value;
				KillerObjIdHasVal = true;
	
			}
		}

		public bool KillerObjIdSpecified
		{
			get
			{
				var obj = KillerObjId;
				return KillerObjIdHasVal;
			}
		}

		#endregion


		/// <summary>
		/// For bool fields the flag is the only thing that separates an assigned false from an
		/// absent value, because _IsDie holds false in both cases.
		/// </summary>
		private bool IsDieHasVal;
		public bool _IsDie;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public bool IsDie
		{
			get { return _IsDie;}
			set
			{
				_IsDie = value;
				// Setting IsDie = false still raises IsDieHasVal, so IsDieSpecified returns true
				// and the false is treated as a real value.
				IsDieHasVal = true;
	
			}
		}

		public bool IsDieSpecified
		{
			get
			{
				var obj = IsDie;
				return IsDieHasVal;
			}
		}

		#endregion


		/// <summary>
		/// The value is stored exactly as given. The class checks no range, so negative or zero ids
		/// pass through unchanged.
		/// </summary>
		private bool ModleIdHasVal;
		public int _ModleId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int ModleId
		{
			get { return _ModleId;}
			set
			{
				_ModleId = value;
				ModleIdHasVal = true;
	
			}
		}

		public bool ModleIdSpecified
		{
			get
			{
				var obj = ModleId;
				return ModleIdHasVal;
			}
		}

		#endregion


		private bool WeaponIdHasVal;
		public int _WeaponId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public int WeaponId
		{
			get { return _WeaponId;}
			set
			{
				_WeaponId = value;
				WeaponIdHasVal = true;
	
			}
		}

		public bool WeaponIdSpecified
		{
			get
			{
				var obj = WeaponId;
				return WeaponIdHasVal;
			}
		}

		#endregion


		/// <summary>
		/// If tag 6 is missing from an incoming message, the setter is never called, so _CampId
		/// stays 0 and CampIdHasVal stays false. CampIdSpecified then reports the field as absent.
		/// </summary>
		private bool CampIdHasVal;
		public int _CampId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
		public int CampId
		{
			get { return _CampId;}
			set
			{
				_CampId = value;
				CampIdHasVal = true;
	
			}
		}

		public bool CampIdSpecified
		{
			get
			{
				var obj = CampId;
				return CampIdHasVal;
			}
		}

		#endregion


		/// <summary>
		/// Like the other ints, this holds whatever value is assigned. The class applies no scaling
		/// or limits before it is serialized.
		/// </summary>
		private bool MoveSpeedHasVal;
		public int _MoveSpeed;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
		public int MoveSpeed
		{
			get { return _MoveSpeed;}
			set
			{
				_MoveSpeed = value;
				MoveSpeedHasVal = true;
	
			}
		}

		public bool MoveSpeedSpecified
		{
			get
			{
				var obj = MoveSpeed;
				return MoveSpeedHasVal;
			}
		}

		#endregion


		/// <summary>
		/// Tag 8 has its own flag, so CombatState can be sent alone or together with any mix of the
		/// other optional fields.
		/// </summary>
		private bool CombatStateHasVal;
		public int _CombatState;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public int CombatState
		{
			get { return _CombatState;}
			set
			{
				_CombatState = value;
				CombatStateHasVal = true;
	
			}
		}

		public bool CombatStateSpecified
		{
			get
			{
				var obj = CombatState;
				return CombatStateHasVal;
			}
		}

		#endregion


		private bool IsReLiveHasVal;
		public bool _IsReLive;
		#region IProtoBuf member

		/// <summary>
		/// This is a separate bool with its own flag, independent of IsDie. A message may carry
		/// one, both, or neither.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
		public bool IsReLive
		{
			get { return _IsReLive;}
			set
			{
				_IsReLive = value;
				IsReLiveHasVal = true;
	
			}
		}

		public bool IsReLiveSpecified
		{
			get
			{
				var obj = IsReLive;
				return IsReLiveHasVal;
			}
		}

		#endregion


		private bool RealmBigLevelHasVal;
		public int _RealmBigLevel;
		#region IProtoBuf member

		/// <summary>
		/// RealmBigLevel (tag 10) and RealmSmallLevel (tag 11) each keep their own flag. Setting
		/// one does not mark the other as specified.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
		public int RealmBigLevel
		{
			get { return _RealmBigLevel;}
			set
			{
				_RealmBigLevel = value;
				RealmBigLevelHasVal = true;
	
			}
		}

		public bool RealmBigLevelSpecified
		{
			get
			{
				var obj = RealmBigLevel;
				return RealmBigLevelHasVal;
			}
		}

		#endregion


		private bool RealmSmallLevelHasVal;
		public int _RealmSmallLevel;
		#region IProtoBuf member

		/// <summary>
		/// Assigning only this property leaves RealmBigLevelSpecified false, so tag 10 is skipped
		/// while tag 11 is written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false)]
		public int RealmSmallLevel
		{
			get { return _RealmSmallLevel;}
			set
			{
				_RealmSmallLevel = value;
				RealmSmallLevelHasVal = true;
	
			}
		}

		public bool RealmSmallLevelSpecified
		{
			get
			{
				var obj = RealmSmallLevel;
				return RealmSmallLevelHasVal;
			}
		}

		#endregion


		private bool WingIdHasVal;
		public int _WingId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false)]
		public int WingId
		{
			get { return _WingId;}
			set
			{
				_WingId = value;
				WingIdHasVal = true;
	
			}
		}

		public bool WingIdSpecified
		{
			get
			{
				var obj = WingId;
				return WingIdHasVal;
			}
		}

		#endregion


		private bool TitleIdHasVal;
		public int _TitleId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false)]
		public int TitleId
		{
			get { return _TitleId;}
			set
			{
				_TitleId = value;
				TitleIdHasVal = true;
	
			}
		}

		public bool TitleIdSpecified
		{
			get
			{
				var obj = TitleId;
				return TitleIdHasVal;
			}
		}

		#endregion


		private bool PoseIdHasVal;
		public int _PoseId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false)]
		public int PoseId
		{
			get { return _PoseId;}
			set
			{
				_PoseId = value;
				PoseIdHasVal = true;
	
			}
		}

		public bool PoseIdSpecified
		{
			get
			{
				var obj = PoseId;
				return PoseIdHasVal;
			}
		}

		#endregion


		private bool BindParentHasVal;
		public int _BindParent;
		#region IProtoBuf member

		/// <summary>
		/// This is a single int. The related child ids travel in the two list fields that follow,
		/// not here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false)]
		public int BindParent
		{
			get { return _BindParent;}
			set
			{
				_BindParent = value;
				BindParentHasVal = true;
	
			}
		}

		public bool BindParentSpecified
		{
			get
			{
				var obj = BindParent;
				return BindParentHasVal;
			}
		}

		#endregion


		/// <summary>
		/// Repeated field under tag 16. The list is created with the object, so callers can Add to
		/// it without a null check unless they replace it. An empty list puts nothing on the wire,
		/// and when reading, protobuf-net appends incoming items to this list.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(16)]
		public List<int> AddBindChildren = new List<int>();

		/// <summary>
		/// Tag 17 is stored apart from tag 16. Nothing in this class relates the contents of the
		/// two lists to each other.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(17)]
		public List<int> DeleteBindChildrean = new List<int>();

		private bool BindTypeHasVal;
		public int _BindType;
		#region IProtoBuf member

		/// <summary>
		/// Tag 18 follows the two list tags. Tag numbers only need to be unique, not grouped by
		/// kind.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false)]
		public int BindType
		{
			get { return _BindType;}
			set
			{
				_BindType = value;
				BindTypeHasVal = true;
	
			}
		}

		public bool BindTypeSpecified
		{
			get
			{
				var obj = BindType;
				return BindTypeHasVal;
			}
		}

		#endregion


		private bool BianShenIdHasVal;
		public int _BianShenId;
		#region IProtoBuf member

		/// <summary>
		/// Stored as given. No other member reads or depends on this value inside the class.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false)]
		public int BianShenId
		{
			get { return _BianShenId;}
			set
			{
				_BianShenId = value;
				BianShenIdHasVal = true;
	
			}
		}

		public bool BianShenIdSpecified
		{
			get
			{
				var obj = BianShenId;
				return BianShenIdHasVal;
			}
		}

		#endregion


		private bool TeamIdHasVal;
		public int _TeamId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false)]
		public int TeamId
		{
			get { return _TeamId;}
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
				var obj = TeamId;
				return TeamIdHasVal;
			}
		}

		#endregion


		private bool SkillExIdHasVal;
		public int _SkillExId;
		#region IProtoBuf member

		/// <summary>
		/// SkillExId (tag 21) and SkillTargetId (tag 22) are independent optional ints, so one can
		/// be sent without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false)]
		public int SkillExId
		{
			get { return _SkillExId;}
			set
			{
				_SkillExId = value;
				SkillExIdHasVal = true;
	
			}
		}

		public bool SkillExIdSpecified
		{
			get
			{
				var obj = SkillExId;
				return SkillExIdHasVal;
			}
		}

		#endregion


		private bool SkillTargetIdHasVal;
		public int _SkillTargetId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false)]
		public int SkillTargetId
		{
			get { return _SkillTargetId;}
			set
			{
				_SkillTargetId = value;
				SkillTargetIdHasVal = true;
	
			}
		}

		public bool SkillTargetIdSpecified
		{
			get
			{
				var obj = SkillTargetId;
				return SkillTargetIdHasVal;
			}
		}

		#endregion


		private bool AvatarColorChangeHasVal;
		public bool _AvatarColorChange;
		#region IProtoBuf member

		/// <summary>
		/// This flag is separate from the AvatarColorInfo list below. Setting it does not require
		/// the list to have items, and adding items does not set it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false)]
		public bool AvatarColorChange
		{
			get { return _AvatarColorChange;}
			set
			{
				_AvatarColorChange = value;
				AvatarColorChangeHasVal = true;
	
			}
		}

		public bool AvatarColorChangeSpecified
		{
			get
			{
				var obj = AvatarColorChange;
				return AvatarColorChangeHasVal;
			}
		}

		#endregion


		/// <summary>
		/// The field shares its name with its element type, but the generic argument on this line
		/// still refers to the type. Each element is written under tag 24 as a nested message
		/// following that type's own contract.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(24)]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();

		private bool BoardTeamShipIdHasVal;
		public int _BoardTeamShipId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false)]
		public int BoardTeamShipId
		{
			get { return _BoardTeamShipId;}
			set
			{
				_BoardTeamShipId = value;
				BoardTeamShipIdHasVal = true;
	
			}
		}

		public bool BoardTeamShipIdSpecified
		{
			get
			{
				var obj = BoardTeamShipId;
				return BoardTeamShipIdHasVal;
			}
		}

		#endregion


		private bool PkValueHasVal;
		public int _PkValue;
		#region IProtoBuf member

		/// <summary>
		/// Like every int member here, it is written only when PkValueSpecified is true, whatever
		/// the number is.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false)]
		public int PkValue
		{
			get { return _PkValue;}
			set
			{
				_PkValue = value;
				PkValueHasVal = true;
	
			}
		}

		public bool PkValueSpecified
		{
			get
			{
				var obj = PkValue;
				return PkValueHasVal;
			}
		}

		#endregion


		private bool GroupPointModelIdHasVal;
		public int _GroupPointModelId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false)]
		public int GroupPointModelId
		{
			get { return _GroupPointModelId;}
			set
			{
				_GroupPointModelId = value;
				GroupPointModelIdHasVal = true;
	
			}
		}

		public bool GroupPointModelIdSpecified
		{
			get
			{
				var obj = GroupPointModelId;
				return GroupPointModelIdHasVal;
			}
		}

		#endregion


		private bool ActiveBloodAwakenIdHasVal;
		public int _ActiveBloodAwakenId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false)]
		public int ActiveBloodAwakenId
		{
			get { return _ActiveBloodAwakenId;}
			set
			{
				_ActiveBloodAwakenId = value;
				ActiveBloodAwakenIdHasVal = true;
	
			}
		}

		public bool ActiveBloodAwakenIdSpecified
		{
			get
			{
				var obj = ActiveBloodAwakenId;
				return ActiveBloodAwakenIdHasVal;
			}
		}

		#endregion


		private bool GuildGuidHasVal;
		public long _GuildGuid;
		#region IProtoBuf member

		/// <summary>
		/// This is a 64-bit value, so ids above int.MaxValue (2147483647) fit here. The int fields
		/// would not hold them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false)]
		public long GuildGuid
		{
			get { return _GuildGuid;}
			set
			{
				_GuildGuid = value;
				GuildGuidHasVal = true;
	
			}
		}

		public bool GuildGuidSpecified
		{
			get
			{
				var obj = GuildGuid;
				return GuildGuidHasVal;
			}
		}

		#endregion


		private bool GuildNameHasVal;
		public string _GuildName;
		#region IProtoBuf member

		/// <summary>
		/// This is a reference type, so before any assignment _GuildName is null and
		/// GuildNameHasVal is false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false)]
		public string GuildName
		{
			get { return _GuildName;}
			set
			{
				_GuildName = value;
				GuildNameHasVal = true;
	
			}
		}

		public bool GuildNameSpecified
		{
			get
			{
				// A null name reports not-specified even when the flag is up. So GuildName = null
				// raises GuildNameHasVal, yet GuildNameSpecified still returns false and tag 30 is
				// skipped. Any non-null string counts as specified.
				if (GuildName == null)
				{
					return false;
				}
				var obj = GuildName;
				return GuildNameHasVal;
			}
		}

		#endregion


		private bool GuildPositionHasVal;
		public int _GuildPosition;
		#region IProtoBuf member

		/// <summary>
		/// GuildPosition has its own flag and is not tied to whether GuildName or GuildGuid was
		/// set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false)]
		public int GuildPosition
		{
			get { return _GuildPosition;}
			set
			{
				_GuildPosition = value;
				GuildPositionHasVal = true;
	
			}
		}

		public bool GuildPositionSpecified
		{
			get
			{
				var obj = GuildPosition;
				return GuildPositionHasVal;
			}
		}

		#endregion


		private bool PvpCampHasVal;
		public int _PvpCamp;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false)]
		public int PvpCamp
		{
			get { return _PvpCamp;}
			set
			{
				_PvpCamp = value;
				PvpCampHasVal = true;
	
			}
		}

		public bool PvpCampSpecified
		{
			get
			{
				var obj = PvpCamp;
				return PvpCampHasVal;
			}
		}

		#endregion


		private bool WorldBossAwardObjIdHasVal;
		public int _WorldBossAwardObjId;
		#region IProtoBuf member

		/// <summary>
		/// Stored as given. It has the same optional, flag-tracked behaviour as the other int
		/// members.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false)]
		public int WorldBossAwardObjId
		{
			get { return _WorldBossAwardObjId;}
			set
			{
				_WorldBossAwardObjId = value;
				WorldBossAwardObjIdHasVal = true;
	
			}
		}

		public bool WorldBossAwardObjIdSpecified
		{
			get
			{
				var obj = WorldBossAwardObjId;
				return WorldBossAwardObjIdHasVal;
			}
		}

		#endregion


		private bool ChangeJobLevelHasVal;
		public int _ChangeJobLevel;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false)]
		public int ChangeJobLevel
		{
			get { return _ChangeJobLevel;}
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
				var obj = ChangeJobLevel;
				return ChangeJobLevelHasVal;
			}
		}

		#endregion


		private bool ShowStarSoulIdHasVal;
		public int _ShowStarSoulId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false)]
		public int ShowStarSoulId
		{
			get { return _ShowStarSoulId;}
			set
			{
				_ShowStarSoulId = value;
				ShowStarSoulIdHasVal = true;
	
			}
		}

		public bool ShowStarSoulIdSpecified
		{
			get
			{
				var obj = ShowStarSoulId;
				return ShowStarSoulIdHasVal;
			}
		}

		#endregion


		private bool StarCountHasVal;
		public int _StarCount;
		#region IProtoBuf member

		/// <summary>
		/// No link is made to any other field here. StarCount can be set while ShowStarSoulId stays
		/// unspecified.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false)]
		public int StarCount
		{
			get { return _StarCount;}
			set
			{
				_StarCount = value;
				StarCountHasVal = true;
	
			}
		}

		public bool StarCountSpecified
		{
			get
			{
				var obj = StarCount;
				return StarCountHasVal;
			}
		}

		#endregion


		private bool IsStunHasVal;
		public bool _IsStun;
		#region IProtoBuf member

		/// <summary>
		/// IsStun, IsJump and the later IsFrozen are three independent bool tags (37, 38, 52). Each
		/// needs its own assignment to be sent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false)]
		public bool IsStun
		{
			get { return _IsStun;}
			set
			{
				_IsStun = value;
				IsStunHasVal = true;
	
			}
		}

		public bool IsStunSpecified
		{
			get
			{
				var obj = IsStun;
				return IsStunHasVal;
			}
		}

		#endregion


		private bool IsJumpHasVal;
		public bool _IsJump;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(38, IsRequired = false)]
		public bool IsJump
		{
			get { return _IsJump;}
			set
			{
				_IsJump = value;
				IsJumpHasVal = true;
	
			}
		}

		public bool IsJumpSpecified
		{
			get
			{
				var obj = IsJump;
				return IsJumpHasVal;
			}
		}

		#endregion


		private bool HeadWearHasVal;
		public int _HeadWear;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(39, IsRequired = false)]
		public int HeadWear
		{
			get { return _HeadWear;}
			set
			{
				_HeadWear = value;
				HeadWearHasVal = true;
	
			}
		}

		public bool HeadWearSpecified
		{
			get
			{
				var obj = HeadWear;
				return HeadWearHasVal;
			}
		}

		#endregion


		private bool TalkBubbleIDHasVal;
		public int _TalkBubbleID;
		#region IProtoBuf member

		/// <summary>
		/// The property name ends in capital ID. The Specified property must match that exact
		/// spelling, since the serializer looks it up by name.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false)]
		public int TalkBubbleID
		{
			get { return _TalkBubbleID;}
			set
			{
				_TalkBubbleID = value;
				TalkBubbleIDHasVal = true;
	
			}
		}

		public bool TalkBubbleIDSpecified
		{
			get
			{
				var obj = TalkBubbleID;
				return TalkBubbleIDHasVal;
			}
		}

		#endregion


		private bool XingHunSelectIdHasVal;
		public int _XingHunSelectId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false)]
		public int XingHunSelectId
		{
			get { return _XingHunSelectId;}
			set
			{
				_XingHunSelectId = value;
				XingHunSelectIdHasVal = true;
	
			}
		}

		public bool XingHunSelectIdSpecified
		{
			get
			{
				var obj = XingHunSelectId;
				return XingHunSelectIdHasVal;
			}
		}

		#endregion


		private bool ChiJiRankIdHasVal;
		public int _ChiJiRankId;
		#region IProtoBuf member

		/// <summary>
		/// ChiJiRankId (tag 42) and IsChiJiRuMo (tag 43) are set and sent separately. Each has its
		/// own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false)]
		public int ChiJiRankId
		{
			get { return _ChiJiRankId;}
			set
			{
				_ChiJiRankId = value;
				ChiJiRankIdHasVal = true;
	
			}
		}

		public bool ChiJiRankIdSpecified
		{
			get
			{
				var obj = ChiJiRankId;
				return ChiJiRankIdHasVal;
			}
		}

		#endregion


		private bool IsChiJiRuMoHasVal;
		public bool _IsChiJiRuMo;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false)]
		public bool IsChiJiRuMo
		{
			get { return _IsChiJiRuMo;}
			set
			{
				_IsChiJiRuMo = value;
				IsChiJiRuMoHasVal = true;
	
			}
		}

		public bool IsChiJiRuMoSpecified
		{
			get
			{
				var obj = IsChiJiRuMo;
				return IsChiJiRuMoHasVal;
			}
		}

		#endregion


		private bool PassiveSkillHasVal;
		public int _PassiveSkill;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false)]
		public int PassiveSkill
		{
			get { return _PassiveSkill;}
			set
			{
				_PassiveSkill = value;
				PassiveSkillHasVal = true;
	
			}
		}

		public bool PassiveSkillSpecified
		{
			get
			{
				var obj = PassiveSkill;
				return PassiveSkillHasVal;
			}
		}

		#endregion


		private bool ShowCharSouIdHasVal;
		public int _ShowCharSouId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false)]
		public int ShowCharSouId
		{
			get { return _ShowCharSouId;}
			set
			{
				_ShowCharSouId = value;
				ShowCharSouIdHasVal = true;
	
			}
		}

		public bool ShowCharSouIdSpecified
		{
			get
			{
				var obj = ShowCharSouId;
				return ShowCharSouIdHasVal;
			}
		}

		#endregion


		private bool HairIdHasVal;
		public int _HairId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false)]
		public int HairId
		{
			get { return _HairId;}
			set
			{
				_HairId = value;
				HairIdHasVal = true;
	
			}
		}

		public bool HairIdSpecified
		{
			get
			{
				var obj = HairId;
				return HairIdHasVal;
			}
		}

		#endregion


		private bool FreeVipLevelHasVal;
		public int _FreeVipLevel;
		#region IProtoBuf member

		/// <summary>
		/// Stored as given, with no range check. An unassigned value reads back as 0 with
		/// FreeVipLevelSpecified false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false)]
		public int FreeVipLevel
		{
			get { return _FreeVipLevel;}
			set
			{
				_FreeVipLevel = value;
				FreeVipLevelHasVal = true;
	
			}
		}

		public bool FreeVipLevelSpecified
		{
			get
			{
				var obj = FreeVipLevel;
				return FreeVipLevelHasVal;
			}
		}

		#endregion


		private bool IsDieAndBloodHasVal;
		public bool _IsDieAndBlood;
		#region IProtoBuf member

		/// <summary>
		/// This is a separate bool tag (48), not derived from IsDie (tag 3). Setting one leaves the
		/// other's flag untouched.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false)]
		public bool IsDieAndBlood
		{
			get { return _IsDieAndBlood;}
			set
			{
				_IsDieAndBlood = value;
				IsDieAndBloodHasVal = true;
	
			}
		}

		public bool IsDieAndBloodSpecified
		{
			get
			{
				var obj = IsDieAndBlood;
				return IsDieAndBloodHasVal;
			}
		}

		#endregion


		private bool IsLingGangCDHasVal;
		public bool _IsLingGangCD;
		#region IProtoBuf member

		/// <summary>
		/// IsLingGangCD (tag 49) and LingGangStepLevel (tag 50) are independent. The bool can be
		/// sent without the level and the reverse.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false)]
		public bool IsLingGangCD
		{
			get { return _IsLingGangCD;}
			set
			{
				_IsLingGangCD = value;
				IsLingGangCDHasVal = true;
	
			}
		}

		public bool IsLingGangCDSpecified
		{
			get
			{
				var obj = IsLingGangCD;
				return IsLingGangCDHasVal;
			}
		}

		#endregion


		private bool LingGangStepLevelHasVal;
		public int _LingGangStepLevel;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false)]
		public int LingGangStepLevel
		{
			get { return _LingGangStepLevel;}
			set
			{
				_LingGangStepLevel = value;
				LingGangStepLevelHasVal = true;
	
			}
		}

		public bool LingGangStepLevelSpecified
		{
			get
			{
				var obj = LingGangStepLevel;
				return LingGangStepLevelHasVal;
			}
		}

		#endregion


		private bool bActionHasVal;
		public bool _bAction;
		#region IProtoBuf member

		/// <summary>
		/// The member starts with a lower-case b, and its Specified partner is named
		/// bActionSpecified to match. Renaming one without the other breaks the pairing the
		/// serializer relies on.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false)]
		public bool bAction
		{
			get { return _bAction;}
			set
			{
				_bAction = value;
				bActionHasVal = true;
	
			}
		}

		public bool bActionSpecified
		{
			get
			{
				var obj = bAction;
				return bActionHasVal;
			}
		}

		#endregion


		private bool IsFrozenHasVal;
		public bool _IsFrozen;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false)]
		public bool IsFrozen
		{
			get { return _IsFrozen;}
			set
			{
				_IsFrozen = value;
				IsFrozenHasVal = true;
	
			}
		}

		public bool IsFrozenSpecified
		{
			get
			{
				var obj = IsFrozen;
				return IsFrozenHasVal;
			}
		}

		#endregion


		private bool MenpaiHasVal;
		public int _Menpai;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false)]
		public int Menpai
		{
			get { return _Menpai;}
			set
			{
				_Menpai = value;
				MenpaiHasVal = true;
	
			}
		}

		public bool MenpaiSpecified
		{
			get
			{
				var obj = Menpai;
				return MenpaiHasVal;
			}
		}

		#endregion


		private bool SexHasVal;
		public int _Sex;
		#region IProtoBuf member

		/// <summary>
		/// This is an int that may hold any value. The class defines no set of allowed values for
		/// it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false)]
		public int Sex
		{
			get { return _Sex;}
			set
			{
				_Sex = value;
				SexHasVal = true;
	
			}
		}

		public bool SexSpecified
		{
			get
			{
				var obj = Sex;
				return SexHasVal;
			}
		}

		#endregion


		private bool KneadFaceFinalDataHasVal;
		/// <summary>
		/// This is a nested object written as an embedded message under tag 55. It starts as null,
		/// with the flag false.
		/// </summary>
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData;}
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
				// As with GuildName, assigning null raises the flag but still reports
				// not-specified, so tag 55 is left out. Only a non-null object gets written.
				if (KneadFaceFinalData == null)
				{
					return false;
				}
				var obj = KneadFaceFinalData;
				return KneadFaceFinalDataHasVal;
			}
		}

		#endregion


		private bool ConfinementHasVal;
		public bool _Confinement;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false)]
		public bool Confinement
		{
			get { return _Confinement;}
			set
			{
				_Confinement = value;
				ConfinementHasVal = true;
	
			}
		}

		public bool ConfinementSpecified
		{
			get
			{
				var obj = Confinement;
				return ConfinementHasVal;
			}
		}

		#endregion


		private bool ShowWarPetIdHasVal;
		public int _ShowWarPetId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false)]
		public int ShowWarPetId
		{
			get { return _ShowWarPetId;}
			set
			{
				_ShowWarPetId = value;
				ShowWarPetIdHasVal = true;
	
			}
		}

		public bool ShowWarPetIdSpecified
		{
			get
			{
				var obj = ShowWarPetId;
				return ShowWarPetIdHasVal;
			}
		}

		#endregion


		private bool ShowWarPetGuidHasVal;
		public long _ShowWarPetGuid;
		#region IProtoBuf member

		/// <summary>
		/// This is a 64-bit value, unlike ShowWarPetId (tag 57). The two are tracked and sent
		/// separately.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false)]
		public long ShowWarPetGuid
		{
			get { return _ShowWarPetGuid;}
			set
			{
				_ShowWarPetGuid = value;
				ShowWarPetGuidHasVal = true;
	
			}
		}

		public bool ShowWarPetGuidSpecified
		{
			get
			{
				var obj = ShowWarPetGuid;
				return ShowWarPetGuidHasVal;
			}
		}

		#endregion


		private bool SubmitTypeHasVal;
		public int _SubmitType;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false)]
		public int SubmitType
		{
			get { return _SubmitType;}
			set
			{
				_SubmitType = value;
				SubmitTypeHasVal = true;
	
			}
		}

		public bool SubmitTypeSpecified
		{
			get
			{
				var obj = SubmitType;
				return SubmitTypeHasVal;
			}
		}

		#endregion


		private bool GroupPointCampHasVal;
		public int _GroupPointCamp;
		#region IProtoBuf member

		/// <summary>
		/// GroupPointCamp (tag 60) is independent of GroupPointModelId (tag 27) and of CampId and
		/// PvpCamp. Each carries its own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false)]
		public int GroupPointCamp
		{
			get { return _GroupPointCamp;}
			set
			{
				_GroupPointCamp = value;
				GroupPointCampHasVal = true;
	
			}
		}

		public bool GroupPointCampSpecified
		{
			get
			{
				var obj = GroupPointCamp;
				return GroupPointCampHasVal;
			}
		}

		#endregion


		private bool ShenYuFengHaoIdHasVal;
		public int _ShenYuFengHaoId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false)]
		public int ShenYuFengHaoId
		{
			get { return _ShenYuFengHaoId;}
			set
			{
				_ShenYuFengHaoId = value;
				ShenYuFengHaoIdHasVal = true;
	
			}
		}

		public bool ShenYuFengHaoIdSpecified
		{
			get
			{
				var obj = ShenYuFengHaoId;
				return ShenYuFengHaoIdHasVal;
			}
		}

		#endregion


		private bool BloodLongHunIdHasVal;
		public int _BloodLongHunId;
		#region IProtoBuf member

		[global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false)]
		public int BloodLongHunId
		{
			get { return _BloodLongHunId;}
			set
			{
				_BloodLongHunId = value;
				BloodLongHunIdHasVal = true;
	
			}
		}

		public bool BloodLongHunIdSpecified
		{
			get
			{
				var obj = BloodLongHunId;
				return BloodLongHunIdHasVal;
			}
		}

		#endregion


		/// <summary>
		/// This list is declared before RuleAura but uses the higher tag, 64. protobuf-net
		/// identifies fields by tag number, so declaration order does not change how messages are
		/// read. The list starts empty, and no elements means no tag 64 in the output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(64)]
		public List<int> LingJiang = new List<int>();

		private bool RuleAuraHasVal;
		public int _RuleAura;
		#region IProtoBuf member

		/// <summary>
		/// Tag 63 fills the gap before the list's tag 64, so tags 1 to 64 are all in use. Any new
		/// member needs a number not already taken.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false)]
		public int RuleAura
		{
			get { return _RuleAura;}
			set
			{
				_RuleAura = value;
				RuleAuraHasVal = true;
	
			}
		}

		/// <summary>
		/// Like the other flag getters, this returns true after any assignment through RuleAura,
		/// including 0, and false otherwise.
		/// </summary>
		public bool RuleAuraSpecified
		{
			get
			{
				var obj = RuleAura;
				return RuleAuraHasVal;
			}
		}

		#endregion

	}
}
