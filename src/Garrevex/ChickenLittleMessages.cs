/*
 * Declares protobuf-net message contracts. Each one is a plain data holder whose only behavior is
 * tracking which of its fields were assigned. Every single-valued member follows one pattern: a
 * private has-value flag, a public backing field, a tagged property whose setter stores the value
 * and raises the flag, and a read-only Specified property that reports that flag. protobuf-net
 * reads a public bool named after a member plus "Specified" to decide whether to write that
 * member, so these flags control what goes on the wire. Repeated members are lists created empty
 * at construction. The only shared state is each instance's own flags, and no code here ever
 * clears one.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Garrevex
{
    /// <summary>
    /// Nine tagged members, numbered 1 to 9 in declaration order. Tags 1 to 7 are marked IsRequired
    /// = false and tags 8 and 9 are marked IsRequired = true. Both groups use the same flag
    /// pattern, so on a new instance every Specified property reads false until its property is
    /// assigned.
    /// </summary>
    [global::MessageAttribute((ushort)1377)]
    [ProtoBuf.ProtoContract()]
    public class GC_KuaFuActivityData
    {
        /// <summary>
        /// Starts false, and only the ActivityId setter raises it. It is the only record that a
        /// value was supplied, which matters most when that value is 0.
        /// </summary>
        private bool ActivityIdHasVal;
        /// <summary>
        /// Public, so it can be written directly. Assigning _ActivityId bypasses the setter,
        /// though, and leaves ActivityIdSpecified false: the value reads back through ActivityId
        /// but is reported as never set.
        /// </summary>
        public int _ActivityId;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int ActivityId
        {
            get { return this._ActivityId; }
            // Every assignment marks the member present, even one that repeats the current value
            // or the type default. For example, ActivityId = 0 makes ActivityIdSpecified true
            // although the stored value is still 0.
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag alone, not a test of the value. An instance that never set ActivityId
        /// and one that assigned 0 both read 0 through the property, but here they give false and
        /// true respectively.
        /// </summary>
        public bool ActivityIdSpecified
        {
            get
            {
                int __val = ActivityId;
                return this.ActivityIdHasVal;
            }
        }

        /// <summary>
        /// Same pattern as ActivityId, with its own flag. Assigning Point never marks any other
        /// member as present, and assigning another member never marks Point.
        /// </summary>
        private bool PointHasVal;
        public int _Point;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Point
        {
            get { return this._Point; }
            set
            {
                _Point = value;
                PointHasVal = true;
            }
        }
        public bool PointSpecified
        {
            get
            {
                int __val = Point;
                return this.PointHasVal;
            }
        }

        private bool EndTimeHasVal;
        public long _EndTime;
        /// <summary>
        /// Tag 3 holds a 64-bit value. The long type is the only difference from the int members
        /// above; the flag logic is identical.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long EndTime
        {
            get { return this._EndTime; }
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }
        public bool EndTimeSpecified
        {
            get
            {
                long __val = EndTime;
                return this.EndTimeHasVal;
            }
        }

        private bool BossRelifeTimeHasVal;
        public long _BossRelifeTime;
        /// <summary>
        /// Like the other members, the setter stores the given value unchecked. A negative or zero
        /// time is kept and reported as specified once assigned.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long BossRelifeTime
        {
            get { return this._BossRelifeTime; }
            set
            {
                _BossRelifeTime = value;
                BossRelifeTimeHasVal = true;
            }
        }
        public bool BossRelifeTimeSpecified
        {
            get
            {
                long __val = BossRelifeTime;
                return this.BossRelifeTimeHasVal;
            }
        }

        private bool HpPercentHasVal;
        public int _HpPercent;
        /// <summary>
        /// The int is not clamped or validated anywhere in this class. Any value, including one
        /// below 0 or above 100, is stored and reported as specified.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int HpPercent
        {
            get { return this._HpPercent; }
            set
            {
                _HpPercent = value;
                HpPercentHasVal = true;
            }
        }
        public bool HpPercentSpecified
        {
            get
            {
                int __val = HpPercent;
                return this.HpPercentHasVal;
            }
        }

        private bool KickTimeHasVal;
        public long _KickTime;
        /// <summary>
        /// Another optional long at tag 6. KickTimeSpecified stays false until the setter runs,
        /// independent of EndTime and BossRelifeTime.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false)]
        public long KickTime
        {
            get { return this._KickTime; }
            set
            {
                _KickTime = value;
                KickTimeHasVal = true;
            }
        }
        public bool KickTimeSpecified
        {
            get
            {
                long __val = KickTime;
                return this.KickTimeHasVal;
            }
        }

        private bool IdentityHasVal;
        public int _Identity;
        /// <summary>
        /// Optional int at tag 7, the last of this class's IsRequired = false members.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int Identity
        {
            get { return this._Identity; }
            set
            {
                _Identity = value;
                IdentityHasVal = true;
            }
        }
        public bool IdentitySpecified
        {
            get
            {
                int __val = Identity;
                return this.IdentityHasVal;
            }
        }

        private bool EnergyMushroomTimeHasVal;
        public long _EnergyMushroomTime;
        /// <summary>
        /// From this tag on, the members of this class are marked IsRequired = true. The setter and
        /// the Specified getter are unchanged, so presence is still tracked by the flag.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long EnergyMushroomTime
        {
            get { return this._EnergyMushroomTime; }
            set
            {
                _EnergyMushroomTime = value;
                EnergyMushroomTimeHasVal = true;
            }
        }
        public bool EnergyMushroomTimeSpecified
        {
            get
            {
                long __val = EnergyMushroomTime;
                return this.EnergyMushroomTimeHasVal;
            }
        }

        private bool IsChickenLittleGamingHasVal;
        public bool _IsChickenLittleGaming;
        /// <summary>
        /// A bool member. Assigning false still raises the flag, so IsChickenLittleGamingSpecified
        /// is true after IsChickenLittleGaming = false. That flag is the only way to tell an
        /// explicit false from a member never assigned.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public bool IsChickenLittleGaming
        {
            get { return this._IsChickenLittleGaming; }
            set
            {
                _IsChickenLittleGaming = value;
                IsChickenLittleGamingHasVal = true;
            }
        }
        public bool IsChickenLittleGamingSpecified
        {
            get
            {
                bool __val = IsChickenLittleGaming;
                return this.IsChickenLittleGamingHasVal;
            }
        }

    }
    /// <summary>
    /// Five members, all marked IsRequired = true: two ints, one long and two bools, tagged 1 to 5
    /// in declaration order. Each has its own flag.
    /// </summary>
    [global::MessageAttribute((ushort)1378)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickLittleSynchronization
    {
        private bool PlayerNumHasVal;
        public int _PlayerNum;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PlayerNum
        {
            get { return this._PlayerNum; }
            set
            {
                _PlayerNum = value;
                PlayerNumHasVal = true;
            }
        }
        public bool PlayerNumSpecified
        {
            get
            {
                int __val = PlayerNum;
                return this.PlayerNumHasVal;
            }
        }

        private bool MatchTimeHasVal;
        public long _MatchTime;
        /// <summary>
        /// A long at tag 2. As with every setter here, the value is stored exactly as given, with
        /// no conversion.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long MatchTime
        {
            get { return this._MatchTime; }
            set
            {
                _MatchTime = value;
                MatchTimeHasVal = true;
            }
        }
        public bool MatchTimeSpecified
        {
            get
            {
                long __val = MatchTime;
                return this.MatchTimeHasVal;
            }
        }

        private bool IsOverTimeHasVal;
        public bool _IsOverTime;
        /// <summary>
        /// A bool at tag 3. As with IsChickenLittleGaming, an explicit false is distinguishable
        /// from an unset value only through IsOverTimeSpecified.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsOverTime
        {
            get { return this._IsOverTime; }
            set
            {
                _IsOverTime = value;
                IsOverTimeHasVal = true;
            }
        }
        public bool IsOverTimeSpecified
        {
            get
            {
                bool __val = IsOverTime;
                return this.IsOverTimeHasVal;
            }
        }

        private bool IsMatchSuccessHasVal;
        public bool _IsMatchSuccess;
        /// <summary>
        /// Independent of IsOverTime: either bool can be set without the other, and each reports
        /// presence only through its own flag.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool IsMatchSuccess
        {
            get { return this._IsMatchSuccess; }
            set
            {
                _IsMatchSuccess = value;
                IsMatchSuccessHasVal = true;
            }
        }
        public bool IsMatchSuccessSpecified
        {
            get
            {
                bool __val = IsMatchSuccess;
                return this.IsMatchSuccessHasVal;
            }
        }

        /// <summary>
        /// Stored independently of PlayerNum. No code here compares the two or keeps PlayerNum at
        /// or below MaxNum.
        /// </summary>
        private bool MaxNumHasVal;
        public int _MaxNum;
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MaxNum
        {
            get { return this._MaxNum; }
            set
            {
                _MaxNum = value;
                MaxNumHasVal = true;
            }
        }
        public bool MaxNumSpecified
        {
            get
            {
                int __val = MaxNum;
                return this.MaxNumHasVal;
            }
        }

    }
    /// <summary>
    /// Mixes two repeated int lists at tags 1 and 2 with three IsRequired = true long values at
    /// tags 3 to 5. The lists have no Specified property, so for them presence is simply whether
    /// they have contents.
    /// </summary>
    [global::MessageAttribute((ushort)1379)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickLittleStart
    {
        /// <summary>
        /// Initialized at construction, so it is not null on a new instance. An empty list writes
        /// nothing for tag 1, and a receiver constructing its own instance still gets an empty list
        /// rather than null.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<int> PlayerObjId = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Nothing ties this list's length to PlayerObjId's length. Any pairing of entries by index
        /// depends on the code that fills both lists and the code that reads them.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<int> PlayerIdentity = new System.Collections.Generic.List<int>();
        private bool ChickenMaxHpHasVal;
        public long _ChickenMaxHp;
        /// <summary>
        /// The first of three long maxima, each with its own flag. None is compared with the others
        /// or with any list count.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long ChickenMaxHp
        {
            get { return this._ChickenMaxHp; }
            set
            {
                _ChickenMaxHp = value;
                ChickenMaxHpHasVal = true;
            }
        }
        public bool ChickenMaxHpSpecified
        {
            get
            {
                long __val = ChickenMaxHp;
                return this.ChickenMaxHpHasVal;
            }
        }

        private bool ChickenLittleMaxHpHasVal;
        public long _ChickenLittleMaxHp;
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long ChickenLittleMaxHp
        {
            get { return this._ChickenLittleMaxHp; }
            set
            {
                _ChickenLittleMaxHp = value;
                ChickenLittleMaxHpHasVal = true;
            }
        }
        public bool ChickenLittleMaxHpSpecified
        {
            get
            {
                long __val = ChickenLittleMaxHp;
                return this.ChickenLittleMaxHpHasVal;
            }
        }

        private bool EagleMaxHpHasVal;
        public long _EagleMaxHp;
        /// <summary>
        /// Last member of this class. EagleMaxHpSpecified reports only whether the setter ran, not
        /// whether the value is positive.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long EagleMaxHp
        {
            get { return this._EagleMaxHp; }
            set
            {
                _EagleMaxHp = value;
                EagleMaxHpHasVal = true;
            }
        }
        public bool EagleMaxHpSpecified
        {
            get
            {
                long __val = EagleMaxHp;
                return this.EagleMaxHpHasVal;
            }
        }

    }
    /// <summary>
    /// Eight repeated members at tags 1 to 8, then one IsRequired = true int at tag 9. Nothing here
    /// keeps the eight list counts equal. A reader that pairs PlayerGuid[i] with PlayerName[i] and
    /// the rest relies on the sender having filled all eight in step.
    /// </summary>
    [global::MessageAttribute((ushort)1380)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickenLittlePlayerList
    {
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<long> PlayerGuid = new System.Collections.Generic.List<long>();
        /// <summary>
        /// Element order in each list is preserved through serialization, and any index-based
        /// pairing across these lists depends on that.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<string> PlayerName = new System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(3)]
        public System.Collections.Generic.List<int> PlayerKillNum = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Each bool element is written, including false ones. A false entry still takes its
        /// position, which keeps later indexes aligned with the other lists.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public System.Collections.Generic.List<bool> PlayerIsDie = new System.Collections.Generic.List<bool>();
        [ProtoBuf.ProtoMember(5)]
        public System.Collections.Generic.List<long> PlayerLiveTime = new System.Collections.Generic.List<long>();
        [ProtoBuf.ProtoMember(6)]
        public System.Collections.Generic.List<int> PlayerIntegral = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(7)]
        public System.Collections.Generic.List<int> PlayerIdentity = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Last of the repeated members, a long per entry at tag 8. Like the other lists, it has no
        /// presence flag.
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public System.Collections.Generic.List<long> Playerhurt = new System.Collections.Generic.List<long>();
        /// <summary>
        /// The only scalar in this message and the only member with a Specified property. The
        /// integer values it carries are not defined in this class.
        /// </summary>
        private bool ChickenMatchStatusHasVal;
        public int _ChickenMatchStatus;
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int ChickenMatchStatus
        {
            get { return this._ChickenMatchStatus; }
            set
            {
                _ChickenMatchStatus = value;
                ChickenMatchStatusHasVal = true;
            }
        }
        public bool ChickenMatchStatusSpecified
        {
            get
            {
                int __val = ChickenMatchStatus;
                return this.ChickenMatchStatusHasVal;
            }
        }

    }
    /// <summary>
    /// Carries a single object id and identity value as two IsRequired = true ints at tags 1 and 2,
    /// rather than the parallel lists used by GC_ChickLittleStart.
    /// </summary>
    [global::MessageAttribute((ushort)1381)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickenLittlePlayHpSame
    {
        private bool PlayerObjIdHasVal;
        public int _PlayerObjId;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PlayerObjId
        {
            get { return this._PlayerObjId; }
            set
            {
                _PlayerObjId = value;
                PlayerObjIdHasVal = true;
            }
        }
        public bool PlayerObjIdSpecified
        {
            get
            {
                int __val = PlayerObjId;
                return this.PlayerObjIdHasVal;
            }
        }

        /// <summary>
        /// Its own flag and backing field. This scalar PlayerIdentity shares only a name with the
        /// list members called PlayerIdentity in other classes.
        /// </summary>
        private bool PlayerIdentityHasVal;
        public int _PlayerIdentity;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int PlayerIdentity
        {
            get { return this._PlayerIdentity; }
            set
            {
                _PlayerIdentity = value;
                PlayerIdentityHasVal = true;
            }
        }
        public bool PlayerIdentitySpecified
        {
            get
            {
                int __val = PlayerIdentity;
                return this.PlayerIdentityHasVal;
            }
        }

    }
    /// <summary>
    /// Seven members marked IsRequired = true, at tags 1 to 7: two int counts, two bools, two long
    /// times and one int object id, all using the flag pattern.
    /// </summary>
    [global::MessageAttribute((ushort)1382)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickenLittlePlayingSync
    {
        private bool ChickenNumHasVal;
        public int _ChickenNum;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ChickenNum
        {
            get { return this._ChickenNum; }
            set
            {
                _ChickenNum = value;
                ChickenNumHasVal = true;
            }
        }
        public bool ChickenNumSpecified
        {
            get
            {
                int __val = ChickenNum;
                return this.ChickenNumHasVal;
            }
        }

        /// <summary>
        /// Independent of ChickenNum. No code here keeps either count within a range or relates one
        /// to the other.
        /// </summary>
        private bool EagleNumHasVal;
        public int _EagleNum;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int EagleNum
        {
            get { return this._EagleNum; }
            set
            {
                _EagleNum = value;
                EagleNumHasVal = true;
            }
        }
        public bool EagleNumSpecified
        {
            get
            {
                int __val = EagleNum;
                return this.EagleNumHasVal;
            }
        }

        /// <summary>
        /// An explicit false is reported as present once assigned, just like a true.
        /// </summary>
        private bool IsBattleChickenHasVal;
        public bool _IsBattleChicken;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsBattleChicken
        {
            get { return this._IsBattleChicken; }
            set
            {
                _IsBattleChicken = value;
                IsBattleChickenHasVal = true;
            }
        }
        public bool IsBattleChickenSpecified
        {
            get
            {
                bool __val = IsBattleChicken;
                return this.IsBattleChickenHasVal;
            }
        }

        /// <summary>
        /// Held separately from EnergyMushroomTime. Setting one neither sets nor checks the other,
        /// so a receiver sees which of the two arrived only through their separate Specified
        /// properties.
        /// </summary>
        private bool IsEnergyMushroomHasVal;
        public bool _IsEnergyMushroom;
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool IsEnergyMushroom
        {
            get { return this._IsEnergyMushroom; }
            set
            {
                _IsEnergyMushroom = value;
                IsEnergyMushroomHasVal = true;
            }
        }
        public bool IsEnergyMushroomSpecified
        {
            get
            {
                bool __val = IsEnergyMushroom;
                return this.IsEnergyMushroomHasVal;
            }
        }

        /// <summary>
        /// Shares its name with the tag 8 member of GC_KuaFuActivityData but is unrelated in code.
        /// Each class owns its own backing field and flag, and here the member sits at tag 5.
        /// </summary>
        private bool EnergyMushroomTimeHasVal;
        public long _EnergyMushroomTime;
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long EnergyMushroomTime
        {
            get { return this._EnergyMushroomTime; }
            set
            {
                _EnergyMushroomTime = value;
                EnergyMushroomTimeHasVal = true;
            }
        }
        public bool EnergyMushroomTimeSpecified
        {
            get
            {
                long __val = EnergyMushroomTime;
                return this.EnergyMushroomTimeHasVal;
            }
        }

        private bool EnergyChickenTimeHasVal;
        public long _EnergyChickenTime;
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long EnergyChickenTime
        {
            get { return this._EnergyChickenTime; }
            set
            {
                _EnergyChickenTime = value;
                EnergyChickenTimeHasVal = true;
            }
        }
        public bool EnergyChickenTimeSpecified
        {
            get
            {
                long __val = EnergyChickenTime;
                return this.EnergyChickenTimeHasVal;
            }
        }

        /// <summary>
        /// Last member of this class. Like every flag in the file, EnergyChickenObjIdHasVal is
        /// never reset, so a reused instance keeps reporting it as specified.
        /// </summary>
        private bool EnergyChickenObjIdHasVal;
        public int _EnergyChickenObjId;
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int EnergyChickenObjId
        {
            get { return this._EnergyChickenObjId; }
            set
            {
                _EnergyChickenObjId = value;
                EnergyChickenObjIdHasVal = true;
            }
        }
        public bool EnergyChickenObjIdSpecified
        {
            get
            {
                int __val = EnergyChickenObjId;
                return this.EnergyChickenObjIdHasVal;
            }
        }

    }
    /// <summary>
    /// Has no members, so its serialized body is empty. The class and its attribute value are all
    /// it conveys.
    /// </summary>
    [global::MessageAttribute((ushort)1383)]
    [ProtoBuf.ProtoContract()]
    public class CG_ChickenLittleWatchWar
    {
    }
    /// <summary>
    /// One repeated long member. With no scalar members there is no Specified property, and an
    /// empty list serializes to nothing.
    /// </summary>
    [global::MessageAttribute((ushort)1384)]
    [ProtoBuf.ProtoContract()]
    public class GC_ChickenLittleWatchWar
    {
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<long> PlayerGuid = new System.Collections.Generic.List<long>();
    }
    /// <summary>
    /// Another contract with no members, so there is nothing to set before sending an instance.
    /// </summary>
    [global::MessageAttribute((ushort)1385)]
    [ProtoBuf.ProtoContract()]
    public class CG_OpenChickenLittleUI
    {
    }
    /// <summary>
    /// Both members are object references at tags 1 and 2, marked IsRequired = false. Their
    /// Specified checks add a null test on top of the flag.
    /// </summary>
    [global::MessageAttribute((ushort)1386)]
    [ProtoBuf.ProtoContract()]
    public class GC_OpenChickenLittleUI
    {
        private bool ChickenLittleGiftDataHasVal;
        public WELTATROChickenMysteryGift _ChickenLittleGiftData;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROChickenMysteryGift ChickenLittleGiftData
        {
            get { return this._ChickenLittleGiftData; }
            set
            {
                _ChickenLittleGiftData = value;
                ChickenLittleGiftDataHasVal = true;
            }
        }
        public bool ChickenLittleGiftDataSpecified
        {
            get
            {
                var __val = this.ChickenLittleGiftData;
                // Requires both a non-null value and the flag. Assigning null through the setter
                // raises the flag yet still gives false here. A non-null object stored directly in
                // _ChickenLittleGiftData also gives false, because the flag stays down.
                return (__val != null) && this.ChickenLittleGiftDataHasVal;
            }
        }

        private bool ChickenLittleMissionDataHasVal;
        public WELTATROChickenFightReward _ChickenLittleMissionData;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public WELTATROChickenFightReward ChickenLittleMissionData
        {
            get { return this._ChickenLittleMissionData; }
            set
            {
                _ChickenLittleMissionData = value;
                ChickenLittleMissionDataHasVal = true;
            }
        }
        public bool ChickenLittleMissionDataSpecified
        {
            get
            {
                var __val = this.ChickenLittleMissionData;
                // Same two-part test for the tag 2 object, independent of the gift member. Either
                // one, both or neither may be reported present.
                return (__val != null) && this.ChickenLittleMissionDataHasVal;
            }
        }

    }
    /// <summary>
    /// A single IsRequired = true int at tag 1. RewardLevel is not range-checked here: any int,
    /// including 0 or a negative, is stored and marked specified.
    /// </summary>
    [global::MessageAttribute((ushort)1387)]
    [ProtoBuf.ProtoContract()]
    public class CG_RewardChickenLittleGift
    {
        private bool RewardLevelHasVal;
        public int _RewardLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RewardLevel
        {
            get { return this._RewardLevel; }
            set
            {
                _RewardLevel = value;
                RewardLevelHasVal = true;
            }
        }
        public bool RewardLevelSpecified
        {
            get
            {
                int __val = RewardLevel;
                return this.RewardLevelHasVal;
            }
        }

    }
    /// <summary>
    /// Carries only the tag 1 object, with the same null-aware Specified test as
    /// GC_OpenChickenLittleUI.
    /// </summary>
    [global::MessageAttribute((ushort)1388)]
    [ProtoBuf.ProtoContract()]
    public class GC_RewardChickenLittleGift
    {
        private bool ChickenLittleGiftDataHasVal;
        public WELTATROChickenMysteryGift _ChickenLittleGiftData;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROChickenMysteryGift ChickenLittleGiftData
        {
            get { return this._ChickenLittleGiftData; }
            set
            {
                _ChickenLittleGiftData = value;
                ChickenLittleGiftDataHasVal = true;
            }
        }
        public bool ChickenLittleGiftDataSpecified
        {
            get
            {
                var __val = this.ChickenLittleGiftData;
                return (__val != null) && this.ChickenLittleGiftDataHasVal;
            }
        }

    }
    /// <summary>
    /// Same shape as CG_RewardChickenLittleGift, a lone required int at tag 1. It is still a
    /// separate class with its own attribute value and its own flag.
    /// </summary>
    [global::MessageAttribute((ushort)1389)]
    [ProtoBuf.ProtoContract()]
    public class CG_RewardChickenLittleMission
    {
        private bool RewardLevelHasVal;
        public int _RewardLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RewardLevel
        {
            get { return this._RewardLevel; }
            set
            {
                _RewardLevel = value;
                RewardLevelHasVal = true;
            }
        }
        public bool RewardLevelSpecified
        {
            get
            {
                int __val = RewardLevel;
                return this.RewardLevelHasVal;
            }
        }

    }
    /// <summary>
    /// Mirrors GC_RewardChickenLittleGift but holds a WELTATROChickenFightReward. Specified again
    /// needs both a non-null object and the flag.
    /// </summary>
    [global::MessageAttribute((ushort)1390)]
    [ProtoBuf.ProtoContract()]
    public class GC_RewardChickenLittleMission
    {
        private bool ChickenLittleMissionDataHasVal;
        public WELTATROChickenFightReward _ChickenLittleMissionData;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROChickenFightReward ChickenLittleMissionData
        {
            get { return this._ChickenLittleMissionData; }
            set
            {
                _ChickenLittleMissionData = value;
                ChickenLittleMissionDataHasVal = true;
            }
        }
        public bool ChickenLittleMissionDataSpecified
        {
            get
            {
                var __val = this.ChickenLittleMissionData;
                return (__val != null) && this.ChickenLittleMissionDataHasVal;
            }
        }

    }
    //天赐红包活动
    [global::MessageAttribute((ushort)1391)]
    [ProtoBuf.ProtoContract()]
    public class GC_TianCiHongFuLogin
    {
        /// <summary>
        /// A list of WELTATROTianCiHongFuData objects at tag 1. Each element is serialized as a
        /// nested message in list order. The list starts empty, so a reader gets an empty list when
        /// none are sent.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<WELTATROTianCiHongFuData> TianCiHongFuDataList = new System.Collections.Generic.List<WELTATROTianCiHongFuData>();
    }
    /// <summary>
    /// One optional int at tag 1. Until RedPackageTimeIndex is assigned, its Specified property is
    /// false, so a zero index is reported only when set explicitly.
    /// </summary>
    [global::MessageAttribute((ushort)1392)]
    [ProtoBuf.ProtoContract()]
    public class CG_AddRedPackage
    {
        private bool RedPackageTimeIndexHasVal;
        public int _RedPackageTimeIndex;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RedPackageTimeIndex
        {
            get { return this._RedPackageTimeIndex; }
            set
            {
                _RedPackageTimeIndex = value;
                RedPackageTimeIndexHasVal = true;
            }
        }
        public bool RedPackageTimeIndexSpecified
        {
            get
            {
                int __val = RedPackageTimeIndex;
                return this.RedPackageTimeIndexHasVal;
            }
        }

    }
    /// <summary>
    /// Pairs an optional int at tag 1 with an optional object at tag 2. The int's Specified reports
    /// the flag alone, while the object's Specified also requires a non-null value.
    /// </summary>
    [global::MessageAttribute((ushort)1393)]
    [ProtoBuf.ProtoContract()]
    public class GC_AddRedPackage
    {
        private bool StatusHasVal;
        public int _Status;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Status
        {
            get { return this._Status; }
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified
        {
            get
            {
                int __val = Status;
                return this.StatusHasVal;
            }
        }

        private bool TianCiHongFuDataHasVal;
        public WELTATROTianCiHongFuData _TianCiHongFuData;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public WELTATROTianCiHongFuData TianCiHongFuData
        {
            get { return this._TianCiHongFuData; }
            set
            {
                _TianCiHongFuData = value;
                TianCiHongFuDataHasVal = true;
            }
        }
        /// <summary>
        /// Assigning null raises the flag but still gives false here. A response with Status set
        /// and no data object therefore reports only StatusSpecified as true.
        /// </summary>
        public bool TianCiHongFuDataSpecified
        {
            get
            {
                var __val = this.TianCiHongFuData;
                return (__val != null) && this.TianCiHongFuDataHasVal;
            }
        }

    }
    /// <summary>
    /// One optional int at tag 1, using the same flag pattern as CG_AddRedPackage.
    /// </summary>
    [global::MessageAttribute((ushort)1394)]
    [ProtoBuf.ProtoContract()]
    public class CG_GetRedPackage
    {
        private bool RedPackageIndexHasVal;
        public int _RedPackageIndex;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RedPackageIndex
        {
            get { return this._RedPackageIndex; }
            set
            {
                _RedPackageIndex = value;
                RedPackageIndexHasVal = true;
            }
        }
        public bool RedPackageIndexSpecified
        {
            get
            {
                int __val = RedPackageIndex;
                return this.RedPackageIndexHasVal;
            }
        }

    }
    /// <summary>
    /// Four optional ints at tags 1 to 4, each tracked by its own flag. RedPackageIndex at tag 4
    /// repeats the request's member name but lives in this class's own backing field.
    /// </summary>
    [global::MessageAttribute((ushort)1395)]
    [ProtoBuf.ProtoContract()]
    public class GC_GetRedPackage
    {
        private bool StatusHasVal;
        public int _Status;
        [ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Status
        {
            get { return this._Status; }
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified
        {
            get
            {
                int __val = Status;
                return this.StatusHasVal;
            }
        }

        private bool ItemIdHasVal;
        public int _ItemId;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ItemId
        {
            get { return this._ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get
            {
                int __val = ItemId;
                return this.ItemIdHasVal;
            }
        }

        /// <summary>
        /// Nothing here ties ItemNum to ItemId. Either may be specified without the other, and a
        /// count of 0 is still reported present once assigned.
        /// </summary>
        private bool ItemNumHasVal;
        public int _ItemNum;
        [ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int ItemNum
        {
            get { return this._ItemNum; }
            set
            {
                _ItemNum = value;
                ItemNumHasVal = true;
            }
        }
        public bool ItemNumSpecified
        {
            get
            {
                int __val = ItemNum;
                return this.ItemNumHasVal;
            }
        }

        private bool RedPackageIndexHasVal;
        public int _RedPackageIndex;
        [ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int RedPackageIndex
        {
            get { return this._RedPackageIndex; }
            set
            {
                _RedPackageIndex = value;
                RedPackageIndexHasVal = true;
            }
        }
        public bool RedPackageIndexSpecified
        {
            get
            {
                int __val = RedPackageIndex;
                return this.RedPackageIndexHasVal;
            }
        }

    }
    /// <summary>
    /// A single IsRequired = true int at tag 1. The meaning of each Type value is not defined in
    /// this class.
    /// </summary>
    [global::MessageAttribute((ushort)1396)]
    [ProtoBuf.ProtoContract()]
    public class CG_StarWish_Ask
    {
        private bool TypeHasVal;
        public int _Type;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get
            {
                int __val = Type;
                return this.TypeHasVal;
            }
        }

    }
    /// <summary>
    /// Four repeated members around one required int. Tags 1 and 2 are int lists, tag 3 is the
    /// RetType scalar with a flag, and tags 4 and 5 are lists of nested WELTATRO objects. Fields
    /// are matched on the wire by tag number, not by declaration order.
    /// </summary>
    [global::MessageAttribute((ushort)1397)]
    [ProtoBuf.ProtoContract()]
    public class GC_StarWish_Ret
    {
        /// <summary>
        /// ItemId and ItemCount are separate lists. Reading ItemCount[i] as the amount for
        /// ItemId[i] depends on both being filled in step, since nothing here checks that their
        /// counts are equal.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
        private bool RetTypeHasVal;
        public int _RetType;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RetType
        {
            get { return this._RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        public bool RetTypeSpecified
        {
            get
            {
                int __val = RetType;
                return this.RetTypeHasVal;
            }
        }

        /// <summary>
        /// Each element is written as a nested message under its tag. Both object lists start empty
        /// and have no presence flag.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public System.Collections.Generic.List<WELTATROEquipItem> EquipItem = new System.Collections.Generic.List<WELTATROEquipItem>();
        [ProtoBuf.ProtoMember(5)]
        public System.Collections.Generic.List<WELTATROStarWishBottleData> StarWishBottleData = new System.Collections.Generic.List<WELTATROStarWishBottleData>();
    }
    /// <summary>
    /// A contract with no members, so sending it conveys only its type and attribute value.
    /// </summary>
    [global::MessageAttribute((ushort)1398)]
    [ProtoBuf.ProtoContract()]
    public class CG_StarWishNotice_Ask
    {
    }
    /// <summary>
    /// Holds only the list documented below. With no scalar members there is nothing to flag, and
    /// the list starts empty on every new instance.
    /// </summary>
    [global::MessageAttribute((ushort)1399)]
    [ProtoBuf.ProtoContract()]
    public class GC_StarWishNotice_Ret
    {
        /// <summary>
        /// The element type is StarWishNotice with no WELTATRO prefix. The TypeName string must match
        /// that type for the schema name to line up.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<StarWishNotice> GlobalList = new System.Collections.Generic.List<StarWishNotice>();
    }
    /// <summary>
    /// Three IsRequired = true ints at tags 1 to 3, each with its own flag. The setters store
    /// values as given, with no range or consistency checks among ItemId, ItemCount and BottleID.
    /// </summary>
    [global::MessageAttribute((ushort)1400)]
    [ProtoBuf.ProtoContract()]
    public class CG_StarWishGetBottleReward_Ask
    {
        private bool ItemIdHasVal;
        public int _ItemId;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return this._ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get
            {
                int __val = ItemId;
                return this.ItemIdHasVal;
            }
        }

        /// <summary>
        /// A count of 0 or a negative count is stored and reported as specified once assigned. Any
        /// limit on it is left to the code that builds or handles this message.
        /// </summary>
        private bool ItemCountHasVal;
        public int _ItemCount;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemCount
        {
            get { return this._ItemCount; }
            set
            {
                _ItemCount = value;
                ItemCountHasVal = true;
            }
        }
        public bool ItemCountSpecified
        {
            get
            {
                int __val = ItemCount;
                return this.ItemCountHasVal;
            }
        }

        /// <summary>
        /// Last member of the file's final contract. As with every flag here, BottleIDHasVal is
        /// never reset, so once set on an instance it stays specified even if that object is
        /// reused.
        /// </summary>
        private bool BottleIDHasVal;
        public int _BottleID;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int BottleID
        {
            get { return this._BottleID; }
            set
            {
                _BottleID = value;
                BottleIDHasVal = true;
            }
        }
        public bool BottleIDSpecified
        {
            get
            {
                int __val = BottleID;
                return this.BottleIDHasVal;
            }
        }

    }
}
