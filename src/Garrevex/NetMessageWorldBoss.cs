/*
 * Holds the protobuf-net contracts for world bosses and WanMoDao bosses. They cover a death notice
 * with a first-kill flag, refresh notices, requests and replies for going to a boss, attention
 * toggles, an initial snapshot and a damage list made of WorldBossDamageUnit entries. Boss details
 * travel as nested WELTATROBossData objects, either singly or in lists. Scalars use a setter that
 * raises a private HasVal flag, which a matching Specified property reads back. List members start
 * empty and have no flag. No values are validated or cross-checked here.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Pairs a single WELTATROBossData with IsFirstKill. Each member has its own flag.
    /// </summary>
    [Message(669), ProtoContract]
    public class GC_WorldBossDie
    {
        [ProtoMember(1, IsRequired = true)]
        public WELTATROBossData BossData { get { return _BossData; } set { _BossData = value; BossDataHasVal = true; } }
        public WELTATROBossData _BossData = default(WELTATROBossData);
        /// <summary>
        /// This is true only when BossData was set through the setter and is non-null. Assigning
        /// null still sets the flag but returns false here.
        /// </summary>
        public bool BossDataSpecified { get { return BossData != null && BossDataHasVal; } }
        private bool BossDataHasVal;

        [ProtoMember(2, IsRequired = true)]
        public bool IsFirstKill { get { return _IsFirstKill; } set { _IsFirstKill = value; IsFirstKillHasVal = true; } }
        public bool _IsFirstKill = default(bool);
        public bool IsFirstKillSpecified { get { var f = IsFirstKill; return IsFirstKillHasVal; } }
        private bool IsFirstKillHasVal;
    }

    [Message(670), ProtoContract]
    public class GC_WorldBossRefresh
    {
        /// <summary>
        /// SceneId is the sole member. If the setter never ran, SceneIdSpecified is false and
        /// SceneId reads 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int SceneId { get { return _SceneId; } set { _SceneId = value; SceneIdHasVal = true; } }
        public int _SceneId = default(int);
        public bool SceneIdSpecified { get { var f = SceneId; return SceneIdHasVal; } }
        private bool SceneIdHasVal;
    }

    [Message(671), ProtoContract]
    public class GC_WanMoDaoBossRefresh
    {
        /// <summary>
        /// Tags here start at 2 because tag 1 belongs to BossDataList, which is declared further
        /// down. Protobuf tags, not declaration order, define the layout.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public long RefreshTime { get { return _RefreshTime; } set { _RefreshTime = value; RefreshTimeHasVal = true; } }
        public long _RefreshTime = default(long);
        public bool RefreshTimeSpecified { get { var f = RefreshTime; return RefreshTimeHasVal; } }
        private bool RefreshTimeHasVal;

        /// <summary>
        /// RefreshTime and LifeTime are marked IsRequired = false. The same-named members of
        /// GC_InitWorldBossData are marked required.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public long LifeTime { get { return _LifeTime; } set { _LifeTime = value; LifeTimeHasVal = true; } }
        public long _LifeTime = default(long);
        public bool LifeTimeSpecified { get { var f = LifeTime; return LifeTimeHasVal; } }
        private bool LifeTimeHasVal;

        /// <summary>
        /// This list holds tag 1 and starts empty, so an empty list and an absent list look the
        /// same to the receiver.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROBossData> BossDataList = new List<WELTATROBossData>();

        /// <summary>
        /// This class puts ShenShiBossTime at tag 4 as long and ShenShiTuTengTime at tag 5.
        /// GC_InitWorldBossData swaps those two tags and uses int elements for ShenShiBossTime.
        /// Code that handles both classes must not assume the same tag or type for a name.
        /// </summary>
        [ProtoMember(4)]
        public List<long> ShenShiBossTime = new List<long>();

        [ProtoMember(5)]
        public List<long> ShenShiTuTengTime = new List<long>();
    }

    [Message(672), ProtoContract]
    public class CG_RequestGoToWorldBoss
    {
        /// <summary>
        /// Only a BossId is sent; the scene and position come back in GC_GoToWolrdBoss.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int BossId { get { return _BossId; } set { _BossId = value; BossIdHasVal = true; } }
        public int _BossId = default(int);
        public bool BossIdSpecified { get { var f = BossId; return BossIdHasVal; } }
        private bool BossIdHasVal;
    }

    [Message(673), ProtoContract]
    public class GC_GoToWolrdBoss
    {
        /// <summary>
        /// BossId, SceneInstId and a position are sent together, each with its own flag. A receiver
        /// can check every Specified property before using the set.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int BossId { get { return _BossId; } set { _BossId = value; BossIdHasVal = true; } }
        public int _BossId = default(int);
        public bool BossIdSpecified { get { var f = BossId; return BossIdHasVal; } }
        private bool BossIdHasVal;

        [ProtoMember(2, IsRequired = true)]
        public int SceneInstId { get { return _SceneInstId; } set { _SceneInstId = value; SceneInstIdHasVal = true; } }
        public int _SceneInstId = default(int);
        public bool SceneInstIdSpecified { get { var f = SceneInstId; return SceneInstIdHasVal; } }
        private bool SceneInstIdHasVal;

        /// <summary>
        /// Only PosX and PosZ are carried. The contract has no Y member, so any height has to come
        /// from outside this message.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public float PosX { get { return _PosX; } set { _PosX = value; PosXHasVal = true; } }
        public float _PosX = default(float);
        public bool PosXSpecified { get { var f = PosX; return PosXHasVal; } }
        private bool PosXHasVal;

        [ProtoMember(4, IsRequired = true)]
        public float PosZ { get { return _PosZ; } set { _PosZ = value; PosZHasVal = true; } }
        public float _PosZ = default(float);
        public bool PosZSpecified { get { var f = PosZ; return PosZHasVal; } }
        private bool PosZHasVal;
    }

    [Message(674), ProtoContract]
    public class CG_GoToWanMoDao
    {
        /// <summary>
        /// Type is a bare int, and no enum for it is declared in this contract.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Type { get { return _Type; } set { _Type = value; TypeHasVal = true; } }
        public int _Type = default(int);
        public bool TypeSpecified { get { var f = Type; return TypeHasVal; } }
        private bool TypeHasVal;

        [ProtoMember(2, IsRequired = true)]
        public int BossId { get { return _BossId; } set { _BossId = value; BossIdHasVal = true; } }
        public int _BossId = default(int);
        public bool BossIdSpecified { get { var f = BossId; return BossIdHasVal; } }
        private bool BossIdHasVal;
    }

    [Message(675), ProtoContract]
    public class CG_AttentionWorldBoss_Ask
    {
        /// <summary>
        /// The layout matches GC_AttentionWorldBoss_Ret tag for tag: BossId is tag 1 and Add is tag
        /// 2.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int BossId { get { return _BossId; } set { _BossId = value; BossIdHasVal = true; } }
        public int _BossId = default(int);
        public bool BossIdSpecified { get { var f = BossId; return BossIdHasVal; } }
        private bool BossIdHasVal;

        /// <summary>
        /// Add = false is still a value sent through the setter. AddSpecified separates that from
        /// an Add that was never assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public bool Add { get { return _Add; } set { _Add = value; AddHasVal = true; } }
        public bool _Add = default(bool);
        public bool AddSpecified { get { var f = Add; return AddHasVal; } }
        private bool AddHasVal;
    }

    [Message(676), ProtoContract]
    public class GC_AttentionWorldBoss_Ret
    {
        [ProtoMember(1, IsRequired = true)]
        public int BossId { get { return _BossId; } set { _BossId = value; BossIdHasVal = true; } }
        public int _BossId = default(int);
        public bool BossIdSpecified { get { var f = BossId; return BossIdHasVal; } }
        private bool BossIdHasVal;

        [ProtoMember(2, IsRequired = true)]
        public bool Add { get { return _Add; } set { _Add = value; AddHasVal = true; } }
        public bool _Add = default(bool);
        public bool AddSpecified { get { var f = Add; return AddHasVal; } }
        private bool AddHasVal;
    }

    [Message(677), ProtoContract]
    public class GC_InitWorldBossData
    {
        /// <summary>
        /// Starts empty. An empty list is sent as no entries, not as null.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROBossData> List = new List<WELTATROBossData>();

        /// <summary>
        /// In this class RefreshTime and LifeTime are required, unlike in GC_WanMoDaoBossRefresh.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long RefreshTime { get { return _RefreshTime; } set { _RefreshTime = value; RefreshTimeHasVal = true; } }
        public long _RefreshTime = default(long);
        public bool RefreshTimeSpecified { get { var f = RefreshTime; return RefreshTimeHasVal; } }
        private bool RefreshTimeHasVal;

        [ProtoMember(3, IsRequired = true)]
        public long LifeTime { get { return _LifeTime; } set { _LifeTime = value; LifeTimeHasVal = true; } }
        public long _LifeTime = default(long);
        public bool LifeTimeSpecified { get { var f = LifeTime; return LifeTimeHasVal; } }
        private bool LifeTimeHasVal;

        [ProtoMember(4)]
        public List<long> ShenShiTuTengTime = new List<long>();

        /// <summary>
        /// Element type int here, while the same name in GC_WanMoDaoBossRefresh holds longs at tag
        /// 4.
        /// </summary>
        [ProtoMember(5)]
        public List<int> ShenShiBossTime = new List<int>();
    }

    [Message(678), ProtoContract]
    public class GC_WorldBossDamageList
    {
        /// <summary>
        /// WorldBossId is a flat scalar, and the per-entry data sits in List as WorldBossDamageUnit
        /// objects.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int WorldBossId { get { return _WorldBossId; } set { _WorldBossId = value; WorldBossIdHasVal = true; } }
        public int _WorldBossId = default(int);
        public bool WorldBossIdSpecified { get { var f = WorldBossId; return WorldBossIdHasVal; } }
        private bool WorldBossIdHasVal;

        [ProtoMember(2)]
        public List<WorldBossDamageUnit> List = new List<WorldBossDamageUnit>();

    }

    /// <summary>
    /// This class carries its own Message attribute, yet in this file it is used only nested inside
    /// GC_WorldBossDamageList.List.
    /// </summary>
    [Message(679), ProtoContract]
    public class WorldBossDamageUnit
    {
        [ProtoMember(1, IsRequired = true)]
        public int ObjId { get { return _ObjId; } set { _ObjId = value; ObjIdHasVal = true; } }
        public int _ObjId = default(int);
        public bool ObjIdSpecified { get { var f = ObjId; return ObjIdHasVal; } }
        private bool ObjIdHasVal;

        /// <summary>
        /// Damage is a long, so totals above the int range fit.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long Damage { get { return _Damage; } set { _Damage = value; DamageHasVal = true; } }
        public long _Damage = default(long);
        public bool DamageSpecified { get { var f = Damage; return DamageHasVal; } }
        private bool DamageHasVal;

        /// <summary>
        /// UserName is the only string in the file and is marked IsRequired = false.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public string UserName { get { return _UserName; } set { _UserName = value; UserNameHasVal = true; } }
        public string _UserName = default(string);
        /// <summary>
        /// This returns false when UserName is null, even if null was assigned through the setter.
        /// </summary>
        public bool UserNameSpecified { get { return UserName != null && UserNameHasVal; } }
        private bool UserNameHasVal;

        /// <summary>
        /// AwardState is a required bool. Its flag tells an assigned false apart from one that was
        /// never set.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool AwardState { get { return _AwardState; } set { _AwardState = value; AwardStateHasVal = true; } }
        public bool _AwardState = default(bool);
        public bool AwardStateSpecified { get { var f = AwardState; return AwardStateHasVal; } }
        private bool AwardStateHasVal;
    }
}
