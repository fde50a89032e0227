/*
 * Declares protobuf-net message contracts carrying message numbers 602 through 612, holding data
 * such as a success flag, state and duration values, partner details, team member lists, and a
 * saved position and health. Each class holds data and nothing else: a public backing field, a
 * property whose setter also raises a private has-value flag, and a matching Specified property
 * that reports that flag. With this pattern a zero or false that was explicitly assigned is told
 * apart from one never set. Classes link only by embedding other contract types, such as team
 * member, face and mission data. The ProtoMember tag numbers, not member names or declaration
 * order, fix the wire layout.
 */
namespace Garrevex
{
    /// <summary>
    /// 功能准备结果
    /// </summary>
    [Message(602)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_FunctionPerpare_Ret
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net can use to create an instance before filling
        /// its members from the stream; every class here has exactly one such constructor and no
        /// other.
        /// </summary>
        public GC_FunctionPerpare_Ret() { }

        /// <summary>
        /// The backing field is public, so code that writes _IsSuccess directly leaves
        /// IsSuccessHasVal false and IsSuccessSpecified reports the value as unset; the same holds
        /// for every field-and-flag pair in these classes, so assign through the property when the
        /// flag matters.
        /// </summary>
        public bool _IsSuccess;
        /// <summary>
        /// Tag 1 is this member's identity on the wire; renumbering it breaks exchange with peers
        /// built from the same contract, while renaming the property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal = true; }
        }
        /// <summary>
        /// Starts false and only the setter touches it, always setting it to true; nothing clears
        /// it, so once assigned the member stays marked even if later set back to false.
        /// </summary>
        private bool IsSuccessHasVal;
        /// <summary>
        /// protobuf-net treats a public bool named after a member plus Specified as that member's
        /// should-serialize test; here only the flag decides, so an assigned IsSuccess of false
        /// still counts as present.
        /// </summary>
        public bool IsSuccessSpecified { get { var __ = IsSuccess; return IsSuccessHasVal; } }

        public int _FuncPerID;
        /// <summary>
        /// Optional member: when it is never assigned, FuncPerIDSpecified is false, which lets a
        /// receiver tell a missing id from an id of 0 even though both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int FuncPerID
        {
            get { return _FuncPerID; }
            set { _FuncPerID = value; FuncPerIDHasVal = true; }
        }
        private bool FuncPerIDHasVal;
        public bool FuncPerIDSpecified { get { var __ = FuncPerID; return FuncPerIDHasVal; } }
    }

    /// <summary>
    /// 状态变化
    /// </summary>
    [Message(603)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OnDebuff
    {
        public GC_OnDebuff() { }

        public int _LimitId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int LimitId
        {
            get { return _LimitId; }
            set { _LimitId = value; LimitIdHasVal = true; }
        }
        private bool LimitIdHasVal;
        public bool LimitIdSpecified { get { var __ = LimitId; return LimitIdHasVal; } }

        public bool _LimitState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool LimitState
        {
            get { return _LimitState; }
            set { _LimitState = value; LimitStateHasVal = true; }
        }
        private bool LimitStateHasVal;
        public bool LimitStateSpecified { get { var __ = LimitState; return LimitStateHasVal; } }

        /// <summary>
        /// A 64-bit value, so durations beyond int range still round-trip; under protobuf-net's
        /// default int64 encoding a negative value costs a ten-byte varint.
        /// </summary>
        public long _LimitStateDuration;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long LimitStateDuration
        {
            get { return _LimitStateDuration; }
            set { _LimitStateDuration = value; LimitStateDurationHasVal = true; }
        }
        private bool LimitStateDurationHasVal;
        public bool LimitStateDurationSpecified { get { var __ = LimitStateDuration; return LimitStateDurationHasVal; } }

        /// <summary>
        /// Optional like every member of this class, so a sender can set only the members that
        /// changed and leave the rest unflagged and therefore unsent.
        /// </summary>
        public int _AnimaState;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int AnimaState
        {
            get { return _AnimaState; }
            set { _AnimaState = value; AnimaStateHasVal = true; }
        }
        private bool AnimaStateHasVal;
        public bool AnimaStateSpecified { get { var __ = AnimaState; return AnimaStateHasVal; } }

        public int _AnimaId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int AnimaId
        {
            get { return _AnimaId; }
            set { _AnimaId = value; AnimaIdHasVal = true; }
        }
        private bool AnimaIdHasVal;
        public bool AnimaIdSpecified { get { var __ = AnimaId; return AnimaIdHasVal; } }

        //0：增加debuff 1：移除debuff
        public bool _Action;
        /// <summary>
        /// As a protobuf bool this travels as varint 0 or 1, so false lines up with the 0 case in
        /// the comment above and true with the 1 case.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public bool Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        private bool ActionHasVal;
        public bool ActionSpecified { get { var __ = Action; return ActionHasVal; } }
    }

    /// <summary>
    ///断线重连
    /// 客户端发送断线重连请求                                                      
    /// </summary>	
    [Message(604)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ReconnectCreateObj_Ask
    {
        /// <summary>
        /// Carries a single member; an instance whose SceneId was never assigned still reads 0, so
        /// check SceneIdSpecified before trusting it.
        /// </summary>
        public CG_ReconnectCreateObj_Ask() { }

        public int _SceneId;
        /// <summary>
        /// Marked required, which in protobuf-net makes the member be written even when it holds
        /// the default value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        private bool SceneIdHasVal;
        public bool SceneIdSpecified { get { var __ = SceneId; return SceneIdHasVal; } }
    }

    /// <summary>
    /// 求婚信息
    /// </summary>	
    [Message(605)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RequestMarryTwice_Ask
    {
        /// <summary>
        /// Has no members, so it serializes to an empty payload and only its type, tagged with
        /// message number 605, tells the receiver anything.
        /// </summary>
        public GC_RequestMarryTwice_Ask() { }
    }


    /// <summary>
    ///客户端拜堂结束通知
    /// </summary>
    [Message(606)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestMarryTwice_Ret
    {
        /// <summary>
        /// Also memberless; the whole content of this message is its type, tagged with message
        /// number 606.
        /// </summary>
        public CG_RequestMarryTwice_Ret() { }
    }

    /// <summary>
    ///结婚成功
    /// </summary>
    [Message(607)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MarrySuccess
    {
        public GC_MarrySuccess() { }

        /// <summary>
        /// Reference-type member: its Specified test below adds a null check that the value-type
        /// members do not need.
        /// </summary>
        public string _PartnerName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string PartnerName
        {
            get { return _PartnerName; }
            set { _PartnerName = value; PartnerNameHasVal = true; }
        }
        private bool PartnerNameHasVal;
        /// <summary>
        /// Requires both a non-null string and the flag, so assigning null through the setter
        /// raises PartnerNameHasVal yet PartnerNameSpecified still reports false.
        /// </summary>
        public bool PartnerNameSpecified { get { return PartnerName != null && PartnerNameHasVal; } }

        public long _PartnerGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long PartnerGuid
        {
            get { return _PartnerGuid; }
            set { _PartnerGuid = value; PartnerGuidHasVal = true; }
        }
        private bool PartnerGuidHasVal;
        public bool PartnerGuidSpecified { get { var __ = PartnerGuid; return PartnerGuidHasVal; } }

        public int _PartnerMenPai;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int PartnerMenPai
        {
            get { return _PartnerMenPai; }
            set { _PartnerMenPai = value; PartnerMenPaiHasVal = true; }
        }
        private bool PartnerMenPaiHasVal;
        public bool PartnerMenPaiSpecified { get { var __ = PartnerMenPai; return PartnerMenPaiHasVal; } }

        /// <summary>
        /// Nested contract object, written by its own contract's members under tag 4; like the name
        /// above, a null value makes PartnerKneadfaceDataSpecified false even after the setter ran.
        /// </summary>
        public WELTATROKneadFaceFinalData _PartnerKneadfaceData;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public WELTATROKneadFaceFinalData PartnerKneadfaceData
        {
            get { return _PartnerKneadfaceData; }
            set { _PartnerKneadfaceData = value; PartnerKneadfaceDataHasVal = true; }
        }
        private bool PartnerKneadfaceDataHasVal;
        public bool PartnerKneadfaceDataSpecified { get { return PartnerKneadfaceData != null && PartnerKneadfaceDataHasVal; } }

        /// <summary>
        /// An int member under tag 5; as elsewhere, a set value of 0 is still reported as
        /// specified.
        /// </summary>
        public int _PartnerHair;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int PartnerHair
        {
            get { return _PartnerHair; }
            set { _PartnerHair = value; PartnerHairHasVal = true; }
        }
        private bool PartnerHairHasVal;
        public bool PartnerHairSpecified { get { var __ = PartnerHair; return PartnerHairHasVal; } }

        public long _lParam;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long lParam
        {
            get { return _lParam; }
            set { _lParam = value; lParamHasVal = true; }
        }
        private bool lParamHasVal;
        public bool lParamSpecified { get { var __ = lParam; return lParamHasVal; } }
    }

    /// <summary>
    ///离婚成功广播
    /// </summary>
    [Message(608)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DivorceSuccess
    {
        /// <summary>
        /// Both guids are optional; a receiver should check lSenderGuidSpecified and
        /// lRecGuidSpecified rather than treat 0 as absent.
        /// </summary>
        public GC_DivorceSuccess() { }

        public long _lSenderGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long lSenderGuid
        {
            get { return _lSenderGuid; }
            set { _lSenderGuid = value; lSenderGuidHasVal = true; }
        }
        private bool lSenderGuidHasVal;
        public bool lSenderGuidSpecified { get { var __ = lSenderGuid; return lSenderGuidHasVal; } }

        public long _lRecGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long lRecGuid
        {
            get { return _lRecGuid; }
            set { _lRecGuid = value; lRecGuidHasVal = true; }
        }
        private bool lRecGuidHasVal;
        public bool lRecGuidSpecified { get { var __ = lRecGuid; return lRecGuidHasVal; } }
    }

    /// <summary>
    ///婚宴广播通知所有人
    /// </summary>
    [Message(609)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MarryBroadCast
    {
        public GC_MarryBroadCast() { }

        /// <summary>
        /// Tags run guid, name, guid, name: tags 1 and 2 hold the lSender fields and tags 3 and 4
        /// the lRec fields, all optional.
        /// </summary>
        public long _lSenderGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long lSenderGuid
        {
            get { return _lSenderGuid; }
            set { _lSenderGuid = value; lSenderGuidHasVal = true; }
        }
        private bool lSenderGuidHasVal;
        public bool lSenderGuidSpecified { get { var __ = lSenderGuid; return lSenderGuidHasVal; } }

        public string _SenderPartnerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string SenderPartnerName
        {
            get { return _SenderPartnerName; }
            set { _SenderPartnerName = value; SenderPartnerNameHasVal = true; }
        }
        private bool SenderPartnerNameHasVal;
        /// <summary>
        /// Same rule as other strings here: null counts as unset even when assigned through the
        /// setter.
        /// </summary>
        public bool SenderPartnerNameSpecified { get { return SenderPartnerName != null && SenderPartnerNameHasVal; } }

        public long _lRecGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long lRecGuid
        {
            get { return _lRecGuid; }
            set { _lRecGuid = value; lRecGuidHasVal = true; }
        }
        private bool lRecGuidHasVal;
        public bool lRecGuidSpecified { get { var __ = lRecGuid; return lRecGuidHasVal; } }

        public string _RecPartnerName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string RecPartnerName
        {
            get { return _RecPartnerName; }
            set { _RecPartnerName = value; RecPartnerNameHasVal = true; }
        }
        private bool RecPartnerNameHasVal;
        public bool RecPartnerNameSpecified { get { return RecPartnerName != null && RecPartnerNameHasVal; } }
    }

    /// <summary>
    ///进入副本时，同步队伍信息 
    /// </summary>
    [Message(610)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncTeamInfo
    {
        /// <summary>
        /// Mixes flagged scalar members with two list members that carry no has-value flag.
        /// </summary>
        public GC_SyncTeamInfo() { }

        public int _TeamId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; TeamIdHasVal = true; }
        }
        private bool TeamIdHasVal;
        public bool TeamIdSpecified { get { var __ = TeamId; return TeamIdHasVal; } }

        public long _TeamLeader;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long TeamLeader
        {
            get { return _TeamLeader; }
            set { _TeamLeader = value; TeamLeaderHasVal = true; }
        }
        private bool TeamLeaderHasVal;
        public bool TeamLeaderSpecified { get { var __ = TeamLeader; return TeamLeaderHasVal; } }

        public int _TargetId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        private bool TargetIdHasVal;
        public bool TargetIdSpecified { get { var __ = TargetId; return TargetIdHasVal; } }

        /// <summary>
        /// MinLimit and MaxLimit are stored as given; nothing in this class relates one to the
        /// other.
        /// </summary>
        public int _MinLimit;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MinLimit
        {
            get { return _MinLimit; }
            set { _MinLimit = value; MinLimitHasVal = true; }
        }
        private bool MinLimitHasVal;
        public bool MinLimitSpecified { get { var __ = MinLimit; return MinLimitHasVal; } }

        public int _MaxLimit;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MaxLimit
        {
            get { return _MaxLimit; }
            set { _MaxLimit = value; MaxLimitHasVal = true; }
        }
        private bool MaxLimitHasVal;
        public bool MaxLimitSpecified { get { var __ = MaxLimit; return MaxLimitHasVal; } }

        public bool _IsAutoMatch;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public bool IsAutoMatch
        {
            get { return _IsAutoMatch; }
            set { _IsAutoMatch = value; IsAutoMatchHasVal = true; }
        }
        private bool IsAutoMatchHasVal;
        public bool IsAutoMatchSpecified { get { var __ = IsAutoMatch; return IsAutoMatchHasVal; } }

        /// <summary>
        /// The two lists carry tags 9 and 10 but are declared before tags 7 and 8; protobuf-net
        /// orders members by tag, not declaration, so this layout does not change the wire. An
        /// empty list writes no entries for its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public global::System.Collections.Generic.List<TeamMemberInfo> TeamMemberList = new global::System.Collections.Generic.List<TeamMemberInfo>();

        /// <summary>
        /// Same initialization and append rule as TeamMemberList, under tag 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public global::System.Collections.Generic.List<TeamMemberInfo> ApplicantList = new global::System.Collections.Generic.List<TeamMemberInfo>();

        /// <summary>
        /// Tag 7, declared after the tag 9 and 10 lists; the number, not the position, is what
        /// peers must agree on.
        /// </summary>
        public int _TeamShipId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int TeamShipId
        {
            get { return _TeamShipId; }
            set { _TeamShipId = value; TeamShipIdHasVal = true; }
        }
        private bool TeamShipIdHasVal;
        public bool TeamShipIdSpecified { get { var __ = TeamShipId; return TeamShipIdHasVal; } }

        public bool _IsInTeamShip;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool IsInTeamShip
        {
            get { return _IsInTeamShip; }
            set { _IsInTeamShip = value; IsInTeamShipHasVal = true; }
        }
        private bool IsInTeamShipHasVal;
        public bool IsInTeamShipSpecified { get { var __ = IsInTeamShip; return IsInTeamShipHasVal; } }
    }

    /// <summary>
    /// 断线重连数据
    /// </summary>
    [Message(611)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ReconnectSyncData
    {
        /// <summary>
        /// Every member is required except isMoving and isBloodAwake, the only two optional
        /// members.
        /// </summary>
        public GC_ReconnectSyncData() { }

        public bool _IsDie;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsDie
        {
            get { return _IsDie; }
            set { _IsDie = value; IsDieHasVal = true; }
        }
        private bool IsDieHasVal;
        public bool IsDieSpecified { get { var __ = IsDie; return IsDieHasVal; } }

        public int _MountId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MountId
        {
            get { return _MountId; }
            set { _MountId = value; MountIdHasVal = true; }
        }
        private bool MountIdHasVal;
        public bool MountIdSpecified { get { var __ = MountId; return MountIdHasVal; } }

        /// <summary>
        /// Coordinates use tags 3, 4 and 5 in the order X, Z, Y, so tag 4 carries PosZ and tag 5
        /// carries PosY; a peer that numbers them X, Y, Z would swap those two values.
        /// </summary>
        public float _PosX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value; PosXHasVal = true; }
        }
        private bool PosXHasVal;
        public bool PosXSpecified { get { var __ = PosX; return PosXHasVal; } }

        public float _PosZ;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; PosZHasVal = true; }
        }
        private bool PosZHasVal;
        public bool PosZSpecified { get { var __ = PosZ; return PosZHasVal; } }

        public float _PosY;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float PosY
        {
            get { return _PosY; }
            set { _PosY = value; PosYHasVal = true; }
        }
        private bool PosYHasVal;
        public bool PosYSpecified { get { var __ = PosY; return PosYHasVal; } }

        /// <summary>
        /// Floats travel as fixed 32-bit values, so each float member costs four bytes plus its tag
        /// regardless of magnitude.
        /// </summary>
        public float _FaceDir;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float FaceDir
        {
            get { return _FaceDir; }
            set { _FaceDir = value; FaceDirHasVal = true; }
        }
        private bool FaceDirHasVal;
        public bool FaceDirSpecified { get { var __ = FaceDir; return FaceDirHasVal; } }

        public bool _IsFlying;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public bool IsFlying
        {
            get { return _IsFlying; }
            set { _IsFlying = value; IsFlyingHasVal = true; }
        }
        private bool IsFlyingHasVal;
        public bool IsFlyingSpecified { get { var __ = IsFlying; return IsFlyingHasVal; } }

        /// <summary>
        /// Hp is 64-bit, so values beyond int range round-trip without truncation.
        /// </summary>
        public long _Hp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long Hp
        {
            get { return _Hp; }
            set { _Hp = value; HpHasVal = true; }
        }
        private bool HpHasVal;
        public bool HpSpecified { get { var __ = Hp; return HpHasVal; } }

        public bool _isMoving;
        /// <summary>
        /// Optional, unlike the members around it: a message without tag 9 leaves isMoving false
        /// and isMovingSpecified false, which tells a missing value apart from an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public bool isMoving
        {
            get { return _isMoving; }
            set { _isMoving = value; isMovingHasVal = true; }
        }
        private bool isMovingHasVal;
        public bool isMovingSpecified { get { var __ = isMoving; return isMovingHasVal; } }

        public bool _isBloodAwake;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public bool isBloodAwake
        {
            get { return _isBloodAwake; }
            set { _isBloodAwake = value; isBloodAwakeHasVal = true; }
        }
        private bool isBloodAwakeHasVal;
        public bool isBloodAwakeSpecified { get { var __ = isBloodAwake; return isBloodAwakeHasVal; } }

        /// <summary>
        /// Nested mission contract under tag 11; as with the strings, a null value makes
        /// MissionDataSpecified false even after the setter raised the flag.
        /// </summary>
        public WELTATROMission _MissionData;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public WELTATROMission MissionData
        {
            get { return _MissionData; }
            set { _MissionData = value; MissionDataHasVal = true; }
        }
        private bool MissionDataHasVal;
        public bool MissionDataSpecified { get { return MissionData != null && MissionDataHasVal; } }
    }

    /// <summary>
    ///切换场景镜像
    /// </summary>
    [Message(612)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeSceneMirror
    {
        /// <summary>
        /// Carries one member, SceneInstId, under tag 1.
        /// </summary>
        public CG_ChangeSceneMirror() { }

        public int _SceneInstId;
        /// <summary>
        /// Required like the other single-member request above, so the member is written even when
        /// its value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }
        private bool SceneInstIdHasVal;
        public bool SceneInstIdSpecified { get { var __ = SceneInstId; return SceneInstIdHasVal; } }
    }
}
