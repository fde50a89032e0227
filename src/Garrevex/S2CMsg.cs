/*
 * Defines protobuf-net message contracts. Each class is tied to a GameMsg value through the
 * Message attribute and carries numbered ProtoMember members. Every scalar member follows one
 * pattern. A public backing field holds the value. A property's setter stores the value and raises
 * a private HasVal flag. A read-only XSpecified property reports whether the value was set, and
 * protobuf-net's Specified naming convention consults it when deciding whether to write that
 * member. Repeated members are plain List fields, created empty. Nothing here sends or parses
 * bytes: callers either fill an instance through the properties before serializing, or read one
 * after deserializing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Five required members: ObjId, the Flying bool, and a float position split into PosX, PosY
    /// and PosZ. Tags 1 to 5 are the wire identity of each member, so renumbering or reusing a tag
    /// breaks compatibility with whatever decodes this message.
    /// </summary>
    [Message(GameMsg.GC_GetOffTeamShipFly)]
    [ProtoContract]
    public class GC_GetOffTeamShipFly
    {
        /// <summary>
        /// The flag starts false, so a freshly built message reports ObjIdSpecified as false until
        /// the property setter runs, even though _ObjId already holds 0.
        /// </summary>
        private bool ObjIdHasVal = false;
        /// <summary>
        /// This backing field is public but has no ProtoMember attribute, so protobuf-net reaches
        /// the value only through the ObjId property. Assigning _ObjId directly stores the number
        /// but leaves ObjIdHasVal false, so ObjIdSpecified stays false.
        /// </summary>
        public int _ObjId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            // Any assignment marks the value present, including 0. No member clears the flag
            // again, so the only way back to "not set" is a new instance.
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        public bool ObjIdSpecified
        {
            // ObjId is an int, a value type, so ObjId != null is always true and the result is
            // just ObjIdHasVal. The same reduction holds for every Specified property in these
            // classes whose member is an int, long, float or bool.
            get { return ObjId != null && ObjIdHasVal; }
        }
        private bool FlyingHasVal = false;
        public bool _Flying = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool Flying
        {
            get { return _Flying; }
            // Setting Flying = false still sets FlyingHasVal. An explicit false is therefore
            // distinguishable from a never-set value only through FlyingSpecified, because both
            // read as false.
            set { _Flying = value; FlyingHasVal = true; }
        }
        public bool FlyingSpecified
        {
            get { return Flying != null && FlyingHasVal; }
        }
        private bool PosXHasVal = false;
        /// <summary>
        /// Stored as a float, so the coordinate travels at single precision. A double assigned by
        /// the caller is narrowed by the implicit conversion before it reaches this field.
        /// </summary>
        public float _PosX = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value; PosXHasVal = true; }
        }
        public bool PosXSpecified
        {
            get { return PosX != null && PosXHasVal; }
        }
        private bool PosYHasVal = false;
        public float _PosY = default(float);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float PosY
        {
            get { return _PosY; }
            set { _PosY = value; PosYHasVal = true; }
        }
        public bool PosYSpecified
        {
            get { return PosY != null && PosYHasVal; }
        }
        private bool PosZHasVal = false;
        public float _PosZ = default(float);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; PosZHasVal = true; }
        }
        public bool PosZSpecified
        {
            get { return PosZ != null && PosZHasVal; }
        }
    }
    /// <summary>
    /// Uses the same ObjId and Flying layout on tags 1 and 2 as GC_GetOffTeamShipFly, but has no
    /// position members. The two classes share no base type, so a change to one layout is not
    /// carried over to the other.
    /// </summary>
    [Message(GameMsg.GC_TeamShipFly)]
    [ProtoContract]
    public class GC_TeamShipFly
    {
        private bool ObjIdHasVal = false;
        public int _ObjId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        public bool ObjIdSpecified
        {
            get { return ObjId != null && ObjIdHasVal; }
        }
        private bool FlyingHasVal = false;
        public bool _Flying = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool Flying
        {
            get { return _Flying; }
            set { _Flying = value; FlyingHasVal = true; }
        }
        public bool FlyingSpecified
        {
            get { return Flying != null && FlyingHasVal; }
        }
    }
    /// <summary>
    /// Has no members, so an instance carries no field data. Its type and the GameMsg value on its
    /// attribute are its whole content.
    /// </summary>
    [Message(GameMsg.CG_TeamFollow_Ask)]
    [ProtoContract]
    public class CG_TeamFollow_Ask
    {
    }
    /// <summary>
    /// LeaderObjId and IsFlying are required, but the three coordinates here are marked IsRequired
    /// = false, unlike in GC_GetOffTeamShipFly. A coordinate that never went through its setter
    /// reads as 0 with its Specified property false, so readers should check PosXSpecified and its
    /// siblings before using the position.
    /// </summary>
    [Message(GameMsg.GC_TeamFollow_Ret)]
    [ProtoContract]
    public class GC_TeamFollow_Ret
    {
        private bool LeaderObjIdHasVal = false;
        public int _LeaderObjId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int LeaderObjId
        {
            get { return _LeaderObjId; }
            set { _LeaderObjId = value; LeaderObjIdHasVal = true; }
        }
        public bool LeaderObjIdSpecified
        {
            get { return LeaderObjId != null && LeaderObjIdHasVal; }
        }
        private bool IsFlyingHasVal = false;
        public bool _IsFlying = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsFlying
        {
            get { return _IsFlying; }
            set { _IsFlying = value; IsFlyingHasVal = true; }
        }
        public bool IsFlyingSpecified
        {
            get { return IsFlying != null && IsFlyingHasVal; }
        }
        private bool PosXHasVal = false;
        public float _PosX = default(float);
        /// <summary>
        /// Optional member. For example, a sender that sets only LeaderObjId and IsFlying leaves
        /// PosX at 0 and PosXSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value; PosXHasVal = true; }
        }
        public bool PosXSpecified
        {
            get { return PosX != null && PosXHasVal; }
        }
        private bool PosYHasVal = false;
        public float _PosY = default(float);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public float PosY
        {
            get { return _PosY; }
            set { _PosY = value; PosYHasVal = true; }
        }
        public bool PosYSpecified
        {
            get { return PosY != null && PosYHasVal; }
        }
        private bool PosZHasVal = false;
        public float _PosZ = default(float);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; PosZHasVal = true; }
        }
        public bool PosZSpecified
        {
            get { return PosZ != null && PosZHasVal; }
        }
    }
    /// <summary>
    /// Carries one required id. The matching GC_LearnNewZhenFa_Ret below has the same single-member
    /// layout on tag 1.
    /// </summary>
    [Message(GameMsg.CG_LearnNewZhenFa_Ask)]
    [ProtoContract]
    public class CG_LearnNewZhenFa_Ask
    {
        private bool ZhenFaIdHasVal = false;
        public int _ZhenFaId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ZhenFaId
        {
            get { return _ZhenFaId; }
            set { _ZhenFaId = value; ZhenFaIdHasVal = true; }
        }
        public bool ZhenFaIdSpecified
        {
            get { return ZhenFaId != null && ZhenFaIdHasVal; }
        }
    }
    [Message(GameMsg.GC_LearnNewZhenFa_Ret)]
    [ProtoContract]
    public class GC_LearnNewZhenFa_Ret
    {
        private bool ZhenFaIdHasVal = false;
        public int _ZhenFaId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ZhenFaId
        {
            get { return _ZhenFaId; }
            set { _ZhenFaId = value; ZhenFaIdHasVal = true; }
        }
        public bool ZhenFaIdSpecified
        {
            get { return ZhenFaId != null && ZhenFaIdHasVal; }
        }
    }
    /// <summary>
    /// Pairs a required ZhenFaId with two repeated members on tags 2 and 3.
    /// </summary>
    [Message(GameMsg.CG_ImproveZhenFa_Ask)]
    [ProtoContract]
    public class CG_ImproveZhenFa_Ask
    {
        private bool ZhenFaIdHasVal = false;
        public int _ZhenFaId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ZhenFaId
        {
            get { return _ZhenFaId; }
            set { _ZhenFaId = value; ZhenFaIdHasVal = true; }
        }
        public bool ZhenFaIdSpecified
        {
            get { return ZhenFaId != null && ZhenFaIdHasVal; }
        }

        /// <summary>
        /// A repeated Int64 member on tag 2. It is created as an empty list, so Add works without a
        /// null check. Nothing in the class ties its length to ItemCount: any pairing by index is
        /// kept by the code that fills and reads the message. For example, ItemGuid {g1, g2} with
        /// ItemCount {3, 1} would pair g1 with 3 and g2 with 1 only under that index convention.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<global::System.Int64> ItemGuid = new List<global::System.Int64>();

        /// <summary>
        /// Same rule as ItemGuid: an empty list on a fresh instance, with no length check against
        /// the other list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> ItemCount = new List<int>();
    }
    /// <summary>
    /// Carries a whole WELTATROZhenFa rather than just an id.
    /// </summary>
    [Message(GameMsg.GC_ImproveZhenFa_Ret)]
    [ProtoContract]
    public class GC_ImproveZhenFa_Ret
    {
        /// <summary>
        /// Unlike the value-typed members, this flag guards a reference. The backing field below
        /// starts as null.
        /// </summary>
        private bool ZhenFaDataHasVal = false;
        public WELTATROZhenFa _ZhenFaData = default(WELTATROZhenFa);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public WELTATROZhenFa ZhenFaData
        {
            get { return _ZhenFaData; }
            // Assigning null here still sets ZhenFaDataHasVal to true.
            set { _ZhenFaData = value; ZhenFaDataHasVal = true; }
        }
        public bool ZhenFaDataSpecified
        {
            // Here the null test is real. ZhenFaData = null leaves HasVal true but makes
            // ZhenFaDataSpecified false, so the member counts as unset. The member counts as
            // specified only when the setter ran with a non-null object.
            get { return ZhenFaData != null && ZhenFaDataHasVal; }
        }
    }
    [Message(GameMsg.CG_ChangeZhenFa_Ask)]
    [ProtoContract]
    public class CG_ChangeZhenFa_Ask
    {
        private bool ZhenFaIdHasVal = false;
        public int _ZhenFaId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ZhenFaId
        {
            get { return _ZhenFaId; }
            set { _ZhenFaId = value; ZhenFaIdHasVal = true; }
        }
        public bool ZhenFaIdSpecified
        {
            get { return ZhenFaId != null && ZhenFaIdHasVal; }
        }
    }
    /// <summary>
    /// ZhenFaId is required while SelfRequest is optional. An unset SelfRequest reads as false, the
    /// same as an explicit false, so SelfRequestSpecified is the only way to tell the two apart.
    /// </summary>
    [Message(GameMsg.GC_ChangeZhenFa_Ret)]
    [ProtoContract]
    public class GC_ChangeZhenFa_Ret
    {
        private bool ZhenFaIdHasVal = false;
        public int _ZhenFaId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ZhenFaId
        {
            get { return _ZhenFaId; }
            set { _ZhenFaId = value; ZhenFaIdHasVal = true; }
        }
        public bool ZhenFaIdSpecified
        {
            get { return ZhenFaId != null && ZhenFaIdHasVal; }
        }
        private bool SelfRequestHasVal = false;
        public bool _SelfRequest = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool SelfRequest
        {
            get { return _SelfRequest; }
            set { _SelfRequest = value; SelfRequestHasVal = true; }
        }
        public bool SelfRequestSpecified
        {
            get { return SelfRequest != null && SelfRequestHasVal; }
        }
    }
    /// <summary>
    /// Two required ints, SenderId on tag 1 and TargetId on tag 2, with no relation between them
    /// enforced here.
    /// </summary>
    [Message(GameMsg.GC_EnemyChanged)]
    [ProtoContract]
    public class GC_EnemyChanged
    {
        private bool SenderIdHasVal = false;
        public int _SenderId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SenderId
        {
            get { return _SenderId; }
            set { _SenderId = value; SenderIdHasVal = true; }
        }
        public bool SenderIdSpecified
        {
            get { return SenderId != null && SenderIdHasVal; }
        }
        private bool TargetIdHasVal = false;
        public int _TargetId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified
        {
            get { return TargetId != null && TargetIdHasVal; }
        }
    }
    /// <summary>
    /// StartTime is a required 64-bit long, while SceneClassId and TowerId are optional ints on
    /// tags 2 and 3.
    /// </summary>
    [Message(GameMsg.GC_CopySceneStart)]
    [ProtoContract]
    public class GC_CopySceneStart
    {
        private bool StartTimeHasVal = false;
        public long _StartTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; StartTimeHasVal = true; }
        }
        public bool StartTimeSpecified
        {
            // StartTime is a long, so the null test is always true and the result equals
            // StartTimeHasVal.
            get { return StartTime != null && StartTimeHasVal; }
        }
        private bool SceneClassIdHasVal = false;
        public int _SceneClassId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int SceneClassId
        {
            get { return _SceneClassId; }
            set { _SceneClassId = value; SceneClassIdHasVal = true; }
        }
        public bool SceneClassIdSpecified
        {
            get { return SceneClassId != null && SceneClassIdHasVal; }
        }
        private bool TowerIdHasVal = false;
        public int _TowerId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; TowerIdHasVal = true; }
        }
        public bool TowerIdSpecified
        {
            get { return TowerId != null && TowerIdHasVal; }
        }
    }
    /// <summary>
    /// Tag order and requiredness are independent here: CopySceneId on tag 1 is optional, while
    /// LeftSeconds on tag 2 is required.
    /// </summary>
    [Message(GameMsg.GC_CopySceneSuccess)]
    [ProtoContract]
    public class GC_CopySceneSuccess
    {
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified
        {
            get { return CopySceneId != null && CopySceneIdHasVal; }
        }
        private bool LeftSecondsHasVal = false;
        public int _LeftSeconds = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int LeftSeconds
        {
            get { return _LeftSeconds; }
            set { _LeftSeconds = value; LeftSecondsHasVal = true; }
        }
        public bool LeftSecondsSpecified
        {
            get { return LeftSeconds != null && LeftSecondsHasVal; }
        }
        private bool CardIdHasVal = false;
        public int _CardId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int CardId
        {
            get { return _CardId; }
            set { _CardId = value; CardIdHasVal = true; }
        }
        public bool CardIdSpecified
        {
            get { return CardId != null && CardIdHasVal; }
        }
    }
    /// <summary>
    /// The largest contract in this set. It has four required scalars: IsSuccess (1), CopySceneId
    /// (8), IsFirstVictory (9) and Exp (10). It has ten optional scalars and three repeated lists
    /// on tags 3, 4 and 15. Optional values that were never set read as 0 or false, so consumers
    /// should consult the matching Specified property.
    /// </summary>
    [Message(GameMsg.GC_CopySceneEnd)]
    [ProtoContract]
    public class GC_CopySceneEnd
    {
        private bool IsSuccessHasVal = false;
        public bool _IsSuccess = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal = true; }
        }
        public bool IsSuccessSpecified
        {
            get { return IsSuccess != null && IsSuccessHasVal; }
        }
        private bool CurTimeCostHasVal = false;
        public int _CurTimeCost = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int CurTimeCost
        {
            get { return _CurTimeCost; }
            set { _CurTimeCost = value; CurTimeCostHasVal = true; }
        }
        public bool CurTimeCostSpecified
        {
            get { return CurTimeCost != null && CurTimeCostHasVal; }
        }

        /// <summary>
        /// RewardItemId, RewardItemCount and RewardItemBind form three independent lists with no
        /// length check among them. For example, {7, 9}, {5, 1} and {true, false} describe two
        /// entries only if the reader pairs them by index.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> RewardItemId = new List<int>();

        [global::ProtoBuf.ProtoMember(4)]
        public List<int> RewardItemCount = new List<int>();
        /// <summary>
        /// An optional int. After deserialization, CombatEvaluateSpecified is true only if the
        /// setter ran, which means a value arrived or the caller assigned one.
        /// </summary>
        private bool CombatEvaluateHasVal = false;
        public int _CombatEvaluate = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int CombatEvaluate
        {
            get { return _CombatEvaluate; }
            set { _CombatEvaluate = value; CombatEvaluateHasVal = true; }
        }
        public bool CombatEvaluateSpecified
        {
            get { return CombatEvaluate != null && CombatEvaluateHasVal; }
        }
        private bool LestTimeCostHasVal = false;
        public int _LestTimeCost = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int LestTimeCost
        {
            get { return _LestTimeCost; }
            set { _LestTimeCost = value; LestTimeCostHasVal = true; }
        }
        public bool LestTimeCostSpecified
        {
            get { return LestTimeCost != null && LestTimeCostHasVal; }
        }
        private bool BossRewardItemHasVal = false;
        public int _BossRewardItem = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int BossRewardItem
        {
            get { return _BossRewardItem; }
            set { _BossRewardItem = value; BossRewardItemHasVal = true; }
        }
        public bool BossRewardItemSpecified
        {
            get { return BossRewardItem != null && BossRewardItemHasVal; }
        }
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId = default(int);
        /// <summary>
        /// CopySceneId is required here on tag 8. In GC_CopySceneSuccess, the member of the same
        /// name is optional on tag 1. Tags are per class, so the shared name implies no shared wire
        /// position.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified
        {
            get { return CopySceneId != null && CopySceneIdHasVal; }
        }
        private bool IsFirstVictoryHasVal = false;
        public bool _IsFirstVictory = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public bool IsFirstVictory
        {
            get { return _IsFirstVictory; }
            set { _IsFirstVictory = value; IsFirstVictoryHasVal = true; }
        }
        public bool IsFirstVictorySpecified
        {
            get { return IsFirstVictory != null && IsFirstVictoryHasVal; }
        }
        private bool ExpHasVal = false;
        /// <summary>
        /// Exp is a long rather than an int, so it can hold values beyond 2,147,483,647 without
        /// overflow.
        /// </summary>
        public long _Exp = default(long);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { return Exp != null && ExpHasVal; }
        }
        /// <summary>
        /// IsWin is an optional bool on tag 11, separate from the required IsSuccess on tag 1.
        /// Nothing in the class keeps the two consistent with each other.
        /// </summary>
        private bool IsWinHasVal = false;
        public bool _IsWin = default(bool);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public bool IsWin
        {
            get { return _IsWin; }
            set { _IsWin = value; IsWinHasVal = true; }
        }
        public bool IsWinSpecified
        {
            get { return IsWin != null && IsWinHasVal; }
        }
        private bool CopySceneParamHasVal = false;
        public int _CopySceneParam = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int CopySceneParam
        {
            get { return _CopySceneParam; }
            set { _CopySceneParam = value; CopySceneParamHasVal = true; }
        }
        public bool CopySceneParamSpecified
        {
            get { return CopySceneParam != null && CopySceneParamHasVal; }
        }
        private bool CopySceneTypeHasVal = false;
        public int _CopySceneType = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int CopySceneType
        {
            get { return _CopySceneType; }
            set { _CopySceneType = value; CopySceneTypeHasVal = true; }
        }
        public bool CopySceneTypeSpecified
        {
            get { return CopySceneType != null && CopySceneTypeHasVal; }
        }
        private bool LastJLCSbaseIdHasVal = false;
        public int _LastJLCSbaseId = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int LastJLCSbaseId
        {
            get { return _LastJLCSbaseId; }
            set { _LastJLCSbaseId = value; LastJLCSbaseIdHasVal = true; }
        }
        public bool LastJLCSbaseIdSpecified
        {
            get { return LastJLCSbaseId != null && LastJLCSbaseIdHasVal; }
        }

        /// <summary>
        /// Declared after the scalar members, but placed on wire tag 15. Its position is fixed by
        /// that number, not by the order of declaration in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15)]
        public List<bool> RewardItemBind = new List<bool>();
        private bool TotalDamageHasVal = false;
        public long _TotalDamage = default(long);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public long TotalDamage
        {
            get { return _TotalDamage; }
            set { _TotalDamage = value; TotalDamageHasVal = true; }
        }
        public bool TotalDamageSpecified
        {
            get { return TotalDamage != null && TotalDamageHasVal; }
        }
        private bool PingJiHasVal = false;
        public int _PingJi = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public int PingJi
        {
            get { return _PingJi; }
            set { _PingJi = value; PingJiHasVal = true; }
        }
        public bool PingJiSpecified
        {
            get { return PingJi != null && PingJiHasVal; }
        }
    }
    /// <summary>
    /// Has no members: the type and its GameMsg value are the whole message.
    /// </summary>
    [Message(GameMsg.GC_LuanZhanEnd)]
    [ProtoContract]
    public class GC_LuanZhanEnd
    {
    }
    /// <summary>
    /// One required int. Any value the caller assigns, including 0, sets OptRequestSpecified.
    /// </summary>
    [Message(GameMsg.CG_OptOnCSEnd)]
    [ProtoContract]
    public class CG_OptOnCSEnd
    {
        private bool OptRequestHasVal = false;
        public int _OptRequest = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptRequest
        {
            get { return _OptRequest; }
            set { _OptRequest = value; OptRequestHasVal = true; }
        }
        public bool OptRequestSpecified
        {
            get { return OptRequest != null && OptRequestHasVal; }
        }
    }
    /// <summary>
    /// ItemGuid (long), ItemId and Price are required. Password is an optional string and the only
    /// reference-typed scalar in this class.
    /// </summary>
    [Message(GameMsg.CG_ReStallOn)]
    [ProtoContract]
    public class CG_ReStallOn
    {
        private bool ItemGuidHasVal = false;
        public long _ItemGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified
        {
            get { return ItemGuid != null && ItemGuidHasVal; }
        }
        private bool ItemIdHasVal = false;
        public int _ItemId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { return ItemId != null && ItemIdHasVal; }
        }
        private bool PriceHasVal = false;
        public int _Price = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; PriceHasVal = true; }
        }
        public bool PriceSpecified
        {
            get { return Price != null && PriceHasVal; }
        }
        private bool PasswordHasVal = false;
        /// <summary>
        /// Starts as null, so PasswordSpecified is false until a non-null string is assigned
        /// through the property.
        /// </summary>
        public string _Password = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; PasswordHasVal = true; }
        }
        public bool PasswordSpecified
        {
            // Assigning null through the setter sets PasswordHasVal but still yields false here,
            // so a null password is treated as unset.
            get { return Password != null && PasswordHasVal; }
        }
    }
    /// <summary>
    /// Both members are required. IsOnline is a bool, so one message layout can carry either state
    /// for the friend identified by Guid.
    /// </summary>
    [Message(GameMsg.GC_FriendOffline)]
    [ProtoContract]
    public class GC_FriendOffline
    {
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { return Guid != null && GuidHasVal; }
        }
        private bool IsOnlineHasVal = false;
        public bool _IsOnline = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsOnline
        {
            get { return _IsOnline; }
            set { _IsOnline = value; IsOnlineHasVal = true; }
        }
        public bool IsOnlineSpecified
        {
            get { return IsOnline != null && IsOnlineHasVal; }
        }
    }
    /// <summary>
    /// One required 64-bit Guid. It is the same type as Guid in GC_FriendOffline, but each class
    /// declares its own member.
    /// </summary>
    [Message(GameMsg.CG_DelRecent)]
    [ProtoContract]
    public class CG_DelRecent
    {
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { return Guid != null && GuidHasVal; }
        }
    }
    /// <summary>
    /// Has no members, so an instance carries nothing beyond its type and GameMsg value.
    /// </summary>
    [Message(GameMsg.CG_RequestTowerData)]
    [ProtoContract]
    public class CG_RequestTowerData
    {
    }
    /// <summary>
    /// Holds only two repeated int lists, TowerData on tag 1 and TowerReward on tag 2, with no
    /// scalar members. Either list may be empty, and nothing here relates their lengths.
    /// </summary>
    [Message(GameMsg.GC_RetTowerData)]
    [ProtoContract]
    public class GC_RetTowerData
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> TowerData = new List<int>();

        [global::ProtoBuf.ProtoMember(2)]
        public List<int> TowerReward = new List<int>();
    }
    /// <summary>
    /// TowerId is required and on tag 1 here. The optional TowerId in GC_CopySceneStart sits on tag
    /// 3.
    /// </summary>
    [Message(GameMsg.CG_RequestTower)]
    [ProtoContract]
    public class CG_RequestTower
    {
        private bool TowerIdHasVal = false;
        public int _TowerId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; TowerIdHasVal = true; }
        }
        public bool TowerIdSpecified
        {
            get { return TowerId != null && TowerIdHasVal; }
        }
    }
    /// <summary>
    /// JuLingType is required. IsFreeChallenge is optional and reads as false when never set, so
    /// IsFreeChallengeSpecified separates an explicit false from an absent value.
    /// </summary>
    [Message(GameMsg.CG_RequestJuLingChallenge)]
    [ProtoContract]
    public class CG_RequestJuLingChallenge
    {
        private bool JuLingTypeHasVal = false;
        public int _JuLingType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int JuLingType
        {
            get { return _JuLingType; }
            set { _JuLingType = value; JuLingTypeHasVal = true; }
        }
        public bool JuLingTypeSpecified
        {
            get { return JuLingType != null && JuLingTypeHasVal; }
        }
        private bool IsFreeChallengeHasVal = false;
        public bool _IsFreeChallenge = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsFreeChallenge
        {
            get { return _IsFreeChallenge; }
            set { _IsFreeChallenge = value; IsFreeChallengeHasVal = true; }
        }
        public bool IsFreeChallengeSpecified
        {
            get { return IsFreeChallenge != null && IsFreeChallengeHasVal; }
        }
    }
    /// <summary>
    /// One required int, CardChallengeId. Like the other classes, it has no constructor, so the
    /// flag is raised only by the setter.
    /// </summary>
    [Message(GameMsg.CG_RequestCardChallenge)]
    [ProtoContract]
    public class CG_RequestCardChallenge
    {
        private bool CardChallengeIdHasVal = false;
        public int _CardChallengeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CardChallengeId
        {
            get { return _CardChallengeId; }
            set { _CardChallengeId = value; CardChallengeIdHasVal = true; }
        }
        public bool CardChallengeIdSpecified
        {
            get { return CardChallengeId != null && CardChallengeIdHasVal; }
        }
    }
    /// <summary>
    /// Has no members: the type and its GameMsg value are the whole message.
    /// </summary>
    [Message(GameMsg.CG_ClientCopySceneReady)]
    [ProtoContract]
    public class CG_ClientCopySceneReady
    {
    }
    [Message(GameMsg.CG_RequestAchievement)]
    [ProtoContract]
    public class CG_RequestAchievement
    {
        private bool TypeHasVal = false;
        public int _Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { return Type != null && TypeHasVal; }
        }
    }
    /// <summary>
    /// Data is a repeated member of WELTATROAchievementUnitData elements on tag 1. It is created
    /// empty, so a message with no entries still hands callers a non-null list to iterate.
    /// </summary>
    [Message(GameMsg.GC_RetAchievement)]
    [ProtoContract]
    public class GC_RetAchievement
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public List<WELTATROAchievementUnitData> Data = new List<WELTATROAchievementUnitData>();
    }
    [Message(GameMsg.CG_RequestAchievementAward)]
    [ProtoContract]
    public class CG_RequestAchievementAward
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { return Id != null && IdHasVal; }
        }
    }
    /// <summary>
    /// Id and Result are both required ints. The class itself gives no meaning to any particular
    /// Result value.
    /// </summary>
    [Message(GameMsg.GC_RetAchievementAward)]
    [ProtoContract]
    public class GC_RetAchievementAward
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { return Id != null && IdHasVal; }
        }
        private bool ResultHasVal = false;
        public int _Result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            // The explicit this qualifier changes nothing: Result is an int, so the null test is
            // always true and the property returns ResultHasVal.
            get { return this.Result != null && ResultHasVal; }
        }
    }
    /// <summary>
    /// One required Id, with the same layout as CG_RequestAchievementAward but a different GameMsg
    /// value on its attribute.
    /// </summary>
    [Message(GameMsg.GC_NewAchievement)]
    [ProtoContract]
    public class GC_NewAchievement
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { return Id != null && IdHasVal; }
        }
    }
}
