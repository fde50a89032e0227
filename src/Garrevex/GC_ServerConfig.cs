/*
 * Carries one server-to-client configuration snapshot as a protobuf-net contract: well over two
 * hundred scalar switches, timestamps, activity ids and world levels, plus a few nested trigger
 * values and trigger lists, each keyed by a fixed ProtoMember tag. Every scalar follows one
 * pattern: a public backing field, a private presence flag that starts false, a property whose
 * setter stores the value and raises the flag, and a read-only Specified property that reports the
 * flag. protobuf-net writes decoded values through the property setters, so after a read the
 * Specified properties show which tags actually arrived. Code that builds a message must likewise
 * assign through the properties, not the backing fields, for a value to count as set. String and
 * trigger members also need a non-null value to count as specified, and the list members start
 * empty and carry no flag.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// ProtoContract lets protobuf-net map each ProtoMember tag to a member, and the Message
    /// attribute ties the type to the GC_ServerConfig constant of GameMessageFengKuang. Tags, not
    /// declaration order, define the wire layout: members here are not in tag order (tag 232 sits
    /// between 195 and 196, and 241 comes before 240), so moving source lines changes nothing,
    /// while renumbering a tag breaks agreement with peers that use the old number. There is no
    /// constructor, so a new instance has every flag false, every number zero and every single
    /// reference null, while the list fields come initialized and empty.
    /// </summary>
    [Message(GameMessageFengKuang.GC_ServerConfig)]
    [ProtoContract]
    public class GC_ServerConfig
    {
        /// <summary>
        /// Presence flag for tag 1. It starts false, and only the DataServerOpen setter turns it
        /// on. Nothing in the class turns it back off, so once the member is assigned it stays
        /// specified for the life of the instance, even if it is later set back to 0.
        /// </summary>
        private bool DataServerOpenHasVal = false;
        /// <summary>
        /// Public backing store. Writing _DataServerOpen directly stores the number but leaves
        /// DataServerOpenHasVal false, so DataServerOpenSpecified keeps returning false. Assign
        /// through the property whenever the value must count as set.
        /// </summary>
        public int _DataServerOpen;
        /// <summary>
        /// Tag 1, marked required in the contract. The member is an int, so any integer is stored
        /// as given, and nothing here checks the range or limits it to a pair of values.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int DataServerOpen
        {
            // Returns the stored number without looking at the flag. On an instance where tag 1
            // never arrived this yields 0, which cannot be told apart from a received 0 unless
            // DataServerOpenSpecified is checked.
            get { return _DataServerOpen; }
            // Stores the value first and then raises the flag, and both happen on every call,
            // including for the default value. Example: DataServerOpen = 0 leaves the number at 0
            // but turns DataServerOpenSpecified from false to true. Because protobuf-net decodes
            // through this setter, a tag 1 that is present marks the member present.
            set { this._DataServerOpen = value; DataServerOpenHasVal = true; }
        }
        /// <summary>
        /// Follows protobuf-net's convention of a public bool named after a member plus Specified,
        /// which it consults when deciding whether that member is written. It has no setter, so its
        /// answer can only change through the DataServerOpen setter.
        /// </summary>
        public bool DataServerOpenSpecified
        {
            // The discarded read of DataServerOpen only runs the getter, which returns the field,
            // so it has no bearing on the result; only the flag decides. Trace: a fresh instance
            // gives false, and after the setter runs with any value, 0 included, it gives true.
            get { _ = DataServerOpen; return DataServerOpenHasVal; }
        }


        /// <summary>
        /// Same presence-flag pattern as tag 1, applied to tag 2. Every member owns its own flag,
        /// so setting GuildBattleReadyTime leaves the Specified answer of each neighbouring
        /// guild-battle member unchanged.
        /// </summary>
        private bool GuildBattleReadyTimeHasVal = false;
        public int _GuildBattleReadyTime;
        /// <summary>
        /// Tag 2, required, stored as int while most later start and end times in this class are
        /// long. A value must fit in 32 bits to be held here.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int GuildBattleReadyTime
        {
            get { return _GuildBattleReadyTime; }
            // Like every setter in the class, it has no guard. Repeated assignments simply
            // overwrite, the last one wins, and the flag stays true after the first.
            set { this._GuildBattleReadyTime = value; GuildBattleReadyTimeHasVal = true; }
        }
        public bool GuildBattleReadyTimeSpecified
        {
            get { _ = GuildBattleReadyTime; return GuildBattleReadyTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 3. GuildBattleOneStartTime and GuildBattleEndTwoStartTime at tag 4 are
        /// separate members, and the class keeps no rule tying one to the other. Any ordering
        /// between them has to be enforced by whoever fills the message.
        /// </summary>
        private bool GuildBattleOneStartTimeHasVal = false;
        public int _GuildBattleOneStartTime;
        [ProtoMember(3, IsRequired = true)]
        public int GuildBattleOneStartTime
        {
            get { return _GuildBattleOneStartTime; }
            set { this._GuildBattleOneStartTime = value; GuildBattleOneStartTimeHasVal = true; }
        }
        public bool GuildBattleOneStartTimeSpecified
        {
            get { _ = GuildBattleOneStartTime; return GuildBattleOneStartTimeHasVal; }
        }


        private bool GuildBattleEndTwoStartTimeHasVal = false;
        public int _GuildBattleEndTwoStartTime;
        /// <summary>
        /// Tag 4, required int. If a decoded stream carries this tag twice, protobuf-net calls the
        /// setter for each occurrence, so the later value replaces the earlier and the flag simply
        /// stays true.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int GuildBattleEndTwoStartTime
        {
            get { return _GuildBattleEndTwoStartTime; }
            set { this._GuildBattleEndTwoStartTime = value; GuildBattleEndTwoStartTimeHasVal = true; }
        }
        public bool GuildBattleEndTwoStartTimeSpecified
        {
            get { _ = GuildBattleEndTwoStartTime; return GuildBattleEndTwoStartTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 5. A message that lacks tag 5 leaves GuildBattleNotBeginTimeSpecified false
        /// and the getter returning 0.
        /// </summary>
        private bool GuildBattleNotBeginTimeHasVal = false;
        public int _GuildBattleNotBeginTime;
        [ProtoMember(5, IsRequired = true)]
        public int GuildBattleNotBeginTime
        {
            get { return _GuildBattleNotBeginTime; }
            set { this._GuildBattleNotBeginTime = value; GuildBattleNotBeginTimeHasVal = true; }
        }
        public bool GuildBattleNotBeginTimeSpecified
        {
            get { _ = GuildBattleNotBeginTime; return GuildBattleNotBeginTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 6. Tag 7 holds a companion duration, and the two are independent members.
        /// The class derives nothing from them: with a start of 100 and a duration of 20, both
        /// numbers are stored as given and no member ever holds 120.
        /// </summary>
        private bool PetExpCriticalStartTimeHasVal = false;
        public int _PetExpCriticalStartTime;
        [ProtoMember(6, IsRequired = true)]
        public int PetExpCriticalStartTime
        {
            get { return _PetExpCriticalStartTime; }
            set { this._PetExpCriticalStartTime = value; PetExpCriticalStartTimeHasVal = true; }
        }
        public bool PetExpCriticalStartTimeSpecified
        {
            get { _ = PetExpCriticalStartTime; return PetExpCriticalStartTimeHasVal; }
        }


        private bool PetExpCriticalDurationHasVal = false;
        public int _PetExpCriticalDuration;
        /// <summary>
        /// Tag 7, required int. Negative values pass through the setter unchanged, since no member
        /// here validates a duration.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int PetExpCriticalDuration
        {
            get { return _PetExpCriticalDuration; }
            set { this._PetExpCriticalDuration = value; PetExpCriticalDurationHasVal = true; }
        }
        public bool PetExpCriticalDurationSpecified
        {
            get { _ = PetExpCriticalDuration; return PetExpCriticalDurationHasVal; }
        }


        /// <summary>
        /// Flag for tag 8, a day-based int. Members for the same name stem also exist as long times
        /// at tags 191 and 192, but they are unrelated in code: setting one never updates or flags
        /// the other.
        /// </summary>
        private bool YunGouStartDayHasVal = false;
        public int _YunGouStartDay;
        [ProtoMember(8, IsRequired = true)]
        public int YunGouStartDay
        {
            get { return _YunGouStartDay; }
            set { this._YunGouStartDay = value; YunGouStartDayHasVal = true; }
        }
        public bool YunGouStartDaySpecified
        {
            get { _ = YunGouStartDay; return YunGouStartDayHasVal; }
        }


        /// <summary>
        /// The m_ prefix is part of the public property name here, not a mark of a private field.
        /// The backing field is _m_YunGouDayDuration and the flag is m_YunGouDayDurationHasVal, and
        /// the Specified name repeats the same stem, which protobuf-net needs in order to pair the
        /// two by name.
        /// </summary>
        private bool m_YunGouDayDurationHasVal = false;
        public int _m_YunGouDayDuration;
        /// <summary>
        /// Tag 9, required int, stored with no link to tag 8. Anything combining the start day and
        /// this duration is computed outside this class.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int m_YunGouDayDuration
        {
            get { return _m_YunGouDayDuration; }
            set { this._m_YunGouDayDuration = value; m_YunGouDayDurationHasVal = true; }
        }
        public bool m_YunGouDayDurationSpecified
        {
            get { _ = m_YunGouDayDuration; return m_YunGouDayDurationHasVal; }
        }


        /// <summary>
        /// Flag for tag 10. Despite the Is prefix, the member is an int, so it can carry any
        /// integer. Compare IsXianYuOpen at tag 127, which is a real bool.
        /// </summary>
        private bool IsCanShowCDKHasVal = false;
        public int _IsCanShowCDK;
        [ProtoMember(10, IsRequired = true)]
        public int IsCanShowCDK
        {
            get { return _IsCanShowCDK; }
            set { this._IsCanShowCDK = value; IsCanShowCDKHasVal = true; }
        }
        public bool IsCanShowCDKSpecified
        {
            get { _ = IsCanShowCDK; return IsCanShowCDKHasVal; }
        }


        /// <summary>
        /// Flag for tag 11, the first optional member and the first long. On a decoded instance it
        /// separates a tag 11 that never appeared (flag false) from one that appeared, even with
        /// value 0 (flag true).
        /// </summary>
        private bool ActivityRechargeStartHasVal = false;
        public long _ActivityRechargeStart;
        /// <summary>
        /// Tag 11, IsRequired = false. The long type lets the value exceed 32 bits, unlike the
        /// required int members before it.
        /// </summary>
        [ProtoMember(11, IsRequired = false)]
        public long ActivityRechargeStart
        {
            get { return _ActivityRechargeStart; }
            set { this._ActivityRechargeStart = value; ActivityRechargeStartHasVal = true; }
        }
        /// <summary>
        /// Read-only presence check for tag 11. Readers that need to know whether the window was
        /// sent should test this rather than compare ActivityRechargeStart with 0.
        /// </summary>
        public bool ActivityRechargeStartSpecified
        {
            get { _ = ActivityRechargeStart; return ActivityRechargeStartHasVal; }
        }


        /// <summary>
        /// Flag for tag 12. It pairs with tag 11 only by name: the class does not check that the
        /// end follows the start, and either one can be present without the other. Readers should
        /// check both Specified flags before treating the two as a window.
        /// </summary>
        private bool ActivityRechargeEndHasVal = false;
        public long _ActivityRechargeEnd;
        [ProtoMember(12, IsRequired = false)]
        public long ActivityRechargeEnd
        {
            get { return _ActivityRechargeEnd; }
            set { this._ActivityRechargeEnd = value; ActivityRechargeEndHasVal = true; }
        }
        public bool ActivityRechargeEndSpecified
        {
            get { _ = ActivityRechargeEnd; return ActivityRechargeEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 13. Tags 13 and 14 repeat the start/end shape, and tags 15 to 18 repeat it
        /// twice more, so there are eight optional longs with eight independent flags.
        /// </summary>
        private bool ActivityFireWorkStartHasVal = false;
        public long _ActivityFireWorkStart;
        [ProtoMember(13, IsRequired = false)]
        public long ActivityFireWorkStart
        {
            get { return _ActivityFireWorkStart; }
            set { this._ActivityFireWorkStart = value; ActivityFireWorkStartHasVal = true; }
        }
        public bool ActivityFireWorkStartSpecified
        {
            get { _ = ActivityFireWorkStart; return ActivityFireWorkStartHasVal; }
        }


        private bool ActivityFireWorkEndHasVal = false;
        public long _ActivityFireWorkEnd;
        [ProtoMember(14, IsRequired = false)]
        public long ActivityFireWorkEnd
        {
            get { return _ActivityFireWorkEnd; }
            set { this._ActivityFireWorkEnd = value; ActivityFireWorkEndHasVal = true; }
        }
        public bool ActivityFireWorkEndSpecified
        {
            get { _ = ActivityFireWorkEnd; return ActivityFireWorkEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 15. As with every member, assigning ActivityAllPeopleEnd raises only its
        /// own flag, so a half-filled window shows up as one Specified true and one false.
        /// </summary>
        private bool ActivityAllPeopleStartHasVal = false;
        public long _ActivityAllPeopleStart;
        [ProtoMember(15, IsRequired = false)]
        public long ActivityAllPeopleStart
        {
            get { return _ActivityAllPeopleStart; }
            set { this._ActivityAllPeopleStart = value; ActivityAllPeopleStartHasVal = true; }
        }
        public bool ActivityAllPeopleStartSpecified
        {
            get { _ = ActivityAllPeopleStart; return ActivityAllPeopleStartHasVal; }
        }


        private bool ActivityAllPeopleEndHasVal = false;
        public long _ActivityAllPeopleEnd;
        [ProtoMember(16, IsRequired = false)]
        public long ActivityAllPeopleEnd
        {
            get { return _ActivityAllPeopleEnd; }
            set { this._ActivityAllPeopleEnd = value; ActivityAllPeopleEndHasVal = true; }
        }
        public bool ActivityAllPeopleEndSpecified
        {
            get { _ = ActivityAllPeopleEnd; return ActivityAllPeopleEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 17. The rank window at tags 17 and 18 follows the same rules as the three
        /// windows before it.
        /// </summary>
        private bool ActivityRankStartHasVal = false;
        public long _ActivityRankStart;
        [ProtoMember(17, IsRequired = false)]
        public long ActivityRankStart
        {
            get { return _ActivityRankStart; }
            set { this._ActivityRankStart = value; ActivityRankStartHasVal = true; }
        }
        public bool ActivityRankStartSpecified
        {
            get { _ = ActivityRankStart; return ActivityRankStartHasVal; }
        }


        private bool ActivityRankEndHasVal = false;
        public long _ActivityRankEnd;
        [ProtoMember(18, IsRequired = false)]
        public long ActivityRankEnd
        {
            get { return _ActivityRankEnd; }
            set { this._ActivityRankEnd = value; ActivityRankEndHasVal = true; }
        }
        public bool ActivityRankEndSpecified
        {
            get { _ = ActivityRankEnd; return ActivityRankEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 19. Tags 19 to 22 go back to required ints, in the same order as the
        /// windows at tags 11 to 18: Recharge, FireWork, AllPeople, then the rank member whose name
        /// begins with AActivity.
        /// </summary>
        private bool ActivityRechargeWorldLvlHasVal = false;
        public int _ActivityRechargeWorldLvl;
        [ProtoMember(19, IsRequired = true)]
        public int ActivityRechargeWorldLvl
        {
            get { return _ActivityRechargeWorldLvl; }
            set { this._ActivityRechargeWorldLvl = value; ActivityRechargeWorldLvlHasVal = true; }
        }
        public bool ActivityRechargeWorldLvlSpecified
        {
            get { _ = ActivityRechargeWorldLvl; return ActivityRechargeWorldLvlHasVal; }
        }


        private bool ActivityFireWorkWorldLvlHasVal = false;
        public int _ActivityFireWorkWorldLvl;
        [ProtoMember(20, IsRequired = true)]
        public int ActivityFireWorkWorldLvl
        {
            get { return _ActivityFireWorkWorldLvl; }
            set { this._ActivityFireWorkWorldLvl = value; ActivityFireWorkWorldLvlHasVal = true; }
        }
        public bool ActivityFireWorkWorldLvlSpecified
        {
            get { _ = ActivityFireWorkWorldLvl; return ActivityFireWorkWorldLvlHasVal; }
        }


        private bool ActivityAllPeopleWorldLvlHasVal = false;
        public int _ActivityAllPeopleWorldLvl;
        [ProtoMember(21, IsRequired = true)]
        public int ActivityAllPeopleWorldLvl
        {
            get { return _ActivityAllPeopleWorldLvl; }
            set { this._ActivityAllPeopleWorldLvl = value; ActivityAllPeopleWorldLvlHasVal = true; }
        }
        public bool ActivityAllPeopleWorldLvlSpecified
        {
            get { _ = ActivityAllPeopleWorldLvl; return ActivityAllPeopleWorldLvlHasVal; }
        }


        /// <summary>
        /// The doubled A in AActivityRankWorldLvl runs through the backing field, the flag and the
        /// Specified name alike. protobuf-net finds the Specified property by exact name, so
        /// renaming the property without renaming AActivityRankWorldLvlSpecified would drop that
        /// pairing.
        /// </summary>
        private bool AActivityRankWorldLvlHasVal = false;
        public int _AActivityRankWorldLvl;
        [ProtoMember(22, IsRequired = true)]
        public int AActivityRankWorldLvl
        {
            get { return _AActivityRankWorldLvl; }
            set { this._AActivityRankWorldLvl = value; AActivityRankWorldLvlHasVal = true; }
        }
        public bool AActivityRankWorldLvlSpecified
        {
            get { _ = AActivityRankWorldLvl; return AActivityRankWorldLvlHasVal; }
        }


        /// <summary>
        /// Flag for tag 23. Tags 23 to 26 hold award indexes for the same four groups, in the same
        /// order as tags 19 to 22, again with the AActivity spelling on the rank member at tag 26.
        /// </summary>
        private bool ActivityRechargeAwardIndexHasVal = false;
        public int _ActivityRechargeAwardIndex;
        /// <summary>
        /// Tag 23, required int. The index is stored as given, and nothing here checks it against
        /// the size of any list.
        /// </summary>
        [ProtoMember(23, IsRequired = true)]
        public int ActivityRechargeAwardIndex
        {
            get { return _ActivityRechargeAwardIndex; }
            set { this._ActivityRechargeAwardIndex = value; ActivityRechargeAwardIndexHasVal = true; }
        }
        public bool ActivityRechargeAwardIndexSpecified
        {
            get { _ = ActivityRechargeAwardIndex; return ActivityRechargeAwardIndexHasVal; }
        }


        private bool ActivityFireWorkAwardIndexHasVal = false;
        public int _ActivityFireWorkAwardIndex;
        [ProtoMember(24, IsRequired = true)]
        public int ActivityFireWorkAwardIndex
        {
            get { return _ActivityFireWorkAwardIndex; }
            set { this._ActivityFireWorkAwardIndex = value; ActivityFireWorkAwardIndexHasVal = true; }
        }
        public bool ActivityFireWorkAwardIndexSpecified
        {
            get { _ = ActivityFireWorkAwardIndex; return ActivityFireWorkAwardIndexHasVal; }
        }


        private bool ActivityAllPeopleAwardIndexHasVal = false;
        public int _ActivityAllPeopleAwardIndex;
        [ProtoMember(25, IsRequired = true)]
        public int ActivityAllPeopleAwardIndex
        {
            get { return _ActivityAllPeopleAwardIndex; }
            set { this._ActivityAllPeopleAwardIndex = value; ActivityAllPeopleAwardIndexHasVal = true; }
        }
        public bool ActivityAllPeopleAwardIndexSpecified
        {
            get { _ = ActivityAllPeopleAwardIndex; return ActivityAllPeopleAwardIndexHasVal; }
        }


        private bool AActivityRankAwardIndexHasVal = false;
        public int _AActivityRankAwardIndex;
        [ProtoMember(26, IsRequired = true)]
        public int AActivityRankAwardIndex
        {
            get { return _AActivityRankAwardIndex; }
            set { this._AActivityRankAwardIndex = value; AActivityRankAwardIndexHasVal = true; }
        }
        public bool AActivityRankAwardIndexSpecified
        {
            get { _ = AActivityRankAwardIndex; return AActivityRankAwardIndexHasVal; }
        }


        /// <summary>
        /// Flag for tag 27. Tags 27 to 29 form a start, end and id triple, and tags 30 to 32, 33 to
        /// 35 and 36 to 38 repeat it. All twelve are required, with times as long and ids as int.
        /// </summary>
        private bool OneRechargeStartTimeHasVal = false;
        public long _OneRechargeStartTime;
        [ProtoMember(27, IsRequired = true)]
        public long OneRechargeStartTime
        {
            get { return _OneRechargeStartTime; }
            set { this._OneRechargeStartTime = value; OneRechargeStartTimeHasVal = true; }
        }
        public bool OneRechargeStartTimeSpecified
        {
            get { _ = OneRechargeStartTime; return OneRechargeStartTimeHasVal; }
        }


        private bool OneRechargeEndTimeHasVal = false;
        public long _OneRechargeEndTime;
        [ProtoMember(28, IsRequired = true)]
        public long OneRechargeEndTime
        {
            get { return _OneRechargeEndTime; }
            set { this._OneRechargeEndTime = value; OneRechargeEndTimeHasVal = true; }
        }
        public bool OneRechargeEndTimeSpecified
        {
            get { _ = OneRechargeEndTime; return OneRechargeEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 29. An id of 0 on an instance means unset only when
        /// OneRechargeActivityIdSpecified is false. A sender that assigns 0 through the setter
        /// produces a specified 0.
        /// </summary>
        private bool OneRechargeActivityIdHasVal = false;
        public int _OneRechargeActivityId;
        [ProtoMember(29, IsRequired = true)]
        public int OneRechargeActivityId
        {
            get { return _OneRechargeActivityId; }
            set { this._OneRechargeActivityId = value; OneRechargeActivityIdHasVal = true; }
        }
        public bool OneRechargeActivityIdSpecified
        {
            get { _ = OneRechargeActivityId; return OneRechargeActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 30. The OneConsume triple mirrors OneRecharge member for member, but shares
        /// no state with it.
        /// </summary>
        private bool OneConsumeStartTimeHasVal = false;
        public long _OneConsumeStartTime;
        [ProtoMember(30, IsRequired = true)]
        public long OneConsumeStartTime
        {
            get { return _OneConsumeStartTime; }
            set { this._OneConsumeStartTime = value; OneConsumeStartTimeHasVal = true; }
        }
        public bool OneConsumeStartTimeSpecified
        {
            get { _ = OneConsumeStartTime; return OneConsumeStartTimeHasVal; }
        }


        private bool OneConsumeEndTimeHasVal = false;
        public long _OneConsumeEndTime;
        [ProtoMember(31, IsRequired = true)]
        public long OneConsumeEndTime
        {
            get { return _OneConsumeEndTime; }
            set { this._OneConsumeEndTime = value; OneConsumeEndTimeHasVal = true; }
        }
        public bool OneConsumeEndTimeSpecified
        {
            get { _ = OneConsumeEndTime; return OneConsumeEndTimeHasVal; }
        }


        private bool OneConsumeActivityIdHasVal = false;
        public int _OneConsumeActivityId;
        [ProtoMember(32, IsRequired = true)]
        public int OneConsumeActivityId
        {
            get { return _OneConsumeActivityId; }
            set { this._OneConsumeActivityId = value; OneConsumeActivityIdHasVal = true; }
        }
        public bool OneConsumeActivityIdSpecified
        {
            get { _ = OneConsumeActivityId; return OneConsumeActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 33. The TotalRecharge triple has the same types and flag rules as the
        /// triples at tags 27 and 30.
        /// </summary>
        private bool TotalRechargeStartTimeHasVal = false;
        public long _TotalRechargeStartTime;
        [ProtoMember(33, IsRequired = true)]
        public long TotalRechargeStartTime
        {
            get { return _TotalRechargeStartTime; }
            set { this._TotalRechargeStartTime = value; TotalRechargeStartTimeHasVal = true; }
        }
        public bool TotalRechargeStartTimeSpecified
        {
            get { _ = TotalRechargeStartTime; return TotalRechargeStartTimeHasVal; }
        }


        private bool TotalRechargeEndTimeHasVal = false;
        public long _TotalRechargeEndTime;
        [ProtoMember(34, IsRequired = true)]
        public long TotalRechargeEndTime
        {
            get { return _TotalRechargeEndTime; }
            set { this._TotalRechargeEndTime = value; TotalRechargeEndTimeHasVal = true; }
        }
        public bool TotalRechargeEndTimeSpecified
        {
            get { _ = TotalRechargeEndTime; return TotalRechargeEndTimeHasVal; }
        }


        private bool TotalRechargeActivityIdHasVal = false;
        public int _TotalRechargeActivityId;
        [ProtoMember(35, IsRequired = true)]
        public int TotalRechargeActivityId
        {
            get { return _TotalRechargeActivityId; }
            set { this._TotalRechargeActivityId = value; TotalRechargeActivityIdHasVal = true; }
        }
        public bool TotalRechargeActivityIdSpecified
        {
            get { _ = TotalRechargeActivityId; return TotalRechargeActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 36, the last required triple in this run. Its id at tag 38 is an int like
        /// the other three ids.
        /// </summary>
        private bool TotalConsumeStartTimeHasVal = false;
        public long _TotalConsumeStartTime;
        [ProtoMember(36, IsRequired = true)]
        public long TotalConsumeStartTime
        {
            get { return _TotalConsumeStartTime; }
            set { this._TotalConsumeStartTime = value; TotalConsumeStartTimeHasVal = true; }
        }
        public bool TotalConsumeStartTimeSpecified
        {
            get { _ = TotalConsumeStartTime; return TotalConsumeStartTimeHasVal; }
        }


        private bool TotalConsumeEndTimeHasVal = false;
        public long _TotalConsumeEndTime;
        [ProtoMember(37, IsRequired = true)]
        public long TotalConsumeEndTime
        {
            get { return _TotalConsumeEndTime; }
            set { this._TotalConsumeEndTime = value; TotalConsumeEndTimeHasVal = true; }
        }
        public bool TotalConsumeEndTimeSpecified
        {
            get { _ = TotalConsumeEndTime; return TotalConsumeEndTimeHasVal; }
        }


        private bool TotalConsumeActivityIdHasVal = false;
        public int _TotalConsumeActivityId;
        [ProtoMember(38, IsRequired = true)]
        public int TotalConsumeActivityId
        {
            get { return _TotalConsumeActivityId; }
            set { this._TotalConsumeActivityId = value; TotalConsumeActivityIdHasVal = true; }
        }
        public bool TotalConsumeActivityIdSpecified
        {
            get { _ = TotalConsumeActivityId; return TotalConsumeActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 39. Tags 39 to 42 give two required start/end pairs, and neither pair has
        /// an id member next to it.
        /// </summary>
        private bool TianXingBaoGeStartTimeHasVal = false;
        public long _TianXingBaoGeStartTime;
        [ProtoMember(39, IsRequired = true)]
        public long TianXingBaoGeStartTime
        {
            get { return _TianXingBaoGeStartTime; }
            set { this._TianXingBaoGeStartTime = value; TianXingBaoGeStartTimeHasVal = true; }
        }
        public bool TianXingBaoGeStartTimeSpecified
        {
            get { _ = TianXingBaoGeStartTime; return TianXingBaoGeStartTimeHasVal; }
        }


        private bool TianXingBaoGeEndTimeHasVal = false;
        public long _TianXingBaoGeEndTime;
        [ProtoMember(40, IsRequired = true)]
        public long TianXingBaoGeEndTime
        {
            get { return _TianXingBaoGeEndTime; }
            set { this._TianXingBaoGeEndTime = value; TianXingBaoGeEndTimeHasVal = true; }
        }
        public bool TianXingBaoGeEndTimeSpecified
        {
            get { _ = TianXingBaoGeEndTime; return TianXingBaoGeEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 41. Tags 41 and 42 have merge counterparts at tags 178 and 179 with their
        /// own flags, and setting one pair never touches the other.
        /// </summary>
        private bool XianShiQiangGouStartTimeHasVal = false;
        public long _XianShiQiangGouStartTime;
        [ProtoMember(41, IsRequired = true)]
        public long XianShiQiangGouStartTime
        {
            get { return _XianShiQiangGouStartTime; }
            set { this._XianShiQiangGouStartTime = value; XianShiQiangGouStartTimeHasVal = true; }
        }
        public bool XianShiQiangGouStartTimeSpecified
        {
            get { _ = XianShiQiangGouStartTime; return XianShiQiangGouStartTimeHasVal; }
        }


        private bool XianShiQiangGouEndTimeHasVal = false;
        public long _XianShiQiangGouEndTime;
        [ProtoMember(42, IsRequired = true)]
        public long XianShiQiangGouEndTime
        {
            get { return _XianShiQiangGouEndTime; }
            set { this._XianShiQiangGouEndTime = value; XianShiQiangGouEndTimeHasVal = true; }
        }
        public bool XianShiQiangGouEndTimeSpecified
        {
            get { _ = XianShiQiangGouEndTime; return XianShiQiangGouEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 43. Tags 43 to 50 are four required start/end longs. The 2 and 3 variants
        /// further down use the same name stems but are optional members with separate flags.
        /// </summary>
        private bool FestivalSignInStartHasVal = false;
        public long _FestivalSignInStart;
        [ProtoMember(43, IsRequired = true)]
        public long FestivalSignInStart
        {
            get { return _FestivalSignInStart; }
            set { this._FestivalSignInStart = value; FestivalSignInStartHasVal = true; }
        }
        public bool FestivalSignInStartSpecified
        {
            get { _ = FestivalSignInStart; return FestivalSignInStartHasVal; }
        }


        private bool FestivalSignInEndHasVal = false;
        public long _FestivalSignInEnd;
        [ProtoMember(44, IsRequired = true)]
        public long FestivalSignInEnd
        {
            get { return _FestivalSignInEnd; }
            set { this._FestivalSignInEnd = value; FestivalSignInEndHasVal = true; }
        }
        public bool FestivalSignInEndSpecified
        {
            get { _ = FestivalSignInEnd; return FestivalSignInEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 45. As with every start/end pair here, the end is neither clamped nor
        /// compared with the start.
        /// </summary>
        private bool FestivalMonsterStartHasVal = false;
        public long _FestivalMonsterStart;
        [ProtoMember(45, IsRequired = true)]
        public long FestivalMonsterStart
        {
            get { return _FestivalMonsterStart; }
            set { this._FestivalMonsterStart = value; FestivalMonsterStartHasVal = true; }
        }
        public bool FestivalMonsterStartSpecified
        {
            get { _ = FestivalMonsterStart; return FestivalMonsterStartHasVal; }
        }


        private bool FestivalMonsterEndHasVal = false;
        public long _FestivalMonsterEnd;
        [ProtoMember(46, IsRequired = true)]
        public long FestivalMonsterEnd
        {
            get { return _FestivalMonsterEnd; }
            set { this._FestivalMonsterEnd = value; FestivalMonsterEndHasVal = true; }
        }
        public bool FestivalMonsterEndSpecified
        {
            get { _ = FestivalMonsterEnd; return FestivalMonsterEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 47. The drop window has base-id members at tags 79, 123 and 152 for its
        /// three variants, each set independently.
        /// </summary>
        private bool FestivalDropStartHasVal = false;
        public long _FestivalDropStart;
        [ProtoMember(47, IsRequired = true)]
        public long FestivalDropStart
        {
            get { return _FestivalDropStart; }
            set { this._FestivalDropStart = value; FestivalDropStartHasVal = true; }
        }
        public bool FestivalDropStartSpecified
        {
            get { _ = FestivalDropStart; return FestivalDropStartHasVal; }
        }


        private bool FestivalDropEndHasVal = false;
        public long _FestivalDropEnd;
        [ProtoMember(48, IsRequired = true)]
        public long FestivalDropEnd
        {
            get { return _FestivalDropEnd; }
            set { this._FestivalDropEnd = value; FestivalDropEndHasVal = true; }
        }
        public bool FestivalDropEndSpecified
        {
            get { _ = FestivalDropEnd; return FestivalDropEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 49, the first festival shop start. Its 2 and 3 variants live at tags 117
        /// and 146.
        /// </summary>
        private bool FestivalShopStartHasVal = false;
        public long _FestivalShopStart;
        [ProtoMember(49, IsRequired = true)]
        public long FestivalShopStart
        {
            get { return _FestivalShopStart; }
            set { this._FestivalShopStart = value; FestivalShopStartHasVal = true; }
        }
        public bool FestivalShopStartSpecified
        {
            get { _ = FestivalShopStart; return FestivalShopStartHasVal; }
        }


        private bool FestivalShopEndHasVal = false;
        public long _FestivalShopEnd;
        [ProtoMember(50, IsRequired = true)]
        public long FestivalShopEnd
        {
            get { return _FestivalShopEnd; }
            set { this._FestivalShopEnd = value; FestivalShopEndHasVal = true; }
        }
        public bool FestivalShopEndSpecified
        {
            get { _ = FestivalShopEnd; return FestivalShopEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 51. Tags 51 to 54 are a start/end pair followed by two required ints.
        /// </summary>
        private bool TreasurePlaceStartTimeHasVal = false;
        public long _TreasurePlaceStartTime;
        [ProtoMember(51, IsRequired = true)]
        public long TreasurePlaceStartTime
        {
            get { return _TreasurePlaceStartTime; }
            set { this._TreasurePlaceStartTime = value; TreasurePlaceStartTimeHasVal = true; }
        }
        public bool TreasurePlaceStartTimeSpecified
        {
            get { _ = TreasurePlaceStartTime; return TreasurePlaceStartTimeHasVal; }
        }


        private bool TreasurePlaceEndTimeHasVal = false;
        public long _TreasurePlaceEndTime;
        [ProtoMember(52, IsRequired = true)]
        public long TreasurePlaceEndTime
        {
            get { return _TreasurePlaceEndTime; }
            set { this._TreasurePlaceEndTime = value; TreasurePlaceEndTimeHasVal = true; }
        }
        public bool TreasurePlaceEndTimeSpecified
        {
            get { _ = TreasurePlaceEndTime; return TreasurePlaceEndTimeHasVal; }
        }


        private bool TreasurePlaceNumOfIndexHasVal = false;
        public int _TreasurePlaceNumOfIndex;
        /// <summary>
        /// Tag 53, required int, stored unchanged. No bounds are applied against anything else in
        /// the message.
        /// </summary>
        [ProtoMember(53, IsRequired = true)]
        public int TreasurePlaceNumOfIndex
        {
            get { return _TreasurePlaceNumOfIndex; }
            set { this._TreasurePlaceNumOfIndex = value; TreasurePlaceNumOfIndexHasVal = true; }
        }
        public bool TreasurePlaceNumOfIndexSpecified
        {
            get { _ = TreasurePlaceNumOfIndex; return TreasurePlaceNumOfIndexHasVal; }
        }


        private bool TreasurePlaceWorldLvlHasVal = false;
        public int _TreasurePlaceWorldLvl;
        [ProtoMember(54, IsRequired = true)]
        public int TreasurePlaceWorldLvl
        {
            get { return _TreasurePlaceWorldLvl; }
            set { this._TreasurePlaceWorldLvl = value; TreasurePlaceWorldLvlHasVal = true; }
        }
        public bool TreasurePlaceWorldLvlSpecified
        {
            get { _ = TreasurePlaceWorldLvl; return TreasurePlaceWorldLvlHasVal; }
        }


        /// <summary>
        /// Flag for tag 55. Tags 55 to 59 are five required ints. ActivityId1 at tag 59 is used as
        /// named, and the class gives it no meaning beyond storing it.
        /// </summary>
        private bool ActivityIdSignInHasVal = false;
        public int _ActivityIdSignIn;
        [ProtoMember(55, IsRequired = true)]
        public int ActivityIdSignIn
        {
            get { return _ActivityIdSignIn; }
            set { this._ActivityIdSignIn = value; ActivityIdSignInHasVal = true; }
        }
        public bool ActivityIdSignInSpecified
        {
            get { _ = ActivityIdSignIn; return ActivityIdSignInHasVal; }
        }


        private bool ActivityIdBossHasVal = false;
        public int _ActivityIdBoss;
        [ProtoMember(56, IsRequired = true)]
        public int ActivityIdBoss
        {
            get { return _ActivityIdBoss; }
            set { this._ActivityIdBoss = value; ActivityIdBossHasVal = true; }
        }
        public bool ActivityIdBossSpecified
        {
            get { _ = ActivityIdBoss; return ActivityIdBossHasVal; }
        }


        /// <summary>
        /// Flag for tag 57. ActivityIdDrop has 2 and 3 variants at tags 122 and 151, all three ints
        /// with separate flags.
        /// </summary>
        private bool ActivityIdDropHasVal = false;
        public int _ActivityIdDrop;
        [ProtoMember(57, IsRequired = true)]
        public int ActivityIdDrop
        {
            get { return _ActivityIdDrop; }
            set { this._ActivityIdDrop = value; ActivityIdDropHasVal = true; }
        }
        public bool ActivityIdDropSpecified
        {
            get { _ = ActivityIdDrop; return ActivityIdDropHasVal; }
        }


        private bool ActivityIdExchangeHasVal = false;
        public int _ActivityIdExchange;
        [ProtoMember(58, IsRequired = true)]
        public int ActivityIdExchange
        {
            get { return _ActivityIdExchange; }
            set { this._ActivityIdExchange = value; ActivityIdExchangeHasVal = true; }
        }
        public bool ActivityIdExchangeSpecified
        {
            get { _ = ActivityIdExchange; return ActivityIdExchangeHasVal; }
        }


        private bool ActivityId1HasVal = false;
        public int _ActivityId1;
        [ProtoMember(59, IsRequired = true)]
        public int ActivityId1
        {
            get { return _ActivityId1; }
            set { this._ActivityId1 = value; ActivityId1HasVal = true; }
        }
        public bool ActivityId1Specified
        {
            get { _ = ActivityId1; return ActivityId1HasVal; }
        }


        /// <summary>
        /// Flag for tag 60. Tags 60 to 64 are five required longs for one name stem. Tags 62 to 64
        /// have no start counterpart, so each stands as a single moment.
        /// </summary>
        private bool WorldCupBeginTimeHasVal = false;
        public long _WorldCupBeginTime;
        [ProtoMember(60, IsRequired = true)]
        public long WorldCupBeginTime
        {
            get { return _WorldCupBeginTime; }
            set { this._WorldCupBeginTime = value; WorldCupBeginTimeHasVal = true; }
        }
        public bool WorldCupBeginTimeSpecified
        {
            get { _ = WorldCupBeginTime; return WorldCupBeginTimeHasVal; }
        }


        private bool WorldCupEndTimeHasVal = false;
        public long _WorldCupEndTime;
        [ProtoMember(61, IsRequired = true)]
        public long WorldCupEndTime
        {
            get { return _WorldCupEndTime; }
            set { this._WorldCupEndTime = value; WorldCupEndTimeHasVal = true; }
        }
        public bool WorldCupEndTimeSpecified
        {
            get { _ = WorldCupEndTime; return WorldCupEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 62. This end time is independent of WorldCupEndTime at tag 61, and nothing
        /// orders the two.
        /// </summary>
        private bool WorldCupPointShopEndTimeHasVal = false;
        public long _WorldCupPointShopEndTime;
        [ProtoMember(62, IsRequired = true)]
        public long WorldCupPointShopEndTime
        {
            get { return _WorldCupPointShopEndTime; }
            set { this._WorldCupPointShopEndTime = value; WorldCupPointShopEndTimeHasVal = true; }
        }
        public bool WorldCupPointShopEndTimeSpecified
        {
            get { _ = WorldCupPointShopEndTime; return WorldCupPointShopEndTimeHasVal; }
        }


        private bool WorldCupNotActiveTimeHasVal = false;
        public long _WorldCupNotActiveTime;
        [ProtoMember(63, IsRequired = true)]
        public long WorldCupNotActiveTime
        {
            get { return _WorldCupNotActiveTime; }
            set { this._WorldCupNotActiveTime = value; WorldCupNotActiveTimeHasVal = true; }
        }
        public bool WorldCupNotActiveTimeSpecified
        {
            get { _ = WorldCupNotActiveTime; return WorldCupNotActiveTimeHasVal; }
        }


        private bool WorldCupRankRewardTimeHasVal = false;
        public long _WorldCupRankRewardTime;
        [ProtoMember(64, IsRequired = true)]
        public long WorldCupRankRewardTime
        {
            get { return _WorldCupRankRewardTime; }
            set { this._WorldCupRankRewardTime = value; WorldCupRankRewardTimeHasVal = true; }
        }
        public bool WorldCupRankRewardTimeSpecified
        {
            get { _ = WorldCupRankRewardTime; return WorldCupRankRewardTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 65. This int limit accepts negative values too, since the setter does no
        /// range check.
        /// </summary>
        private bool PlayMethodBroadcastLimitHasVal = false;
        public int _PlayMethodBroadcastLimit;
        [ProtoMember(65, IsRequired = true)]
        public int PlayMethodBroadcastLimit
        {
            get { return _PlayMethodBroadcastLimit; }
            set { this._PlayMethodBroadcastLimit = value; PlayMethodBroadcastLimitHasVal = true; }
        }
        public bool PlayMethodBroadcastLimitSpecified
        {
            get { _ = PlayMethodBroadcastLimit; return PlayMethodBroadcastLimitHasVal; }
        }


        /// <summary>
        /// Flag for tag 66. Tags 66 to 80 are fifteen required int base ids. A message that sets
        /// only some of them leaves the rest reporting Specified false and value 0.
        /// </summary>
        private bool RechargeActivityBaseIdHasVal = false;
        public int _RechargeActivityBaseId;
        [ProtoMember(66, IsRequired = true)]
        public int RechargeActivityBaseId
        {
            get { return _RechargeActivityBaseId; }
            set { this._RechargeActivityBaseId = value; RechargeActivityBaseIdHasVal = true; }
        }
        public bool RechargeActivityBaseIdSpecified
        {
            get { _ = RechargeActivityBaseId; return RechargeActivityBaseIdHasVal; }
        }


        private bool FireWorkActivityBaseIdHasVal = false;
        public int _FireWorkActivityBaseId;
        [ProtoMember(67, IsRequired = true)]
        public int FireWorkActivityBaseId
        {
            get { return _FireWorkActivityBaseId; }
            set { this._FireWorkActivityBaseId = value; FireWorkActivityBaseIdHasVal = true; }
        }
        public bool FireWorkActivityBaseIdSpecified
        {
            get { _ = FireWorkActivityBaseId; return FireWorkActivityBaseIdHasVal; }
        }


        private bool AllPeopleActivityBaseIdHasVal = false;
        public int _AllPeopleActivityBaseId;
        [ProtoMember(68, IsRequired = true)]
        public int AllPeopleActivityBaseId
        {
            get { return _AllPeopleActivityBaseId; }
            set { this._AllPeopleActivityBaseId = value; AllPeopleActivityBaseIdHasVal = true; }
        }
        public bool AllPeopleActivityBaseIdSpecified
        {
            get { _ = AllPeopleActivityBaseId; return AllPeopleActivityBaseIdHasVal; }
        }


        private bool RankActivityBaseIdHasVal = false;
        public int _RankActivityBaseId;
        [ProtoMember(69, IsRequired = true)]
        public int RankActivityBaseId
        {
            get { return _RankActivityBaseId; }
            set { this._RankActivityBaseId = value; RankActivityBaseIdHasVal = true; }
        }
        public bool RankActivityBaseIdSpecified
        {
            get { _ = RankActivityBaseId; return RankActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 70. JiuTianActivityBaseId has no time members under the same stem in this
        /// class; it is just another int id.
        /// </summary>
        private bool JiuTianActivityBaseIdHasVal = false;
        public int _JiuTianActivityBaseId;
        [ProtoMember(70, IsRequired = true)]
        public int JiuTianActivityBaseId
        {
            get { return _JiuTianActivityBaseId; }
            set { this._JiuTianActivityBaseId = value; JiuTianActivityBaseIdHasVal = true; }
        }
        public bool JiuTianActivityBaseIdSpecified
        {
            get { _ = JiuTianActivityBaseId; return JiuTianActivityBaseIdHasVal; }
        }


        private bool OneRechargeActivityBaseIdHasVal = false;
        public int _OneRechargeActivityBaseId;
        [ProtoMember(71, IsRequired = true)]
        public int OneRechargeActivityBaseId
        {
            get { return _OneRechargeActivityBaseId; }
            set { this._OneRechargeActivityBaseId = value; OneRechargeActivityBaseIdHasVal = true; }
        }
        public bool OneRechargeActivityBaseIdSpecified
        {
            get { _ = OneRechargeActivityBaseId; return OneRechargeActivityBaseIdHasVal; }
        }


        private bool OneConsumeActivityBaseIdHasVal = false;
        public int _OneConsumeActivityBaseId;
        [ProtoMember(72, IsRequired = true)]
        public int OneConsumeActivityBaseId
        {
            get { return _OneConsumeActivityBaseId; }
            set { this._OneConsumeActivityBaseId = value; OneConsumeActivityBaseIdHasVal = true; }
        }
        public bool OneConsumeActivityBaseIdSpecified
        {
            get { _ = OneConsumeActivityBaseId; return OneConsumeActivityBaseIdHasVal; }
        }


        private bool TotalRechargeActivityBaseIdHasVal = false;
        public int _TotalRechargeActivityBaseId;
        [ProtoMember(73, IsRequired = true)]
        public int TotalRechargeActivityBaseId
        {
            get { return _TotalRechargeActivityBaseId; }
            set { this._TotalRechargeActivityBaseId = value; TotalRechargeActivityBaseIdHasVal = true; }
        }
        public bool TotalRechargeActivityBaseIdSpecified
        {
            get { _ = TotalRechargeActivityBaseId; return TotalRechargeActivityBaseIdHasVal; }
        }


        private bool TotalConsumeActivityBaseIdHasVal = false;
        public int _TotalConsumeActivityBaseId;
        [ProtoMember(74, IsRequired = true)]
        public int TotalConsumeActivityBaseId
        {
            get { return _TotalConsumeActivityBaseId; }
            set { this._TotalConsumeActivityBaseId = value; TotalConsumeActivityBaseIdHasVal = true; }
        }
        public bool TotalConsumeActivityBaseIdSpecified
        {
            get { _ = TotalConsumeActivityBaseId; return TotalConsumeActivityBaseIdHasVal; }
        }


        private bool TianXingActivityBaseIdHasVal = false;
        public int _TianXingActivityBaseId;
        [ProtoMember(75, IsRequired = true)]
        public int TianXingActivityBaseId
        {
            get { return _TianXingActivityBaseId; }
            set { this._TianXingActivityBaseId = value; TianXingActivityBaseIdHasVal = true; }
        }
        public bool TianXingActivityBaseIdSpecified
        {
            get { _ = TianXingActivityBaseId; return TianXingActivityBaseIdHasVal; }
        }


        private bool XianShiActivityBaseIdHasVal = false;
        public int _XianShiActivityBaseId;
        [ProtoMember(76, IsRequired = true)]
        public int XianShiActivityBaseId
        {
            get { return _XianShiActivityBaseId; }
            set { this._XianShiActivityBaseId = value; XianShiActivityBaseIdHasVal = true; }
        }
        public bool XianShiActivityBaseIdSpecified
        {
            get { _ = XianShiActivityBaseId; return XianShiActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 77. SignInActivityBaseId is an int, while its 2 variant at tag 116 is a
        /// long, so copying one into the other needs an explicit conversion in one direction.
        /// </summary>
        private bool SignInActivityBaseIdHasVal = false;
        public int _SignInActivityBaseId;
        [ProtoMember(77, IsRequired = true)]
        public int SignInActivityBaseId
        {
            get { return _SignInActivityBaseId; }
            set { this._SignInActivityBaseId = value; SignInActivityBaseIdHasVal = true; }
        }
        public bool SignInActivityBaseIdSpecified
        {
            get { _ = SignInActivityBaseId; return SignInActivityBaseIdHasVal; }
        }


        private bool FesMonsterActivityBaseIdHasVal = false;
        public int _FesMonsterActivityBaseId;
        [ProtoMember(78, IsRequired = true)]
        public int FesMonsterActivityBaseId
        {
            get { return _FesMonsterActivityBaseId; }
            set { this._FesMonsterActivityBaseId = value; FesMonsterActivityBaseIdHasVal = true; }
        }
        public bool FesMonsterActivityBaseIdSpecified
        {
            get { _ = FesMonsterActivityBaseId; return FesMonsterActivityBaseIdHasVal; }
        }


        private bool FesDropActivityBaseIdHasVal = false;
        public int _FesDropActivityBaseId;
        [ProtoMember(79, IsRequired = true)]
        public int FesDropActivityBaseId
        {
            get { return _FesDropActivityBaseId; }
            set { this._FesDropActivityBaseId = value; FesDropActivityBaseIdHasVal = true; }
        }
        public bool FesDropActivityBaseIdSpecified
        {
            get { _ = FesDropActivityBaseId; return FesDropActivityBaseIdHasVal; }
        }


        private bool FesShopActivityBaseIdHasVal = false;
        public int _FesShopActivityBaseId;
        [ProtoMember(80, IsRequired = true)]
        public int FesShopActivityBaseId
        {
            get { return _FesShopActivityBaseId; }
            set { this._FesShopActivityBaseId = value; FesShopActivityBaseIdHasVal = true; }
        }
        public bool FesShopActivityBaseIdSpecified
        {
            get { _ = FesShopActivityBaseId; return FesShopActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 81, the first reference-typed member. For strings, the Specified check also
        /// demands a non-null value, so the flag alone is not enough.
        /// </summary>
        private bool WorldServerHostHasVal = false;
        public string _WorldServerHost;
        /// <summary>
        /// Tag 81 is optional. A string of any length, including an empty one, is stored as given.
        /// </summary>
        [ProtoMember(81, IsRequired = false)]
        public string WorldServerHost
        {
            get { return _WorldServerHost; }
            set { this._WorldServerHost = value; WorldServerHostHasVal = true; }
        }
        public bool WorldServerHostSpecified
        {
            // Tests for null first and then the flag, and both must hold. Examples:
            // WorldServerHost = null raises the flag, yet this returns false; WorldServerHost = ""
            // returns true, because only null is excluded.
            get { return WorldServerHost != null && WorldServerHostHasVal; }
        }


        /// <summary>
        /// Flag for tag 82, the one required string. The contract marks it required, yet its
        /// Specified property still reports false while the value is null, whether or not the
        /// setter ran.
        /// </summary>
        private bool InternalServerIpHasVal = false;
        public string _InternalServerIp;
        [ProtoMember(82, IsRequired = true)]
        public string InternalServerIp
        {
            get { return _InternalServerIp; }
            set { this._InternalServerIp = value; InternalServerIpHasVal = true; }
        }
        public bool InternalServerIpSpecified
        {
            // Same null-and-flag rule as tag 81. On a fresh instance both conditions fail, and an
            // assigned non-null string passes both.
            get { return InternalServerIp != null && InternalServerIpHasVal; }
        }


        /// <summary>
        /// Flag for tag 83. Tags 83 to 85 are optional: start and end as long, world level as int.
        /// Tag 113 carries an id and tag 176 a type under the same DailyRecharge stem.
        /// </summary>
        private bool DailyRechargeStartHasVal = false;
        public long _DailyRechargeStart;
        [ProtoMember(83, IsRequired = false)]
        public long DailyRechargeStart
        {
            get { return _DailyRechargeStart; }
            set { this._DailyRechargeStart = value; DailyRechargeStartHasVal = true; }
        }
        public bool DailyRechargeStartSpecified
        {
            get { _ = DailyRechargeStart; return DailyRechargeStartHasVal; }
        }


        private bool DailyRechargeEndHasVal = false;
        public long _DailyRechargeEnd;
        [ProtoMember(84, IsRequired = false)]
        public long DailyRechargeEnd
        {
            get { return _DailyRechargeEnd; }
            set { this._DailyRechargeEnd = value; DailyRechargeEndHasVal = true; }
        }
        public bool DailyRechargeEndSpecified
        {
            get { _ = DailyRechargeEnd; return DailyRechargeEndHasVal; }
        }


        /// <summary>
        /// Flag for tag 85. The world level is an int, stored without validation.
        /// </summary>
        private bool DailyRechargeWorldLvlHasVal = false;
        public int _DailyRechargeWorldLvl;
        [ProtoMember(85, IsRequired = false)]
        public int DailyRechargeWorldLvl
        {
            get { return _DailyRechargeWorldLvl; }
            set { this._DailyRechargeWorldLvl = value; DailyRechargeWorldLvlHasVal = true; }
        }
        public bool DailyRechargeWorldLvlSpecified
        {
            get { _ = DailyRechargeWorldLvl; return DailyRechargeWorldLvlHasVal; }
        }


        /// <summary>
        /// Flag for tag 86. Tags 86 to 96 form the Merge group: a recharge window (86 to 87), a
        /// sign-in window (88 to 89), an index (90), world levels and ids (91 to 94) and an exp
        /// window (95 to 96), all optional.
        /// </summary>
        private bool MergeReChargeStartTimeHasVal = false;
        public long _MergeReChargeStartTime;
        [ProtoMember(86, IsRequired = false)]
        public long MergeReChargeStartTime
        {
            get { return _MergeReChargeStartTime; }
            set { this._MergeReChargeStartTime = value; MergeReChargeStartTimeHasVal = true; }
        }
        public bool MergeReChargeStartTimeSpecified
        {
            get { _ = MergeReChargeStartTime; return MergeReChargeStartTimeHasVal; }
        }


        private bool MergeReChargeEndTimeHasVal = false;
        public long _MergeReChargeEndTime;
        [ProtoMember(87, IsRequired = false)]
        public long MergeReChargeEndTime
        {
            get { return _MergeReChargeEndTime; }
            set { this._MergeReChargeEndTime = value; MergeReChargeEndTimeHasVal = true; }
        }
        public bool MergeReChargeEndTimeSpecified
        {
            get { _ = MergeReChargeEndTime; return MergeReChargeEndTimeHasVal; }
        }


        private bool MergeSignInStartTimeHasVal = false;
        public long _MergeSignInStartTime;
        [ProtoMember(88, IsRequired = false)]
        public long MergeSignInStartTime
        {
            get { return _MergeSignInStartTime; }
            set { this._MergeSignInStartTime = value; MergeSignInStartTimeHasVal = true; }
        }
        public bool MergeSignInStartTimeSpecified
        {
            get { _ = MergeSignInStartTime; return MergeSignInStartTimeHasVal; }
        }


        private bool MergeSignInEndTimeHasVal = false;
        public long _MergeSignInEndTime;
        [ProtoMember(89, IsRequired = false)]
        public long MergeSignInEndTime
        {
            get { return _MergeSignInEndTime; }
            set { this._MergeSignInEndTime = value; MergeSignInEndTimeHasVal = true; }
        }
        public bool MergeSignInEndTimeSpecified
        {
            get { _ = MergeSignInEndTime; return MergeSignInEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 90. MergeRechageIndex is the actual member name, and its backing field,
        /// flag and Specified name share that exact spelling, which keeps the protobuf-net
        /// Specified pairing intact.
        /// </summary>
        private bool MergeRechageIndexHasVal = false;
        public int _MergeRechageIndex;
        [ProtoMember(90, IsRequired = false)]
        public int MergeRechageIndex
        {
            get { return _MergeRechageIndex; }
            set { this._MergeRechageIndex = value; MergeRechageIndexHasVal = true; }
        }
        public bool MergeRechageIndexSpecified
        {
            get { _ = MergeRechageIndex; return MergeRechageIndexHasVal; }
        }


        private bool MergeReChargeWorldLvlHasVal = false;
        public int _MergeReChargeWorldLvl;
        [ProtoMember(91, IsRequired = false)]
        public int MergeReChargeWorldLvl
        {
            get { return _MergeReChargeWorldLvl; }
            set { this._MergeReChargeWorldLvl = value; MergeReChargeWorldLvlHasVal = true; }
        }
        public bool MergeReChargeWorldLvlSpecified
        {
            get { _ = MergeReChargeWorldLvl; return MergeReChargeWorldLvlHasVal; }
        }


        private bool MergeRechargeActivityIdHasVal = false;
        public int _MergeRechargeActivityId;
        [ProtoMember(92, IsRequired = false)]
        public int MergeRechargeActivityId
        {
            get { return _MergeRechargeActivityId; }
            set { this._MergeRechargeActivityId = value; MergeRechargeActivityIdHasVal = true; }
        }
        public bool MergeRechargeActivityIdSpecified
        {
            get { _ = MergeRechargeActivityId; return MergeRechargeActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 93. MergeActivityIdSignIn and MergeWorldLvlSignIn at tag 94 put the kind
        /// before SignIn, unlike the sign-in members of tags 55 and 77.
        /// </summary>
        private bool MergeActivityIdSignInHasVal = false;
        public int _MergeActivityIdSignIn;
        [ProtoMember(93, IsRequired = false)]
        public int MergeActivityIdSignIn
        {
            get { return _MergeActivityIdSignIn; }
            set { this._MergeActivityIdSignIn = value; MergeActivityIdSignInHasVal = true; }
        }
        public bool MergeActivityIdSignInSpecified
        {
            get { _ = MergeActivityIdSignIn; return MergeActivityIdSignInHasVal; }
        }


        private bool MergeWorldLvlSignInHasVal = false;
        public int _MergeWorldLvlSignIn;
        [ProtoMember(94, IsRequired = false)]
        public int MergeWorldLvlSignIn
        {
            get { return _MergeWorldLvlSignIn; }
            set { this._MergeWorldLvlSignIn = value; MergeWorldLvlSignInHasVal = true; }
        }
        public bool MergeWorldLvlSignInSpecified
        {
            get { _ = MergeWorldLvlSignIn; return MergeWorldLvlSignInHasVal; }
        }


        /// <summary>
        /// Flag for tag 95. The merge exp window pairs by name with the id at tag 111, which is a
        /// long.
        /// </summary>
        private bool MergeExpAddStartTimeHasVal = false;
        public long _MergeExpAddStartTime;
        [ProtoMember(95, IsRequired = false)]
        public long MergeExpAddStartTime
        {
            get { return _MergeExpAddStartTime; }
            set { this._MergeExpAddStartTime = value; MergeExpAddStartTimeHasVal = true; }
        }
        public bool MergeExpAddStartTimeSpecified
        {
            get { _ = MergeExpAddStartTime; return MergeExpAddStartTimeHasVal; }
        }


        private bool MergeExpAddEndTimeHasVal = false;
        public long _MergeExpAddEndTime;
        [ProtoMember(96, IsRequired = false)]
        public long MergeExpAddEndTime
        {
            get { return _MergeExpAddEndTime; }
            set { this._MergeExpAddEndTime = value; MergeExpAddEndTimeHasVal = true; }
        }
        public bool MergeExpAddEndTimeSpecified
        {
            get { _ = MergeExpAddEndTime; return MergeExpAddEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 97. Tags 97 to 104 cover two festival stems, each with a window, an id and
        /// a world level. The members are interleaved by kind rather than grouped by stem, but tags
        /// alone decide the layout.
        /// </summary>
        private bool FesRandomShopStartTimeHasVal = false;
        public long _FesRandomShopStartTime;
        [ProtoMember(97, IsRequired = false)]
        public long FesRandomShopStartTime
        {
            get { return _FesRandomShopStartTime; }
            set { this._FesRandomShopStartTime = value; FesRandomShopStartTimeHasVal = true; }
        }
        public bool FesRandomShopStartTimeSpecified
        {
            get { _ = FesRandomShopStartTime; return FesRandomShopStartTimeHasVal; }
        }


        private bool FesRandomShopEndTimeHasVal = false;
        public long _FesRandomShopEndTime;
        [ProtoMember(98, IsRequired = false)]
        public long FesRandomShopEndTime
        {
            get { return _FesRandomShopEndTime; }
            set { this._FesRandomShopEndTime = value; FesRandomShopEndTimeHasVal = true; }
        }
        public bool FesRandomShopEndTimeSpecified
        {
            get { _ = FesRandomShopEndTime; return FesRandomShopEndTimeHasVal; }
        }


        private bool FesCarnivalStartTimeHasVal = false;
        public long _FesCarnivalStartTime;
        [ProtoMember(99, IsRequired = false)]
        public long FesCarnivalStartTime
        {
            get { return _FesCarnivalStartTime; }
            set { this._FesCarnivalStartTime = value; FesCarnivalStartTimeHasVal = true; }
        }
        public bool FesCarnivalStartTimeSpecified
        {
            get { _ = FesCarnivalStartTime; return FesCarnivalStartTimeHasVal; }
        }


        private bool FesCarnivalEndTimeHasVal = false;
        public long _FesCarnivalEndTime;
        [ProtoMember(100, IsRequired = false)]
        public long FesCarnivalEndTime
        {
            get { return _FesCarnivalEndTime; }
            set { this._FesCarnivalEndTime = value; FesCarnivalEndTimeHasVal = true; }
        }
        public bool FesCarnivalEndTimeSpecified
        {
            get { _ = FesCarnivalEndTime; return FesCarnivalEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 101. FesCarnivalActivityId is an int, while FesCarnivalActivityBaseId at
        /// tag 109 is a long, and neither is derived from the other.
        /// </summary>
        private bool FesCarnivalActivityIdHasVal = false;
        public int _FesCarnivalActivityId;
        [ProtoMember(101, IsRequired = false)]
        public int FesCarnivalActivityId
        {
            get { return _FesCarnivalActivityId; }
            set { this._FesCarnivalActivityId = value; FesCarnivalActivityIdHasVal = true; }
        }
        public bool FesCarnivalActivityIdSpecified
        {
            get { _ = FesCarnivalActivityId; return FesCarnivalActivityIdHasVal; }
        }


        private bool FesRandomShopActivityIdHasVal = false;
        public int _FesRandomShopActivityId;
        [ProtoMember(102, IsRequired = false)]
        public int FesRandomShopActivityId
        {
            get { return _FesRandomShopActivityId; }
            set { this._FesRandomShopActivityId = value; FesRandomShopActivityIdHasVal = true; }
        }
        public bool FesRandomShopActivityIdSpecified
        {
            get { _ = FesRandomShopActivityId; return FesRandomShopActivityIdHasVal; }
        }


        private bool FesRandomShopWorldLvlHasVal = false;
        public int _FesRandomShopWorldLvl;
        [ProtoMember(103, IsRequired = false)]
        public int FesRandomShopWorldLvl
        {
            get { return _FesRandomShopWorldLvl; }
            set { this._FesRandomShopWorldLvl = value; FesRandomShopWorldLvlHasVal = true; }
        }
        public bool FesRandomShopWorldLvlSpecified
        {
            get { _ = FesRandomShopWorldLvl; return FesRandomShopWorldLvlHasVal; }
        }


        private bool FesCarnivalWorldLvlHasVal = false;
        public int _FesCarnivalWorldLvl;
        [ProtoMember(104, IsRequired = false)]
        public int FesCarnivalWorldLvl
        {
            get { return _FesCarnivalWorldLvl; }
            set { this._FesCarnivalWorldLvl = value; FesCarnivalWorldLvlHasVal = true; }
        }
        public bool FesCarnivalWorldLvlSpecified
        {
            get { _ = FesCarnivalWorldLvl; return FesCarnivalWorldLvlHasVal; }
        }


        /// <summary>
        /// Flag for tag 105. The unsuffixed exp window at tags 105 and 106 is separate from the 2
        /// variant at tags 124 and 125.
        /// </summary>
        private bool ExpAddStartTimeHasVal = false;
        public long _ExpAddStartTime;
        [ProtoMember(105, IsRequired = false)]
        public long ExpAddStartTime
        {
            get { return _ExpAddStartTime; }
            set { this._ExpAddStartTime = value; ExpAddStartTimeHasVal = true; }
        }
        public bool ExpAddStartTimeSpecified
        {
            get { _ = ExpAddStartTime; return ExpAddStartTimeHasVal; }
        }


        private bool ExpAddEndTimeHasVal = false;
        public long _ExpAddEndTime;
        [ProtoMember(106, IsRequired = false)]
        public long ExpAddEndTime
        {
            get { return _ExpAddEndTime; }
            set { this._ExpAddEndTime = value; ExpAddEndTimeHasVal = true; }
        }
        public bool ExpAddEndTimeSpecified
        {
            get { _ = ExpAddEndTime; return ExpAddEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 107. Tags 107 and 108 are long rates stored as raw integers. The class
        /// applies no scaling, so any conversion to a fraction happens in the reader.
        /// </summary>
        private bool LevelSealDoubleRateHasVal = false;
        public long _LevelSealDoubleRate;
        [ProtoMember(107, IsRequired = false)]
        public long LevelSealDoubleRate
        {
            get { return _LevelSealDoubleRate; }
            set { this._LevelSealDoubleRate = value; LevelSealDoubleRateHasVal = true; }
        }
        public bool LevelSealDoubleRateSpecified
        {
            get { _ = LevelSealDoubleRate; return LevelSealDoubleRateHasVal; }
        }


        /// <summary>
        /// Flag for tag 108. Each rate has its own flag, so one can be present while the other
        /// reads 0 with Specified false.
        /// </summary>
        private bool LevelSealOneHalfRateHasVal = false;
        public long _LevelSealOneHalfRate;
        [ProtoMember(108, IsRequired = false)]
        public long LevelSealOneHalfRate
        {
            get { return _LevelSealOneHalfRate; }
            set { this._LevelSealOneHalfRate = value; LevelSealOneHalfRateHasVal = true; }
        }
        public bool LevelSealOneHalfRateSpecified
        {
            get { _ = LevelSealOneHalfRate; return LevelSealOneHalfRateHasVal; }
        }


        /// <summary>
        /// Flag for tag 109. Tags 109 to 112 are ids stored as long, unlike the int base ids at
        /// tags 66 to 80. A reader narrowing one to int has to handle values outside the int range
        /// itself.
        /// </summary>
        private bool FesCarnivalActivityBaseIdHasVal = false;
        public long _FesCarnivalActivityBaseId;
        [ProtoMember(109, IsRequired = false)]
        public long FesCarnivalActivityBaseId
        {
            get { return _FesCarnivalActivityBaseId; }
            set { this._FesCarnivalActivityBaseId = value; FesCarnivalActivityBaseIdHasVal = true; }
        }
        public bool FesCarnivalActivityBaseIdSpecified
        {
            get { _ = FesCarnivalActivityBaseId; return FesCarnivalActivityBaseIdHasVal; }
        }


        private bool FesRandomShopActivityBaseIdHasVal = false;
        public long _FesRandomShopActivityBaseId;
        [ProtoMember(110, IsRequired = false)]
        public long FesRandomShopActivityBaseId
        {
            get { return _FesRandomShopActivityBaseId; }
            set { this._FesRandomShopActivityBaseId = value; FesRandomShopActivityBaseIdHasVal = true; }
        }
        public bool FesRandomShopActivityBaseIdSpecified
        {
            get { _ = FesRandomShopActivityBaseId; return FesRandomShopActivityBaseIdHasVal; }
        }


        private bool MergeExpAddActivityIdHasVal = false;
        public long _MergeExpAddActivityId;
        [ProtoMember(111, IsRequired = false)]
        public long MergeExpAddActivityId
        {
            get { return _MergeExpAddActivityId; }
            set { this._MergeExpAddActivityId = value; MergeExpAddActivityIdHasVal = true; }
        }
        public bool MergeExpAddActivityIdSpecified
        {
            get { _ = MergeExpAddActivityId; return MergeExpAddActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 112. ExpAddActivityId is a long here, while ExpAddActivityId2 at tag 126 is
        /// an int.
        /// </summary>
        private bool ExpAddActivityIdHasVal = false;
        public long _ExpAddActivityId;
        [ProtoMember(112, IsRequired = false)]
        public long ExpAddActivityId
        {
            get { return _ExpAddActivityId; }
            set { this._ExpAddActivityId = value; ExpAddActivityIdHasVal = true; }
        }
        public bool ExpAddActivityIdSpecified
        {
            get { _ = ExpAddActivityId; return ExpAddActivityIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 113, an int id. It closes the run of optional ids before the 2-suffixed
        /// members begin.
        /// </summary>
        private bool DailyRechargeActIdHasVal = false;
        public int _DailyRechargeActId;
        [ProtoMember(113, IsRequired = false)]
        public int DailyRechargeActId
        {
            get { return _DailyRechargeActId; }
            set { this._DailyRechargeActId = value; DailyRechargeActIdHasVal = true; }
        }
        public bool DailyRechargeActIdSpecified
        {
            get { _ = DailyRechargeActId; return DailyRechargeActIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 114. Tags 114 to 126 repeat the festival sign-in, shop, drop and exp
        /// members with a 2 suffix. Setting FestivalSignInStart2 touches neither
        /// FestivalSignInStart nor its flag.
        /// </summary>
        private bool FestivalSignInStart2HasVal = false;
        public long _FestivalSignInStart2;
        [ProtoMember(114, IsRequired = false)]
        public long FestivalSignInStart2
        {
            get { return _FestivalSignInStart2; }
            set { this._FestivalSignInStart2 = value; FestivalSignInStart2HasVal = true; }
        }
        public bool FestivalSignInStart2Specified
        {
            get { _ = FestivalSignInStart2; return FestivalSignInStart2HasVal; }
        }


        private bool FestivalSignInEnd2HasVal = false;
        public long _FestivalSignInEnd2;
        [ProtoMember(115, IsRequired = false)]
        public long FestivalSignInEnd2
        {
            get { return _FestivalSignInEnd2; }
            set { this._FestivalSignInEnd2 = value; FestivalSignInEnd2HasVal = true; }
        }
        public bool FestivalSignInEnd2Specified
        {
            get { _ = FestivalSignInEnd2; return FestivalSignInEnd2HasVal; }
        }


        /// <summary>
        /// Flag for tag 116. SignInActivityBaseId2 is a long, while SignInActivityBaseId at tag 77
        /// is an int. protobuf-net writes both as varints by default, but C# needs an explicit cast
        /// to assign the long to the int.
        /// </summary>
        private bool SignInActivityBaseId2HasVal = false;
        public long _SignInActivityBaseId2;
        [ProtoMember(116, IsRequired = false)]
        public long SignInActivityBaseId2
        {
            get { return _SignInActivityBaseId2; }
            set { this._SignInActivityBaseId2 = value; SignInActivityBaseId2HasVal = true; }
        }
        public bool SignInActivityBaseId2Specified
        {
            get { _ = SignInActivityBaseId2; return SignInActivityBaseId2HasVal; }
        }


        /// <summary>
        /// Flag for tag 117. The shop 2 window and its long base id at tag 119 follow the same flag
        /// rules as every scalar here.
        /// </summary>
        private bool FestivalShopStart2HasVal = false;
        public long _FestivalShopStart2;
        [ProtoMember(117, IsRequired = false)]
        public long FestivalShopStart2
        {
            get { return _FestivalShopStart2; }
            set { this._FestivalShopStart2 = value; FestivalShopStart2HasVal = true; }
        }
        public bool FestivalShopStart2Specified
        {
            get { _ = FestivalShopStart2; return FestivalShopStart2HasVal; }
        }


        private bool FestivalShopEnd2HasVal = false;
        public long _FestivalShopEnd2;
        [ProtoMember(118, IsRequired = false)]
        public long FestivalShopEnd2
        {
            get { return _FestivalShopEnd2; }
            set { this._FestivalShopEnd2 = value; FestivalShopEnd2HasVal = true; }
        }
        public bool FestivalShopEnd2Specified
        {
            get { _ = FestivalShopEnd2; return FestivalShopEnd2HasVal; }
        }


        private bool FesShopActivityBaseId2HasVal = false;
        public long _FesShopActivityBaseId2;
        [ProtoMember(119, IsRequired = false)]
        public long FesShopActivityBaseId2
        {
            get { return _FesShopActivityBaseId2; }
            set { this._FesShopActivityBaseId2 = value; FesShopActivityBaseId2HasVal = true; }
        }
        public bool FesShopActivityBaseId2Specified
        {
            get { _ = FesShopActivityBaseId2; return FesShopActivityBaseId2HasVal; }
        }


        /// <summary>
        /// Flag for tag 120. The drop 2 window pairs by name with ActivityIdDrop2 at tag 122 and
        /// FesDropActivityBaseId2 at tag 123.
        /// </summary>
        private bool FestivalDropStart2HasVal = false;
        public long _FestivalDropStart2;
        [ProtoMember(120, IsRequired = false)]
        public long FestivalDropStart2
        {
            get { return _FestivalDropStart2; }
            set { this._FestivalDropStart2 = value; FestivalDropStart2HasVal = true; }
        }
        public bool FestivalDropStart2Specified
        {
            get { _ = FestivalDropStart2; return FestivalDropStart2HasVal; }
        }


        private bool FestivalDropEnd2HasVal = false;
        public long _FestivalDropEnd2;
        [ProtoMember(121, IsRequired = false)]
        public long FestivalDropEnd2
        {
            get { return _FestivalDropEnd2; }
            set { this._FestivalDropEnd2 = value; FestivalDropEnd2HasVal = true; }
        }
        public bool FestivalDropEnd2Specified
        {
            get { _ = FestivalDropEnd2; return FestivalDropEnd2HasVal; }
        }


        private bool ActivityIdDrop2HasVal = false;
        public int _ActivityIdDrop2;
        [ProtoMember(122, IsRequired = false)]
        public int ActivityIdDrop2
        {
            get { return _ActivityIdDrop2; }
            set { this._ActivityIdDrop2 = value; ActivityIdDrop2HasVal = true; }
        }
        public bool ActivityIdDrop2Specified
        {
            get { _ = ActivityIdDrop2; return ActivityIdDrop2HasVal; }
        }


        /// <summary>
        /// Flag for tag 123. FesDropActivityBaseId2 stays an int, while the shop variant at tag 119
        /// is a long, so check each member's type before assigning shared values.
        /// </summary>
        private bool FesDropActivityBaseId2HasVal = false;
        public int _FesDropActivityBaseId2;
        [ProtoMember(123, IsRequired = false)]
        public int FesDropActivityBaseId2
        {
            get { return _FesDropActivityBaseId2; }
            set { this._FesDropActivityBaseId2 = value; FesDropActivityBaseId2HasVal = true; }
        }
        public bool FesDropActivityBaseId2Specified
        {
            get { _ = FesDropActivityBaseId2; return FesDropActivityBaseId2HasVal; }
        }


        /// <summary>
        /// Flag for tag 124. The exp 2 window ends the 2-suffixed run; its id at tag 126 is an int.
        /// </summary>
        private bool ExpAddStartTime2HasVal = false;
        public long _ExpAddStartTime2;
        [ProtoMember(124, IsRequired = false)]
        public long ExpAddStartTime2
        {
            get { return _ExpAddStartTime2; }
            set { this._ExpAddStartTime2 = value; ExpAddStartTime2HasVal = true; }
        }
        public bool ExpAddStartTime2Specified
        {
            get { _ = ExpAddStartTime2; return ExpAddStartTime2HasVal; }
        }


        private bool ExpAddEndTime2HasVal = false;
        public long _ExpAddEndTime2;
        [ProtoMember(125, IsRequired = false)]
        public long ExpAddEndTime2
        {
            get { return _ExpAddEndTime2; }
            set { this._ExpAddEndTime2 = value; ExpAddEndTime2HasVal = true; }
        }
        public bool ExpAddEndTime2Specified
        {
            get { _ = ExpAddEndTime2; return ExpAddEndTime2HasVal; }
        }


        private bool ExpAddActivityId2HasVal = false;
        public int _ExpAddActivityId2;
        [ProtoMember(126, IsRequired = false)]
        public int ExpAddActivityId2
        {
            get { return _ExpAddActivityId2; }
            set { this._ExpAddActivityId2 = value; ExpAddActivityId2HasVal = true; }
        }
        public bool ExpAddActivityId2Specified
        {
            get { _ = ExpAddActivityId2; return ExpAddActivityId2HasVal; }
        }


        /// <summary>
        /// Flag for tag 127, a real bool. Assigning false still raises the flag, so
        /// IsXianYuOpenSpecified separates an explicit false from an omitted tag, which the getter
        /// alone cannot do.
        /// </summary>
        private bool IsXianYuOpenHasVal = false;
        public bool _IsXianYuOpen;
        [ProtoMember(127, IsRequired = false)]
        public bool IsXianYuOpen
        {
            get { return _IsXianYuOpen; }
            set { this._IsXianYuOpen = value; IsXianYuOpenHasVal = true; }
        }
        public bool IsXianYuOpenSpecified
        {
            get { _ = IsXianYuOpen; return IsXianYuOpenHasVal; }
        }


        /// <summary>
        /// Flag for tag 128. Tags 128 to 131 go back to required ints for two start-day and
        /// duration pairs. As with tags 8 and 9, nothing derives a last day from them.
        /// </summary>
        private bool LingYuanGouStartDayHasVal = false;
        public int _LingYuanGouStartDay;
        [ProtoMember(128, IsRequired = true)]
        public int LingYuanGouStartDay
        {
            get { return _LingYuanGouStartDay; }
            set { this._LingYuanGouStartDay = value; LingYuanGouStartDayHasVal = true; }
        }
        public bool LingYuanGouStartDaySpecified
        {
            get { _ = LingYuanGouStartDay; return LingYuanGouStartDayHasVal; }
        }


        private bool LingYuanGouDayDurationHasVal = false;
        public int _LingYuanGouDayDuration;
        [ProtoMember(129, IsRequired = true)]
        public int LingYuanGouDayDuration
        {
            get { return _LingYuanGouDayDuration; }
            set { this._LingYuanGouDayDuration = value; LingYuanGouDayDurationHasVal = true; }
        }
        public bool LingYuanGouDayDurationSpecified
        {
            get { _ = LingYuanGouDayDuration; return LingYuanGouDayDurationHasVal; }
        }


        /// <summary>
        /// Flag for tag 130. LevelRewardStartDay and LevelRewardDuration at tag 131 are stored
        /// independently, and neither setter touches the other.
        /// </summary>
        private bool LevelRewardStartDayHasVal = false;
        public int _LevelRewardStartDay;
        [ProtoMember(130, IsRequired = true)]
        public int LevelRewardStartDay
        {
            get { return _LevelRewardStartDay; }
            set { this._LevelRewardStartDay = value; LevelRewardStartDayHasVal = true; }
        }
        public bool LevelRewardStartDaySpecified
        {
            get { _ = LevelRewardStartDay; return LevelRewardStartDayHasVal; }
        }


        private bool LevelRewardDurationHasVal = false;
        public int _LevelRewardDuration;
        [ProtoMember(131, IsRequired = true)]
        public int LevelRewardDuration
        {
            get { return _LevelRewardDuration; }
            set { this._LevelRewardDuration = value; LevelRewardDurationHasVal = true; }
        }
        public bool LevelRewardDurationSpecified
        {
            get { _ = LevelRewardDuration; return LevelRewardDurationHasVal; }
        }


        /// <summary>
        /// Flag for tag 132. Tags 132 to 134 are optional: a long start, a long end and an int id.
        /// </summary>
        private bool LuckyRollStartTimeHasVal = false;
        public long _LuckyRollStartTime;
        [ProtoMember(132, IsRequired = false)]
        public long LuckyRollStartTime
        {
            get { return _LuckyRollStartTime; }
            set { this._LuckyRollStartTime = value; LuckyRollStartTimeHasVal = true; }
        }
        public bool LuckyRollStartTimeSpecified
        {
            get { _ = LuckyRollStartTime; return LuckyRollStartTimeHasVal; }
        }


        /// <summary>
        /// The Set prefix is part of the member name and runs through its backing field, flag and
        /// Specified name; it is not a method.
        /// </summary>
        private bool SetLuckyRollEndTimeHasVal = false;
        public long _SetLuckyRollEndTime;
        [ProtoMember(133, IsRequired = false)]
        public long SetLuckyRollEndTime
        {
            get { return _SetLuckyRollEndTime; }
            set { this._SetLuckyRollEndTime = value; SetLuckyRollEndTimeHasVal = true; }
        }
        public bool SetLuckyRollEndTimeSpecified
        {
            get { _ = SetLuckyRollEndTime; return SetLuckyRollEndTimeHasVal; }
        }


        private bool LuckyRollABIdHasVal = false;
        public int _LuckyRollABId;
        [ProtoMember(134, IsRequired = false)]
        public int LuckyRollABId
        {
            get { return _LuckyRollABId; }
            set { this._LuckyRollABId = value; LuckyRollABIdHasVal = true; }
        }
        public bool LuckyRollABIdSpecified
        {
            get { _ = LuckyRollABId; return LuckyRollABIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 135. Tags 135 and 136 are plain ints, used by their names as they stand and
        /// stored unchanged by the setter.
        /// </summary>
        private bool ADDLExpClinetParamHasVal = false;
        public int _ADDLExpClinetParam;
        [ProtoMember(135, IsRequired = false)]
        public int ADDLExpClinetParam
        {
            get { return _ADDLExpClinetParam; }
            set { this._ADDLExpClinetParam = value; ADDLExpClinetParamHasVal = true; }
        }
        public bool ADDLExpClinetParamSpecified
        {
            get { _ = ADDLExpClinetParam; return ADDLExpClinetParamHasVal; }
        }


        private bool ADDLExpClinetParam2HasVal = false;
        public int _ADDLExpClinetParam2;
        [ProtoMember(136, IsRequired = false)]
        public int ADDLExpClinetParam2
        {
            get { return _ADDLExpClinetParam2; }
            set { this._ADDLExpClinetParam2 = value; ADDLExpClinetParam2HasVal = true; }
        }
        public bool ADDLExpClinetParam2Specified
        {
            get { _ = ADDLExpClinetParam2; return ADDLExpClinetParam2HasVal; }
        }


        /// <summary>
        /// Flag for tag 137. Tags 137 to 145 are card-stem longs: a rank window with a third long,
        /// then xunbao, flop and jiban windows.
        /// </summary>
        private bool CardRankActivityStartTimeHasVal = false;
        public long _CardRankActivityStartTime;
        [ProtoMember(137, IsRequired = false)]
        public long CardRankActivityStartTime
        {
            get { return _CardRankActivityStartTime; }
            set { this._CardRankActivityStartTime = value; CardRankActivityStartTimeHasVal = true; }
        }
        public bool CardRankActivityStartTimeSpecified
        {
            get { _ = CardRankActivityStartTime; return CardRankActivityStartTimeHasVal; }
        }


        private bool CardRankActivityEndTimeHasVal = false;
        public long _CardRankActivityEndTime;
        [ProtoMember(138, IsRequired = false)]
        public long CardRankActivityEndTime
        {
            get { return _CardRankActivityEndTime; }
            set { this._CardRankActivityEndTime = value; CardRankActivityEndTimeHasVal = true; }
        }
        public bool CardRankActivityEndTimeSpecified
        {
            get { _ = CardRankActivityEndTime; return CardRankActivityEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 139. CardRankActivityContinueTime is a third long beside the start and end
        /// pair and is not computed from them.
        /// </summary>
        private bool CardRankActivityContinueTimeHasVal = false;
        public long _CardRankActivityContinueTime;
        [ProtoMember(139, IsRequired = false)]
        public long CardRankActivityContinueTime
        {
            get { return _CardRankActivityContinueTime; }
            set { this._CardRankActivityContinueTime = value; CardRankActivityContinueTimeHasVal = true; }
        }
        public bool CardRankActivityContinueTimeSpecified
        {
            get { _ = CardRankActivityContinueTime; return CardRankActivityContinueTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 140. The xunbao window pairs by name with CardXunBaoRewardId at tag 262,
        /// the last member of the class.
        /// </summary>
        private bool CardXunBaoActivityStartTimeHasVal = false;
        public long _CardXunBaoActivityStartTime;
        [ProtoMember(140, IsRequired = false)]
        public long CardXunBaoActivityStartTime
        {
            get { return _CardXunBaoActivityStartTime; }
            set { this._CardXunBaoActivityStartTime = value; CardXunBaoActivityStartTimeHasVal = true; }
        }
        public bool CardXunBaoActivityStartTimeSpecified
        {
            get { _ = CardXunBaoActivityStartTime; return CardXunBaoActivityStartTimeHasVal; }
        }


        private bool CardXunBaoActivityEndTimeHasVal = false;
        public long _CardXunBaoActivityEndTime;
        [ProtoMember(141, IsRequired = false)]
        public long CardXunBaoActivityEndTime
        {
            get { return _CardXunBaoActivityEndTime; }
            set { this._CardXunBaoActivityEndTime = value; CardXunBaoActivityEndTimeHasVal = true; }
        }
        public bool CardXunBaoActivityEndTimeSpecified
        {
            get { _ = CardXunBaoActivityEndTime; return CardXunBaoActivityEndTimeHasVal; }
        }


        private bool CardFlopActivityStartTimeHasVal = false;
        public long _CardFlopActivityStartTime;
        [ProtoMember(142, IsRequired = false)]
        public long CardFlopActivityStartTime
        {
            get { return _CardFlopActivityStartTime; }
            set { this._CardFlopActivityStartTime = value; CardFlopActivityStartTimeHasVal = true; }
        }
        public bool CardFlopActivityStartTimeSpecified
        {
            get { _ = CardFlopActivityStartTime; return CardFlopActivityStartTimeHasVal; }
        }


        private bool CardFlopActivityEndTimeHasVal = false;
        public long _CardFlopActivityEndTime;
        [ProtoMember(143, IsRequired = false)]
        public long CardFlopActivityEndTime
        {
            get { return _CardFlopActivityEndTime; }
            set { this._CardFlopActivityEndTime = value; CardFlopActivityEndTimeHasVal = true; }
        }
        public bool CardFlopActivityEndTimeSpecified
        {
            get { _ = CardFlopActivityEndTime; return CardFlopActivityEndTimeHasVal; }
        }


        private bool CardJiBanActivityStartTimeHasVal = false;
        public long _CardJiBanActivityStartTime;
        [ProtoMember(144, IsRequired = false)]
        public long CardJiBanActivityStartTime
        {
            get { return _CardJiBanActivityStartTime; }
            set { this._CardJiBanActivityStartTime = value; CardJiBanActivityStartTimeHasVal = true; }
        }
        public bool CardJiBanActivityStartTimeSpecified
        {
            get { _ = CardJiBanActivityStartTime; return CardJiBanActivityStartTimeHasVal; }
        }


        private bool CardJiBanActivityEndTimeHasVal = false;
        public long _CardJiBanActivityEndTime;
        [ProtoMember(145, IsRequired = false)]
        public long CardJiBanActivityEndTime
        {
            get { return _CardJiBanActivityEndTime; }
            set { this._CardJiBanActivityEndTime = value; CardJiBanActivityEndTimeHasVal = true; }
        }
        public bool CardJiBanActivityEndTimeSpecified
        {
            get { _ = CardJiBanActivityEndTime; return CardJiBanActivityEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 146. Tags 146 to 152 mirror the 2-suffixed shop and drop members with a 3
        /// suffix. Again FesShopActivityBaseId3 is a long and FesDropActivityBaseId3 an int.
        /// </summary>
        private bool FestivalShopStart3HasVal = false;
        public long _FestivalShopStart3;
        [ProtoMember(146, IsRequired = false)]
        public long FestivalShopStart3
        {
            get { return _FestivalShopStart3; }
            set { this._FestivalShopStart3 = value; FestivalShopStart3HasVal = true; }
        }
        public bool FestivalShopStart3Specified
        {
            get { _ = FestivalShopStart3; return FestivalShopStart3HasVal; }
        }


        private bool FestivalShopEnd3HasVal = false;
        public long _FestivalShopEnd3;
        [ProtoMember(147, IsRequired = false)]
        public long FestivalShopEnd3
        {
            get { return _FestivalShopEnd3; }
            set { this._FestivalShopEnd3 = value; FestivalShopEnd3HasVal = true; }
        }
        public bool FestivalShopEnd3Specified
        {
            get { _ = FestivalShopEnd3; return FestivalShopEnd3HasVal; }
        }


        private bool FesShopActivityBaseId3HasVal = false;
        public long _FesShopActivityBaseId3;
        [ProtoMember(148, IsRequired = false)]
        public long FesShopActivityBaseId3
        {
            get { return _FesShopActivityBaseId3; }
            set { this._FesShopActivityBaseId3 = value; FesShopActivityBaseId3HasVal = true; }
        }
        public bool FesShopActivityBaseId3Specified
        {
            get { _ = FesShopActivityBaseId3; return FesShopActivityBaseId3HasVal; }
        }


        private bool FestivalDropStart3HasVal = false;
        public long _FestivalDropStart3;
        [ProtoMember(149, IsRequired = false)]
        public long FestivalDropStart3
        {
            get { return _FestivalDropStart3; }
            set { this._FestivalDropStart3 = value; FestivalDropStart3HasVal = true; }
        }
        public bool FestivalDropStart3Specified
        {
            get { _ = FestivalDropStart3; return FestivalDropStart3HasVal; }
        }


        private bool FestivalDropEnd3HasVal = false;
        public long _FestivalDropEnd3;
        [ProtoMember(150, IsRequired = false)]
        public long FestivalDropEnd3
        {
            get { return _FestivalDropEnd3; }
            set { this._FestivalDropEnd3 = value; FestivalDropEnd3HasVal = true; }
        }
        public bool FestivalDropEnd3Specified
        {
            get { _ = FestivalDropEnd3; return FestivalDropEnd3HasVal; }
        }


        /// <summary>
        /// Flag for tag 151. ActivityIdDrop3 is an int, like its unsuffixed and 2 variants, each
        /// with its own flag.
        /// </summary>
        private bool ActivityIdDrop3HasVal = false;
        public int _ActivityIdDrop3;
        [ProtoMember(151, IsRequired = false)]
        public int ActivityIdDrop3
        {
            get { return _ActivityIdDrop3; }
            set { this._ActivityIdDrop3 = value; ActivityIdDrop3HasVal = true; }
        }
        public bool ActivityIdDrop3Specified
        {
            get { _ = ActivityIdDrop3; return ActivityIdDrop3HasVal; }
        }


        private bool FesDropActivityBaseId3HasVal = false;
        public int _FesDropActivityBaseId3;
        [ProtoMember(152, IsRequired = false)]
        public int FesDropActivityBaseId3
        {
            get { return _FesDropActivityBaseId3; }
            set { this._FesDropActivityBaseId3 = value; FesDropActivityBaseId3HasVal = true; }
        }
        public bool FesDropActivityBaseId3Specified
        {
            get { _ = FesDropActivityBaseId3; return FesDropActivityBaseId3HasVal; }
        }


        /// <summary>
        /// Flag for tag 153. Tags 153 to 156 are two optional long windows, LoveCharm and
        /// MarryShop, with no id member next to them.
        /// </summary>
        private bool LoveCharmActivityStartTimeHasVal = false;
        public long _LoveCharmActivityStartTime;
        [ProtoMember(153, IsRequired = false)]
        public long LoveCharmActivityStartTime
        {
            get { return _LoveCharmActivityStartTime; }
            set { this._LoveCharmActivityStartTime = value; LoveCharmActivityStartTimeHasVal = true; }
        }
        public bool LoveCharmActivityStartTimeSpecified
        {
            get { _ = LoveCharmActivityStartTime; return LoveCharmActivityStartTimeHasVal; }
        }


        private bool LoveCharmActivityEndTimeHasVal = false;
        public long _LoveCharmActivityEndTime;
        [ProtoMember(154, IsRequired = false)]
        public long LoveCharmActivityEndTime
        {
            get { return _LoveCharmActivityEndTime; }
            set { this._LoveCharmActivityEndTime = value; LoveCharmActivityEndTimeHasVal = true; }
        }
        public bool LoveCharmActivityEndTimeSpecified
        {
            get { _ = LoveCharmActivityEndTime; return LoveCharmActivityEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 155. MarryActivityType at tag 177 is an int under a related stem, set and
        /// flagged on its own.
        /// </summary>
        private bool MarryShopStartTimeHasVal = false;
        public long _MarryShopStartTime;
        [ProtoMember(155, IsRequired = false)]
        public long MarryShopStartTime
        {
            get { return _MarryShopStartTime; }
            set { this._MarryShopStartTime = value; MarryShopStartTimeHasVal = true; }
        }
        public bool MarryShopStartTimeSpecified
        {
            get { _ = MarryShopStartTime; return MarryShopStartTimeHasVal; }
        }


        private bool MarryShopEndTimeHasVal = false;
        public long _MarryShopEndTime;
        [ProtoMember(156, IsRequired = false)]
        public long MarryShopEndTime
        {
            get { return _MarryShopEndTime; }
            set { this._MarryShopEndTime = value; MarryShopEndTimeHasVal = true; }
        }
        public bool MarryShopEndTimeSpecified
        {
            get { _ = MarryShopEndTime; return MarryShopEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 157. Tags 157 to 162 give two start, stop and id triples. They use Stop
        /// where most members use End, which matters only for the exact Specified names.
        /// </summary>
        private bool ArcheanRelicsStartTimeHasVal = false;
        public long _ArcheanRelicsStartTime;
        [ProtoMember(157, IsRequired = false)]
        public long ArcheanRelicsStartTime
        {
            get { return _ArcheanRelicsStartTime; }
            set { this._ArcheanRelicsStartTime = value; ArcheanRelicsStartTimeHasVal = true; }
        }
        public bool ArcheanRelicsStartTimeSpecified
        {
            get { _ = ArcheanRelicsStartTime; return ArcheanRelicsStartTimeHasVal; }
        }


        private bool ArcheanRelicsStopTimeHasVal = false;
        public long _ArcheanRelicsStopTime;
        [ProtoMember(158, IsRequired = false)]
        public long ArcheanRelicsStopTime
        {
            get { return _ArcheanRelicsStopTime; }
            set { this._ArcheanRelicsStopTime = value; ArcheanRelicsStopTimeHasVal = true; }
        }
        public bool ArcheanRelicsStopTimeSpecified
        {
            get { _ = ArcheanRelicsStopTime; return ArcheanRelicsStopTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 159. ArcheanRelicsActId is an int, stored without checks.
        /// </summary>
        private bool ArcheanRelicsActIdHasVal = false;
        public int _ArcheanRelicsActId;
        [ProtoMember(159, IsRequired = false)]
        public int ArcheanRelicsActId
        {
            get { return _ArcheanRelicsActId; }
            set { this._ArcheanRelicsActId = value; ArcheanRelicsActIdHasVal = true; }
        }
        public bool ArcheanRelicsActIdSpecified
        {
            get { _ = ArcheanRelicsActId; return ArcheanRelicsActIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 160. The ChickenLittle triple at tags 160 to 162 has the same shape and
        /// types as the triple at tags 157 to 159.
        /// </summary>
        private bool ChickenLittleStartTimeHasVal = false;
        public long _ChickenLittleStartTime;
        [ProtoMember(160, IsRequired = false)]
        public long ChickenLittleStartTime
        {
            get { return _ChickenLittleStartTime; }
            set { this._ChickenLittleStartTime = value; ChickenLittleStartTimeHasVal = true; }
        }
        public bool ChickenLittleStartTimeSpecified
        {
            get { _ = ChickenLittleStartTime; return ChickenLittleStartTimeHasVal; }
        }


        private bool ChickenLittleStopTimeHasVal = false;
        public long _ChickenLittleStopTime;
        [ProtoMember(161, IsRequired = false)]
        public long ChickenLittleStopTime
        {
            get { return _ChickenLittleStopTime; }
            set { this._ChickenLittleStopTime = value; ChickenLittleStopTimeHasVal = true; }
        }
        public bool ChickenLittleStopTimeSpecified
        {
            get { _ = ChickenLittleStopTime; return ChickenLittleStopTimeHasVal; }
        }


        private bool ChickenLittleActIdHasVal = false;
        public int _ChickenLittleActId;
        [ProtoMember(162, IsRequired = false)]
        public int ChickenLittleActId
        {
            get { return _ChickenLittleActId; }
            set { this._ChickenLittleActId = value; ChickenLittleActIdHasVal = true; }
        }
        public bool ChickenLittleActIdSpecified
        {
            get { _ = ChickenLittleActId; return ChickenLittleActIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 163. Tags 163 to 166 add a type and a base id to a start/end pair, all
        /// optional.
        /// </summary>
        private bool TianCiHongFuStartTimeHasVal = false;
        public long _TianCiHongFuStartTime;
        [ProtoMember(163, IsRequired = false)]
        public long TianCiHongFuStartTime
        {
            get { return _TianCiHongFuStartTime; }
            set { this._TianCiHongFuStartTime = value; TianCiHongFuStartTimeHasVal = true; }
        }
        public bool TianCiHongFuStartTimeSpecified
        {
            get { _ = TianCiHongFuStartTime; return TianCiHongFuStartTimeHasVal; }
        }


        private bool TianCiHongFuEndTimeHasVal = false;
        public long _TianCiHongFuEndTime;
        [ProtoMember(164, IsRequired = false)]
        public long TianCiHongFuEndTime
        {
            get { return _TianCiHongFuEndTime; }
            set { this._TianCiHongFuEndTime = value; TianCiHongFuEndTimeHasVal = true; }
        }
        public bool TianCiHongFuEndTimeSpecified
        {
            get { _ = TianCiHongFuEndTime; return TianCiHongFuEndTimeHasVal; }
        }


        /// <summary>
        /// TianCiHongFuactType keeps a lowercase act in its name, and the backing field, flag and
        /// Specified name share that spelling.
        /// </summary>
        private bool TianCiHongFuactTypeHasVal = false;
        public int _TianCiHongFuactType;
        [ProtoMember(165, IsRequired = false)]
        public int TianCiHongFuactType
        {
            get { return _TianCiHongFuactType; }
            set { this._TianCiHongFuactType = value; TianCiHongFuactTypeHasVal = true; }
        }
        public bool TianCiHongFuactTypeSpecified
        {
            get { _ = TianCiHongFuactType; return TianCiHongFuactTypeHasVal; }
        }


        private bool TianCiHongFuEffActivityBaseIdHasVal = false;
        public int _TianCiHongFuEffActivityBaseId;
        [ProtoMember(166, IsRequired = false)]
        public int TianCiHongFuEffActivityBaseId
        {
            get { return _TianCiHongFuEffActivityBaseId; }
            set { this._TianCiHongFuEffActivityBaseId = value; TianCiHongFuEffActivityBaseIdHasVal = true; }
        }
        public bool TianCiHongFuEffActivityBaseIdSpecified
        {
            get { _ = TianCiHongFuEffActivityBaseId; return TianCiHongFuEffActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 167. Tags 167 to 170 hold a window, a base id and a world level, and
        /// StarWishGroup at tag 226 adds one more int under the same stem.
        /// </summary>
        private bool StarWishStartTimeHasVal = false;
        public long _StarWishStartTime;
        [ProtoMember(167, IsRequired = false)]
        public long StarWishStartTime
        {
            get { return _StarWishStartTime; }
            set { this._StarWishStartTime = value; StarWishStartTimeHasVal = true; }
        }
        public bool StarWishStartTimeSpecified
        {
            get { _ = StarWishStartTime; return StarWishStartTimeHasVal; }
        }


        private bool StarWishEndTimeHasVal = false;
        public long _StarWishEndTime;
        [ProtoMember(168, IsRequired = false)]
        public long StarWishEndTime
        {
            get { return _StarWishEndTime; }
            set { this._StarWishEndTime = value; StarWishEndTimeHasVal = true; }
        }
        public bool StarWishEndTimeSpecified
        {
            get { _ = StarWishEndTime; return StarWishEndTimeHasVal; }
        }


        private bool StarWishEffActivityBaseIdHasVal = false;
        public int _StarWishEffActivityBaseId;
        [ProtoMember(169, IsRequired = false)]
        public int StarWishEffActivityBaseId
        {
            get { return _StarWishEffActivityBaseId; }
            set { this._StarWishEffActivityBaseId = value; StarWishEffActivityBaseIdHasVal = true; }
        }
        public bool StarWishEffActivityBaseIdSpecified
        {
            get { _ = StarWishEffActivityBaseId; return StarWishEffActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 170. The world level is an int here, while WnGuQiBaoActWorldLvl at tag 190
        /// is a long.
        /// </summary>
        private bool StarWishWorldLevelHasVal = false;
        public int _StarWishWorldLevel;
        [ProtoMember(170, IsRequired = false)]
        public int StarWishWorldLevel
        {
            get { return _StarWishWorldLevel; }
            set { this._StarWishWorldLevel = value; StarWishWorldLevelHasVal = true; }
        }
        public bool StarWishWorldLevelSpecified
        {
            get { _ = StarWishWorldLevel; return StarWishWorldLevelHasVal; }
        }


        /// <summary>
        /// Flag for tag 171. Tags 171 and 172 are a bare optional window.
        /// </summary>
        private bool SpokesmanStartTimeHasVal = false;
        public long _SpokesmanStartTime;
        [ProtoMember(171, IsRequired = false)]
        public long SpokesmanStartTime
        {
            get { return _SpokesmanStartTime; }
            set { this._SpokesmanStartTime = value; SpokesmanStartTimeHasVal = true; }
        }
        public bool SpokesmanStartTimeSpecified
        {
            get { _ = SpokesmanStartTime; return SpokesmanStartTimeHasVal; }
        }


        private bool SpokesmanEndTimeHasVal = false;
        public long _SpokesmanEndTime;
        [ProtoMember(172, IsRequired = false)]
        public long SpokesmanEndTime
        {
            get { return _SpokesmanEndTime; }
            set { this._SpokesmanEndTime = value; SpokesmanEndTimeHasVal = true; }
        }
        public bool SpokesmanEndTimeSpecified
        {
            get { _ = SpokesmanEndTime; return SpokesmanEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 173. Tags 173 to 175 are a window plus an int base id.
        /// </summary>
        private bool GreetingCardStartTimeHasVal = false;
        public long _GreetingCardStartTime;
        [ProtoMember(173, IsRequired = false)]
        public long GreetingCardStartTime
        {
            get { return _GreetingCardStartTime; }
            set { this._GreetingCardStartTime = value; GreetingCardStartTimeHasVal = true; }
        }
        public bool GreetingCardStartTimeSpecified
        {
            get { _ = GreetingCardStartTime; return GreetingCardStartTimeHasVal; }
        }


        private bool GreetingCardEndTimeHasVal = false;
        public long _GreetingCardEndTime;
        [ProtoMember(174, IsRequired = false)]
        public long GreetingCardEndTime
        {
            get { return _GreetingCardEndTime; }
            set { this._GreetingCardEndTime = value; GreetingCardEndTimeHasVal = true; }
        }
        public bool GreetingCardEndTimeSpecified
        {
            get { _ = GreetingCardEndTime; return GreetingCardEndTimeHasVal; }
        }


        private bool GreetingCardEffActivityBaseIdHasVal = false;
        public int _GreetingCardEffActivityBaseId;
        [ProtoMember(175, IsRequired = false)]
        public int GreetingCardEffActivityBaseId
        {
            get { return _GreetingCardEffActivityBaseId; }
            set { this._GreetingCardEffActivityBaseId = value; GreetingCardEffActivityBaseIdHasVal = true; }
        }
        public bool GreetingCardEffActivityBaseIdSpecified
        {
            get { _ = GreetingCardEffActivityBaseId; return GreetingCardEffActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 176. Tags 176 and 177 are int types, stored as received with no mapping to
        /// named values in this class.
        /// </summary>
        private bool DailyRechargeActTypeHasVal = false;
        public int _DailyRechargeActType;
        [ProtoMember(176, IsRequired = false)]
        public int DailyRechargeActType
        {
            get { return _DailyRechargeActType; }
            set { this._DailyRechargeActType = value; DailyRechargeActTypeHasVal = true; }
        }
        public bool DailyRechargeActTypeSpecified
        {
            get { _ = DailyRechargeActType; return DailyRechargeActTypeHasVal; }
        }


        private bool MarryActivityTypeHasVal = false;
        public int _MarryActivityType;
        [ProtoMember(177, IsRequired = false)]
        public int MarryActivityType
        {
            get { return _MarryActivityType; }
            set { this._MarryActivityType = value; MarryActivityTypeHasVal = true; }
        }
        public bool MarryActivityTypeSpecified
        {
            get { _ = MarryActivityType; return MarryActivityTypeHasVal; }
        }


        /// <summary>
        /// Flag for tag 178. Tags 178 to 186 hold three merge windows followed by three int base
        /// ids in the same order: XianShiQiangGou, TouZi, then TotalRecharge.
        /// </summary>
        private bool MergeXianShiQiangGouStartTimeHasVal = false;
        public long _MergeXianShiQiangGouStartTime;
        [ProtoMember(178, IsRequired = false)]
        public long MergeXianShiQiangGouStartTime
        {
            get { return _MergeXianShiQiangGouStartTime; }
            set { this._MergeXianShiQiangGouStartTime = value; MergeXianShiQiangGouStartTimeHasVal = true; }
        }
        public bool MergeXianShiQiangGouStartTimeSpecified
        {
            get { _ = MergeXianShiQiangGouStartTime; return MergeXianShiQiangGouStartTimeHasVal; }
        }


        private bool MergeXianShiQiangGouEndTimeHasVal = false;
        public long _MergeXianShiQiangGouEndTime;
        [ProtoMember(179, IsRequired = false)]
        public long MergeXianShiQiangGouEndTime
        {
            get { return _MergeXianShiQiangGouEndTime; }
            set { this._MergeXianShiQiangGouEndTime = value; MergeXianShiQiangGouEndTimeHasVal = true; }
        }
        public bool MergeXianShiQiangGouEndTimeSpecified
        {
            get { _ = MergeXianShiQiangGouEndTime; return MergeXianShiQiangGouEndTimeHasVal; }
        }


        private bool MergeTouZiStartTimeHasVal = false;
        public long _MergeTouZiStartTime;
        [ProtoMember(180, IsRequired = false)]
        public long MergeTouZiStartTime
        {
            get { return _MergeTouZiStartTime; }
            set { this._MergeTouZiStartTime = value; MergeTouZiStartTimeHasVal = true; }
        }
        public bool MergeTouZiStartTimeSpecified
        {
            get { _ = MergeTouZiStartTime; return MergeTouZiStartTimeHasVal; }
        }


        private bool MergeTouZiEndTimeHasVal = false;
        public long _MergeTouZiEndTime;
        [ProtoMember(181, IsRequired = false)]
        public long MergeTouZiEndTime
        {
            get { return _MergeTouZiEndTime; }
            set { this._MergeTouZiEndTime = value; MergeTouZiEndTimeHasVal = true; }
        }
        public bool MergeTouZiEndTimeSpecified
        {
            get { _ = MergeTouZiEndTime; return MergeTouZiEndTimeHasVal; }
        }


        private bool MergeTotalRechargeStartTimeHasVal = false;
        public long _MergeTotalRechargeStartTime;
        [ProtoMember(182, IsRequired = false)]
        public long MergeTotalRechargeStartTime
        {
            get { return _MergeTotalRechargeStartTime; }
            set { this._MergeTotalRechargeStartTime = value; MergeTotalRechargeStartTimeHasVal = true; }
        }
        public bool MergeTotalRechargeStartTimeSpecified
        {
            get { _ = MergeTotalRechargeStartTime; return MergeTotalRechargeStartTimeHasVal; }
        }


        private bool MergeTotalRechargeEndTimeHasVal = false;
        public long _MergeTotalRechargeEndTime;
        [ProtoMember(183, IsRequired = false)]
        public long MergeTotalRechargeEndTime
        {
            get { return _MergeTotalRechargeEndTime; }
            set { this._MergeTotalRechargeEndTime = value; MergeTotalRechargeEndTimeHasVal = true; }
        }
        public bool MergeTotalRechargeEndTimeSpecified
        {
            get { _ = MergeTotalRechargeEndTime; return MergeTotalRechargeEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 184. Each merge base id is independent, so one may be Specified while its
        /// window is not.
        /// </summary>
        private bool MergeXianShiQiangGouActBaseIdHasVal = false;
        public int _MergeXianShiQiangGouActBaseId;
        [ProtoMember(184, IsRequired = false)]
        public int MergeXianShiQiangGouActBaseId
        {
            get { return _MergeXianShiQiangGouActBaseId; }
            set { this._MergeXianShiQiangGouActBaseId = value; MergeXianShiQiangGouActBaseIdHasVal = true; }
        }
        public bool MergeXianShiQiangGouActBaseIdSpecified
        {
            get { _ = MergeXianShiQiangGouActBaseId; return MergeXianShiQiangGouActBaseIdHasVal; }
        }


        private bool MergeTouZiActBaseIdHasVal = false;
        public int _MergeTouZiActBaseId;
        [ProtoMember(185, IsRequired = false)]
        public int MergeTouZiActBaseId
        {
            get { return _MergeTouZiActBaseId; }
            set { this._MergeTouZiActBaseId = value; MergeTouZiActBaseIdHasVal = true; }
        }
        public bool MergeTouZiActBaseIdSpecified
        {
            get { _ = MergeTouZiActBaseId; return MergeTouZiActBaseIdHasVal; }
        }


        private bool MergeTotalRechargeActBaseIdHasVal = false;
        public int _MergeTotalRechargeActBaseId;
        [ProtoMember(186, IsRequired = false)]
        public int MergeTotalRechargeActBaseId
        {
            get { return _MergeTotalRechargeActBaseId; }
            set { this._MergeTotalRechargeActBaseId = value; MergeTotalRechargeActBaseIdHasVal = true; }
        }
        public bool MergeTotalRechargeActBaseIdSpecified
        {
            get { _ = MergeTotalRechargeActBaseId; return MergeTotalRechargeActBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 187. This refresh type carries a 3 suffix but has no unsuffixed or 2
        /// counterpart in this class.
        /// </summary>
        private bool FesShopActivityRefreshType3HasVal = false;
        public int _FesShopActivityRefreshType3;
        [ProtoMember(187, IsRequired = false)]
        public int FesShopActivityRefreshType3
        {
            get { return _FesShopActivityRefreshType3; }
            set { this._FesShopActivityRefreshType3 = value; FesShopActivityRefreshType3HasVal = true; }
        }
        public bool FesShopActivityRefreshType3Specified
        {
            get { _ = FesShopActivityRefreshType3; return FesShopActivityRefreshType3HasVal; }
        }


        /// <summary>
        /// Flag for tag 188. Tags 188 to 190 are a window plus a world level, which here is a long
        /// rather than an int.
        /// </summary>
        private bool WnGuQiBaoActStartTimeHasVal = false;
        public long _WnGuQiBaoActStartTime;
        [ProtoMember(188, IsRequired = false)]
        public long WnGuQiBaoActStartTime
        {
            get { return _WnGuQiBaoActStartTime; }
            set { this._WnGuQiBaoActStartTime = value; WnGuQiBaoActStartTimeHasVal = true; }
        }
        public bool WnGuQiBaoActStartTimeSpecified
        {
            get { _ = WnGuQiBaoActStartTime; return WnGuQiBaoActStartTimeHasVal; }
        }


        private bool WnGuQiBaoActEndTimeHasVal = false;
        public long _WnGuQiBaoActEndTime;
        [ProtoMember(189, IsRequired = false)]
        public long WnGuQiBaoActEndTime
        {
            get { return _WnGuQiBaoActEndTime; }
            set { this._WnGuQiBaoActEndTime = value; WnGuQiBaoActEndTimeHasVal = true; }
        }
        public bool WnGuQiBaoActEndTimeSpecified
        {
            get { _ = WnGuQiBaoActEndTime; return WnGuQiBaoActEndTimeHasVal; }
        }


        private bool WnGuQiBaoActWorldLvlHasVal = false;
        public long _WnGuQiBaoActWorldLvl;
        [ProtoMember(190, IsRequired = false)]
        public long WnGuQiBaoActWorldLvl
        {
            get { return _WnGuQiBaoActWorldLvl; }
            set { this._WnGuQiBaoActWorldLvl = value; WnGuQiBaoActWorldLvlHasVal = true; }
        }
        public bool WnGuQiBaoActWorldLvlSpecified
        {
            get { _ = WnGuQiBaoActWorldLvl; return WnGuQiBaoActWorldLvlHasVal; }
        }


        /// <summary>
        /// Flag for tag 191. These long times are independent of the day-based YunGouStartDay at
        /// tag 8 and m_YunGouDayDuration at tag 9.
        /// </summary>
        private bool YunGouStartTimeHasVal = false;
        public long _YunGouStartTime;
        [ProtoMember(191, IsRequired = false)]
        public long YunGouStartTime
        {
            get { return _YunGouStartTime; }
            set { this._YunGouStartTime = value; YunGouStartTimeHasVal = true; }
        }
        public bool YunGouStartTimeSpecified
        {
            get { _ = YunGouStartTime; return YunGouStartTimeHasVal; }
        }


        private bool YunGouEndTimeHasVal = false;
        public long _YunGouEndTime;
        [ProtoMember(192, IsRequired = false)]
        public long YunGouEndTime
        {
            get { return _YunGouEndTime; }
            set { this._YunGouEndTime = value; YunGouEndTimeHasVal = true; }
        }
        public bool YunGouEndTimeSpecified
        {
            get { _ = YunGouEndTime; return YunGouEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 193. TunGouType is used by its name as it stands, an optional int with the
        /// usual flag.
        /// </summary>
        private bool TunGouTypeHasVal = false;
        public int _TunGouType;
        [ProtoMember(193, IsRequired = false)]
        public int TunGouType
        {
            get { return _TunGouType; }
            set { this._TunGouType = value; TunGouTypeHasVal = true; }
        }
        public bool TunGouTypeSpecified
        {
            get { _ = TunGouType; return TunGouTypeHasVal; }
        }


        /// <summary>
        /// Flag for tag 194. Tags 194 and 195 are an optional long window.
        /// </summary>
        private bool ZhuTianBaoLunStartTimeHasVal = false;
        public long _ZhuTianBaoLunStartTime;
        [ProtoMember(194, IsRequired = false)]
        public long ZhuTianBaoLunStartTime
        {
            get { return _ZhuTianBaoLunStartTime; }
            set { this._ZhuTianBaoLunStartTime = value; ZhuTianBaoLunStartTimeHasVal = true; }
        }
        public bool ZhuTianBaoLunStartTimeSpecified
        {
            get { _ = ZhuTianBaoLunStartTime; return ZhuTianBaoLunStartTimeHasVal; }
        }


        private bool ZhuTianBaoLunEndTimeHasVal = false;
        public long _ZhuTianBaoLunEndTime;
        [ProtoMember(195, IsRequired = false)]
        public long ZhuTianBaoLunEndTime
        {
            get { return _ZhuTianBaoLunEndTime; }
            set { this._ZhuTianBaoLunEndTime = value; ZhuTianBaoLunEndTimeHasVal = true; }
        }
        public bool ZhuTianBaoLunEndTimeSpecified
        {
            get { _ = ZhuTianBaoLunEndTime; return ZhuTianBaoLunEndTimeHasVal; }
        }


        /// <summary>
        /// 直购活动列表
        /// </summary>
        [ProtoMember(232)]
        public List<WELTATROActivityTrigger> DirectBuyActivitys = new List<WELTATROActivityTrigger>();

        /// <summary>
        /// Flag for tag 196. The list at tag 232 just above has no flag and no Specified member.
        /// Its initializer makes it an empty list, and protobuf-net adds each decoded element to
        /// it, so a message without tag 232 leaves it empty rather than null.
        /// </summary>
        private bool DirectBuyGiftActIdHasVal = false;
        public int _DirectBuyGiftActId;
        [ProtoMember(196, IsRequired = false)]
        public int DirectBuyGiftActId
        {
            get { return _DirectBuyGiftActId; }
            set { this._DirectBuyGiftActId = value; DirectBuyGiftActIdHasVal = true; }
        }
        public bool DirectBuyGiftActIdSpecified
        {
            get { _ = DirectBuyGiftActId; return DirectBuyGiftActIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 197. End comes before start in tag order here (197 then 198), which has no
        /// effect, since each tag identifies its member.
        /// </summary>
        private bool DirectBuyGiftEndTimeHasVal = false;
        public long _DirectBuyGiftEndTime;
        [ProtoMember(197, IsRequired = false)]
        public long DirectBuyGiftEndTime
        {
            get { return _DirectBuyGiftEndTime; }
            set { this._DirectBuyGiftEndTime = value; DirectBuyGiftEndTimeHasVal = true; }
        }
        public bool DirectBuyGiftEndTimeSpecified
        {
            get { _ = DirectBuyGiftEndTime; return DirectBuyGiftEndTimeHasVal; }
        }


        private bool DirectBuyGiftStartTimeHasVal = false;
        public long _DirectBuyGiftStartTime;
        [ProtoMember(198, IsRequired = false)]
        public long DirectBuyGiftStartTime
        {
            get { return _DirectBuyGiftStartTime; }
            set { this._DirectBuyGiftStartTime = value; DirectBuyGiftStartTimeHasVal = true; }
        }
        public bool DirectBuyGiftStartTimeSpecified
        {
            get { _ = DirectBuyGiftStartTime; return DirectBuyGiftStartTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 199, the second real bool. As with tag 127, an explicit false still reports
        /// Specified true.
        /// </summary>
        private bool IsShenYuOpenHasVal = false;
        public bool _IsShenYuOpen;
        [ProtoMember(199, IsRequired = false)]
        public bool IsShenYuOpen
        {
            get { return _IsShenYuOpen; }
            set { this._IsShenYuOpen = value; IsShenYuOpenHasVal = true; }
        }
        public bool IsShenYuOpenSpecified
        {
            get { _ = IsShenYuOpen; return IsShenYuOpenHasVal; }
        }


        /// <summary>
        /// Flag for tag 200. ShenYuCamp is an int, stored as given with no mapping to named values.
        /// </summary>
        private bool ShenYuCampHasVal = false;
        public int _ShenYuCamp;
        [ProtoMember(200, IsRequired = false)]
        public int ShenYuCamp
        {
            get { return _ShenYuCamp; }
            set { this._ShenYuCamp = value; ShenYuCampHasVal = true; }
        }
        public bool ShenYuCampSpecified
        {
            get { _ = ShenYuCamp; return ShenYuCampHasVal; }
        }


        /// <summary>
        /// Flag for tag 201. ShenYuMatchTime is an int despite its name, unlike the long times
        /// around it, so it must fit in 32 bits.
        /// </summary>
        private bool ShenYuMatchTimeHasVal = false;
        public int _ShenYuMatchTime;
        [ProtoMember(201, IsRequired = false)]
        public int ShenYuMatchTime
        {
            get { return _ShenYuMatchTime; }
            set { this._ShenYuMatchTime = value; ShenYuMatchTimeHasVal = true; }
        }
        public bool ShenYuMatchTimeSpecified
        {
            get { _ = ShenYuMatchTime; return ShenYuMatchTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 202. The StarCraft window at tags 202 and 203 pairs by name with the id,
        /// base id and group at tags 255 to 257.
        /// </summary>
        private bool StarCraftStartTimeHasVal = false;
        public long _StarCraftStartTime;
        [ProtoMember(202, IsRequired = false)]
        public long StarCraftStartTime
        {
            get { return _StarCraftStartTime; }
            set { this._StarCraftStartTime = value; StarCraftStartTimeHasVal = true; }
        }
        public bool StarCraftStartTimeSpecified
        {
            get { _ = StarCraftStartTime; return StarCraftStartTimeHasVal; }
        }


        private bool StarCraftEndTimeHasVal = false;
        public long _StarCraftEndTime;
        [ProtoMember(203, IsRequired = false)]
        public long StarCraftEndTime
        {
            get { return _StarCraftEndTime; }
            set { this._StarCraftEndTime = value; StarCraftEndTimeHasVal = true; }
        }
        public bool StarCraftEndTimeSpecified
        {
            get { _ = StarCraftEndTime; return StarCraftEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 204. Tags 204 and 205 are an optional long window with no id beside it.
        /// </summary>
        private bool TreasureHuntStartTimeHasVal = false;
        public long _TreasureHuntStartTime;
        [ProtoMember(204, IsRequired = false)]
        public long TreasureHuntStartTime
        {
            get { return _TreasureHuntStartTime; }
            set { this._TreasureHuntStartTime = value; TreasureHuntStartTimeHasVal = true; }
        }
        public bool TreasureHuntStartTimeSpecified
        {
            get { _ = TreasureHuntStartTime; return TreasureHuntStartTimeHasVal; }
        }


        private bool TreasureHuntEndTimeHasVal = false;
        public long _TreasureHuntEndTime;
        [ProtoMember(205, IsRequired = false)]
        public long TreasureHuntEndTime
        {
            get { return _TreasureHuntEndTime; }
            set { this._TreasureHuntEndTime = value; TreasureHuntEndTimeHasVal = true; }
        }
        public bool TreasureHuntEndTimeSpecified
        {
            get { _ = TreasureHuntEndTime; return TreasureHuntEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 206. Tags 206 to 208 are a window plus a base id; the refresh type under
        /// the same stem sits at tag 225.
        /// </summary>
        private bool QiYuanBaoGeStartTimeHasVal = false;
        public long _QiYuanBaoGeStartTime;
        [ProtoMember(206, IsRequired = false)]
        public long QiYuanBaoGeStartTime
        {
            get { return _QiYuanBaoGeStartTime; }
            set { this._QiYuanBaoGeStartTime = value; QiYuanBaoGeStartTimeHasVal = true; }
        }
        public bool QiYuanBaoGeStartTimeSpecified
        {
            get { _ = QiYuanBaoGeStartTime; return QiYuanBaoGeStartTimeHasVal; }
        }


        private bool QiYuanBaoGeEndTimeHasVal = false;
        public long _QiYuanBaoGeEndTime;
        [ProtoMember(207, IsRequired = false)]
        public long QiYuanBaoGeEndTime
        {
            get { return _QiYuanBaoGeEndTime; }
            set { this._QiYuanBaoGeEndTime = value; QiYuanBaoGeEndTimeHasVal = true; }
        }
        public bool QiYuanBaoGeEndTimeSpecified
        {
            get { _ = QiYuanBaoGeEndTime; return QiYuanBaoGeEndTimeHasVal; }
        }


        private bool QiYuanActivityBaseIdHasVal = false;
        public int _QiYuanActivityBaseId;
        [ProtoMember(208, IsRequired = false)]
        public int QiYuanActivityBaseId
        {
            get { return _QiYuanActivityBaseId; }
            set { this._QiYuanActivityBaseId = value; QiYuanActivityBaseIdHasVal = true; }
        }
        public bool QiYuanActivityBaseIdSpecified
        {
            get { _ = QiYuanActivityBaseId; return QiYuanActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 209. Tags 209 to 211, 212 to 214 and 215 to 217 are three window and
        /// base-id triples of identical shape.
        /// </summary>
        private bool MiJuanShopStartTimeHasVal = false;
        public long _MiJuanShopStartTime;
        [ProtoMember(209, IsRequired = false)]
        public long MiJuanShopStartTime
        {
            get { return _MiJuanShopStartTime; }
            set { this._MiJuanShopStartTime = value; MiJuanShopStartTimeHasVal = true; }
        }
        public bool MiJuanShopStartTimeSpecified
        {
            get { _ = MiJuanShopStartTime; return MiJuanShopStartTimeHasVal; }
        }


        private bool MiJuanShopEndTimeHasVal = false;
        public long _MiJuanShopEndTime;
        [ProtoMember(210, IsRequired = false)]
        public long MiJuanShopEndTime
        {
            get { return _MiJuanShopEndTime; }
            set { this._MiJuanShopEndTime = value; MiJuanShopEndTimeHasVal = true; }
        }
        public bool MiJuanShopEndTimeSpecified
        {
            get { _ = MiJuanShopEndTime; return MiJuanShopEndTimeHasVal; }
        }


        private bool MiJuanShopActivityBaseIdHasVal = false;
        public int _MiJuanShopActivityBaseId;
        [ProtoMember(211, IsRequired = false)]
        public int MiJuanShopActivityBaseId
        {
            get { return _MiJuanShopActivityBaseId; }
            set { this._MiJuanShopActivityBaseId = value; MiJuanShopActivityBaseIdHasVal = true; }
        }
        public bool MiJuanShopActivityBaseIdSpecified
        {
            get { _ = MiJuanShopActivityBaseId; return MiJuanShopActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 212. The MiBaoShop triple shares no state with the MiJuanShop triple above
        /// it.
        /// </summary>
        private bool MiBaoShopStartTimeHasVal = false;
        public long _MiBaoShopStartTime;
        [ProtoMember(212, IsRequired = false)]
        public long MiBaoShopStartTime
        {
            get { return _MiBaoShopStartTime; }
            set { this._MiBaoShopStartTime = value; MiBaoShopStartTimeHasVal = true; }
        }
        public bool MiBaoShopStartTimeSpecified
        {
            get { _ = MiBaoShopStartTime; return MiBaoShopStartTimeHasVal; }
        }


        private bool MiBaoShopEndTimeHasVal = false;
        public long _MiBaoShopEndTime;
        [ProtoMember(213, IsRequired = false)]
        public long MiBaoShopEndTime
        {
            get { return _MiBaoShopEndTime; }
            set { this._MiBaoShopEndTime = value; MiBaoShopEndTimeHasVal = true; }
        }
        public bool MiBaoShopEndTimeSpecified
        {
            get { _ = MiBaoShopEndTime; return MiBaoShopEndTimeHasVal; }
        }


        private bool MiBaoShopActivityBaseIdHasVal = false;
        public int _MiBaoShopActivityBaseId;
        [ProtoMember(214, IsRequired = false)]
        public int MiBaoShopActivityBaseId
        {
            get { return _MiBaoShopActivityBaseId; }
            set { this._MiBaoShopActivityBaseId = value; MiBaoShopActivityBaseIdHasVal = true; }
        }
        public bool MiBaoShopActivityBaseIdSpecified
        {
            get { _ = MiBaoShopActivityBaseId; return MiBaoShopActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 215. XinWuExchangeActivityBaseId at tag 217 is an int like the other
        /// triples' ids.
        /// </summary>
        private bool XinWuExchangeStartTimeHasVal = false;
        public long _XinWuExchangeStartTime;
        [ProtoMember(215, IsRequired = false)]
        public long XinWuExchangeStartTime
        {
            get { return _XinWuExchangeStartTime; }
            set { this._XinWuExchangeStartTime = value; XinWuExchangeStartTimeHasVal = true; }
        }
        public bool XinWuExchangeStartTimeSpecified
        {
            get { _ = XinWuExchangeStartTime; return XinWuExchangeStartTimeHasVal; }
        }


        private bool XinWuExchangeEndTimeHasVal = false;
        public long _XinWuExchangeEndTime;
        [ProtoMember(216, IsRequired = false)]
        public long XinWuExchangeEndTime
        {
            get { return _XinWuExchangeEndTime; }
            set { this._XinWuExchangeEndTime = value; XinWuExchangeEndTimeHasVal = true; }
        }
        public bool XinWuExchangeEndTimeSpecified
        {
            get { _ = XinWuExchangeEndTime; return XinWuExchangeEndTimeHasVal; }
        }


        private bool XinWuExchangeActivityBaseIdHasVal = false;
        public int _XinWuExchangeActivityBaseId;
        [ProtoMember(217, IsRequired = false)]
        public int XinWuExchangeActivityBaseId
        {
            get { return _XinWuExchangeActivityBaseId; }
            set { this._XinWuExchangeActivityBaseId = value; XinWuExchangeActivityBaseIdHasVal = true; }
        }
        public bool XinWuExchangeActivityBaseIdSpecified
        {
            get { _ = XinWuExchangeActivityBaseId; return XinWuExchangeActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 218. Tags 218 to 221 are two BlackCard windows, Ticket and Bonus, with no
        /// id members.
        /// </summary>
        private bool BlackCardTicketStartTimeHasVal = false;
        public long _BlackCardTicketStartTime;
        [ProtoMember(218, IsRequired = false)]
        public long BlackCardTicketStartTime
        {
            get { return _BlackCardTicketStartTime; }
            set { this._BlackCardTicketStartTime = value; BlackCardTicketStartTimeHasVal = true; }
        }
        public bool BlackCardTicketStartTimeSpecified
        {
            get { _ = BlackCardTicketStartTime; return BlackCardTicketStartTimeHasVal; }
        }


        private bool BlackCardTicketEndTimeHasVal = false;
        public long _BlackCardTicketEndTime;
        [ProtoMember(219, IsRequired = false)]
        public long BlackCardTicketEndTime
        {
            get { return _BlackCardTicketEndTime; }
            set { this._BlackCardTicketEndTime = value; BlackCardTicketEndTimeHasVal = true; }
        }
        public bool BlackCardTicketEndTimeSpecified
        {
            get { _ = BlackCardTicketEndTime; return BlackCardTicketEndTimeHasVal; }
        }


        private bool BlackCardBonusStartTimeHasVal = false;
        public long _BlackCardBonusStartTime;
        [ProtoMember(220, IsRequired = false)]
        public long BlackCardBonusStartTime
        {
            get { return _BlackCardBonusStartTime; }
            set { this._BlackCardBonusStartTime = value; BlackCardBonusStartTimeHasVal = true; }
        }
        public bool BlackCardBonusStartTimeSpecified
        {
            get { _ = BlackCardBonusStartTime; return BlackCardBonusStartTimeHasVal; }
        }


        private bool BlackCardBonusEndTimeHasVal = false;
        public long _BlackCardBonusEndTime;
        [ProtoMember(221, IsRequired = false)]
        public long BlackCardBonusEndTime
        {
            get { return _BlackCardBonusEndTime; }
            set { this._BlackCardBonusEndTime = value; BlackCardBonusEndTimeHasVal = true; }
        }
        public bool BlackCardBonusEndTimeSpecified
        {
            get { _ = BlackCardBonusEndTime; return BlackCardBonusEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 222. The JuBaoPen window pairs by name with the base id at tag 227 and with
        /// the trigger members at tags 229 and 230.
        /// </summary>
        private bool JuBaoPenStartTimeHasVal = false;
        public long _JuBaoPenStartTime;
        [ProtoMember(222, IsRequired = false)]
        public long JuBaoPenStartTime
        {
            get { return _JuBaoPenStartTime; }
            set { this._JuBaoPenStartTime = value; JuBaoPenStartTimeHasVal = true; }
        }
        public bool JuBaoPenStartTimeSpecified
        {
            get { _ = JuBaoPenStartTime; return JuBaoPenStartTimeHasVal; }
        }


        private bool JuBaoPenEndTimeHasVal = false;
        public long _JuBaoPenEndTime;
        [ProtoMember(223, IsRequired = false)]
        public long JuBaoPenEndTime
        {
            get { return _JuBaoPenEndTime; }
            set { this._JuBaoPenEndTime = value; JuBaoPenEndTimeHasVal = true; }
        }
        public bool JuBaoPenEndTimeSpecified
        {
            get { _ = JuBaoPenEndTime; return JuBaoPenEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 224. Tags 224 and 225 are refresh types for two stems, stored as plain
        /// ints.
        /// </summary>
        private bool LuckyRollRefreshTypeHasVal = false;
        public int _LuckyRollRefreshType;
        [ProtoMember(224, IsRequired = false)]
        public int LuckyRollRefreshType
        {
            get { return _LuckyRollRefreshType; }
            set { this._LuckyRollRefreshType = value; LuckyRollRefreshTypeHasVal = true; }
        }
        public bool LuckyRollRefreshTypeSpecified
        {
            get { _ = LuckyRollRefreshType; return LuckyRollRefreshTypeHasVal; }
        }


        private bool QiYuanBaoGeRefreshTypeHasVal = false;
        public int _QiYuanBaoGeRefreshType;
        [ProtoMember(225, IsRequired = false)]
        public int QiYuanBaoGeRefreshType
        {
            get { return _QiYuanBaoGeRefreshType; }
            set { this._QiYuanBaoGeRefreshType = value; QiYuanBaoGeRefreshTypeHasVal = true; }
        }
        public bool QiYuanBaoGeRefreshTypeSpecified
        {
            get { _ = QiYuanBaoGeRefreshType; return QiYuanBaoGeRefreshTypeHasVal; }
        }


        /// <summary>
        /// Flag for tag 226. StarWishGroup is set independently of the StarWish members at tags 167
        /// to 170.
        /// </summary>
        private bool StarWishGroupHasVal = false;
        public int _StarWishGroup;
        [ProtoMember(226, IsRequired = false)]
        public int StarWishGroup
        {
            get { return _StarWishGroup; }
            set { this._StarWishGroup = value; StarWishGroupHasVal = true; }
        }
        public bool StarWishGroupSpecified
        {
            get { _ = StarWishGroup; return StarWishGroupHasVal; }
        }


        /// <summary>
        /// Flag for tag 227, the last plain int before the trigger members.
        /// </summary>
        private bool JuBaoPenActivityBaseIdHasVal = false;
        public int _JuBaoPenActivityBaseId;
        [ProtoMember(227, IsRequired = false)]
        public int JuBaoPenActivityBaseId
        {
            get { return _JuBaoPenActivityBaseId; }
            set { this._JuBaoPenActivityBaseId = value; JuBaoPenActivityBaseIdHasVal = true; }
        }
        public bool JuBaoPenActivityBaseIdSpecified
        {
            get { _ = JuBaoPenActivityBaseId; return JuBaoPenActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 229, a WELTATROActivityTrigger value. Like the strings, this member needs a
        /// non-null value as well as the flag to count as specified.
        /// </summary>
        private bool JuBaoFuDaiHasVal = false;
        public WELTATROActivityTrigger _JuBaoFuDai;
        [ProtoMember(229, IsRequired = false)]
        public WELTATROActivityTrigger JuBaoFuDai
        {
            get { return _JuBaoFuDai; }
            set { this._JuBaoFuDai = value; JuBaoFuDaiHasVal = true; }
        }
        public bool JuBaoFuDaiSpecified
        {
            // Both conditions must hold. Assigning null through the setter raises the flag but
            // still returns false, so protobuf-net's Specified check leaves tag 229 unwritten.
            get { return JuBaoFuDai != null && JuBaoFuDaiHasVal; }
        }


        /// <summary>
        /// Flag for tag 230. JuBaoFuDaiLottery is a separate trigger with its own flag, and setting
        /// tag 229 leaves it null and unspecified.
        /// </summary>
        private bool JuBaoFuDaiLotteryHasVal = false;
        public WELTATROActivityTrigger _JuBaoFuDaiLottery;
        [ProtoMember(230, IsRequired = false)]
        public WELTATROActivityTrigger JuBaoFuDaiLottery
        {
            get { return _JuBaoFuDaiLottery; }
            set { this._JuBaoFuDaiLottery = value; JuBaoFuDaiLotteryHasVal = true; }
        }
        public bool JuBaoFuDaiLotterySpecified
        {
            get { return JuBaoFuDaiLottery != null && JuBaoFuDaiLotteryHasVal; }
        }


        /// <summary>
        /// Flag for tag 231. ActivityPray follows the same null-and-flag rule as tags 229 and 230.
        /// </summary>
        private bool ActivityPrayHasVal = false;
        public WELTATROActivityTrigger _ActivityPray;
        [ProtoMember(231, IsRequired = false)]
        public WELTATROActivityTrigger ActivityPray
        {
            get { return _ActivityPray; }
            set { this._ActivityPray = value; ActivityPrayHasVal = true; }
        }
        public bool ActivityPraySpecified
        {
            get { return ActivityPray != null && ActivityPrayHasVal; }
        }


        /// <summary>
        /// Flag for tag 233. Tags 233 to 235 are a window plus an int base id, numbered after the
        /// list at tag 232.
        /// </summary>
        private bool JianBaoGeStartTimeHasVal = false;
        public long _JianBaoGeStartTime;
        [ProtoMember(233, IsRequired = false)]
        public long JianBaoGeStartTime
        {
            get { return _JianBaoGeStartTime; }
            set { this._JianBaoGeStartTime = value; JianBaoGeStartTimeHasVal = true; }
        }
        public bool JianBaoGeStartTimeSpecified
        {
            get { _ = JianBaoGeStartTime; return JianBaoGeStartTimeHasVal; }
        }


        private bool JianBaoGeEndTimeHasVal = false;
        public long _JianBaoGeEndTime;
        [ProtoMember(234, IsRequired = false)]
        public long JianBaoGeEndTime
        {
            get { return _JianBaoGeEndTime; }
            set { this._JianBaoGeEndTime = value; JianBaoGeEndTimeHasVal = true; }
        }
        public bool JianBaoGeEndTimeSpecified
        {
            get { _ = JianBaoGeEndTime; return JianBaoGeEndTimeHasVal; }
        }


        private bool JianActivityBaseIdHasVal = false;
        public int _JianActivityBaseId;
        [ProtoMember(235, IsRequired = false)]
        public int JianActivityBaseId
        {
            get { return _JianActivityBaseId; }
            set { this._JianActivityBaseId = value; JianActivityBaseIdHasVal = true; }
        }
        public bool JianActivityBaseIdSpecified
        {
            get { _ = JianActivityBaseId; return JianActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 236. Tags 236 to 238 repeat the window and base-id shape. The list at tag
        /// 239 that follows uses the same list rules as tag 232.
        /// </summary>
        private bool NiuDanJiStartTimeHasVal = false;
        public long _NiuDanJiStartTime;
        [ProtoMember(236, IsRequired = false)]
        public long NiuDanJiStartTime
        {
            get { return _NiuDanJiStartTime; }
            set { this._NiuDanJiStartTime = value; NiuDanJiStartTimeHasVal = true; }
        }
        public bool NiuDanJiStartTimeSpecified
        {
            get { _ = NiuDanJiStartTime; return NiuDanJiStartTimeHasVal; }
        }


        private bool NiuDanJiEndTimeHasVal = false;
        public long _NiuDanJiEndTime;
        [ProtoMember(237, IsRequired = false)]
        public long NiuDanJiEndTime
        {
            get { return _NiuDanJiEndTime; }
            set { this._NiuDanJiEndTime = value; NiuDanJiEndTimeHasVal = true; }
        }
        public bool NiuDanJiEndTimeSpecified
        {
            get { _ = NiuDanJiEndTime; return NiuDanJiEndTimeHasVal; }
        }


        private bool NiuDanJiActivityBaseIdHasVal = false;
        public int _NiuDanJiActivityBaseId;
        [ProtoMember(238, IsRequired = false)]
        public int NiuDanJiActivityBaseId
        {
            get { return _NiuDanJiActivityBaseId; }
            set { this._NiuDanJiActivityBaseId = value; NiuDanJiActivityBaseIdHasVal = true; }
        }
        public bool NiuDanJiActivityBaseIdSpecified
        {
            get { _ = NiuDanJiActivityBaseId; return NiuDanJiActivityBaseIdHasVal; }
        }


        /// <summary>
        /// 直购列表
        /// </summary>
        [ProtoMember(239)]
        public List<WELTATROActivityTrigger> DirectPurchaseActivities = new List<WELTATROActivityTrigger>();

        /// <summary>
        /// Tag 241 is a list declared before the tag 240 member that follows. It starts empty and
        /// has no flag. Serializer.Merge into an existing instance adds elements to whatever the
        /// list already holds rather than replacing it.
        /// </summary>
        [ProtoMember(241)]
        public List<WELTATROActivityTrigger> MergeRankActivitys = new List<WELTATROActivityTrigger>();
        /// <summary>
        /// Flag for tag 240, a single trigger. It is null on a fresh instance and reports Specified
        /// only after a non-null assignment through the setter.
        /// </summary>
        private bool MergeDirectBuyActivityHasVal = false;
        public WELTATROActivityTrigger _MergeDirectBuyActivity;
        [ProtoMember(240, IsRequired = false)]
        public WELTATROActivityTrigger MergeDirectBuyActivity
        {
            get { return _MergeDirectBuyActivity; }
            set { this._MergeDirectBuyActivity = value; MergeDirectBuyActivityHasVal = true; }
        }
        public bool MergeDirectBuyActivitySpecified
        {
            get { return MergeDirectBuyActivity != null && MergeDirectBuyActivityHasVal; }
        }


        /// <summary>
        /// Tag 243 list, declared ahead of the tag 242 member below. It starts empty, and decoded
        /// elements are added in the order they arrive.
        /// </summary>
        [ProtoMember(243)]
        public List<WELTATROActivityTrigger> RechargeActivitys = new List<WELTATROActivityTrigger>();
        /// <summary>
        /// Flag for tag 242. MergeRechargeActivity is a single trigger, separate from the
        /// RechargeActivitys list just above.
        /// </summary>
        private bool MergeRechargeActivityHasVal = false;
        public WELTATROActivityTrigger _MergeRechargeActivity;
        [ProtoMember(242, IsRequired = false)]
        public WELTATROActivityTrigger MergeRechargeActivity
        {
            get { return _MergeRechargeActivity; }
            set { this._MergeRechargeActivity = value; MergeRechargeActivityHasVal = true; }
        }
        public bool MergeRechargeActivitySpecified
        {
            get { return MergeRechargeActivity != null && MergeRechargeActivityHasVal; }
        }


        /// <summary>
        /// Tag 244 list, the last list in the class. Like the others it has no Specified member and
        /// can be read without a null check unless code assigns null to it.
        /// </summary>
        [ProtoMember(244)]
        public List<WELTATROActivityTrigger> ZaDanActivitys = new List<WELTATROActivityTrigger>();
        /// <summary>
        /// Flag for tag 245. Tags 245 and 246 are an optional window, with a 2 variant at tags 253
        /// and 254.
        /// </summary>
        private bool BaiWanActivityStartTimeHasVal = false;
        public long _BaiWanActivityStartTime;
        [ProtoMember(245, IsRequired = false)]
        public long BaiWanActivityStartTime
        {
            get { return _BaiWanActivityStartTime; }
            set { this._BaiWanActivityStartTime = value; BaiWanActivityStartTimeHasVal = true; }
        }
        public bool BaiWanActivityStartTimeSpecified
        {
            get { _ = BaiWanActivityStartTime; return BaiWanActivityStartTimeHasVal; }
        }


        private bool BaiWanActivityEndTimeHasVal = false;
        public long _BaiWanActivityEndTime;
        [ProtoMember(246, IsRequired = false)]
        public long BaiWanActivityEndTime
        {
            get { return _BaiWanActivityEndTime; }
            set { this._BaiWanActivityEndTime = value; BaiWanActivityEndTimeHasVal = true; }
        }
        public bool BaiWanActivityEndTimeSpecified
        {
            get { _ = BaiWanActivityEndTime; return BaiWanActivityEndTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 247. Tags 247 to 249 repeat the shape of tags 196 to 198, end before start,
        /// with their own separate flags.
        /// </summary>
        private bool NewDirectBuyGiftActIdHasVal = false;
        public int _NewDirectBuyGiftActId;
        [ProtoMember(247, IsRequired = false)]
        public int NewDirectBuyGiftActId
        {
            get { return _NewDirectBuyGiftActId; }
            set { this._NewDirectBuyGiftActId = value; NewDirectBuyGiftActIdHasVal = true; }
        }
        public bool NewDirectBuyGiftActIdSpecified
        {
            get { _ = NewDirectBuyGiftActId; return NewDirectBuyGiftActIdHasVal; }
        }


        private bool NewDirectBuyGiftEndTimeHasVal = false;
        public long _NewDirectBuyGiftEndTime;
        [ProtoMember(248, IsRequired = false)]
        public long NewDirectBuyGiftEndTime
        {
            get { return _NewDirectBuyGiftEndTime; }
            set { this._NewDirectBuyGiftEndTime = value; NewDirectBuyGiftEndTimeHasVal = true; }
        }
        public bool NewDirectBuyGiftEndTimeSpecified
        {
            get { _ = NewDirectBuyGiftEndTime; return NewDirectBuyGiftEndTimeHasVal; }
        }


        private bool NewDirectBuyGiftStartTimeHasVal = false;
        public long _NewDirectBuyGiftStartTime;
        [ProtoMember(249, IsRequired = false)]
        public long NewDirectBuyGiftStartTime
        {
            get { return _NewDirectBuyGiftStartTime; }
            set { this._NewDirectBuyGiftStartTime = value; NewDirectBuyGiftStartTimeHasVal = true; }
        }
        public bool NewDirectBuyGiftStartTimeSpecified
        {
            get { _ = NewDirectBuyGiftStartTime; return NewDirectBuyGiftStartTimeHasVal; }
        }


        /// <summary>
        /// Flag for tag 250. ChongJiGiftActivity is a single trigger, following the null-and-flag
        /// rule.
        /// </summary>
        private bool ChongJiGiftActivityHasVal = false;
        public WELTATROActivityTrigger _ChongJiGiftActivity;
        [ProtoMember(250, IsRequired = false)]
        public WELTATROActivityTrigger ChongJiGiftActivity
        {
            get { return _ChongJiGiftActivity; }
            set { this._ChongJiGiftActivity = value; ChongJiGiftActivityHasVal = true; }
        }
        public bool ChongJiGiftActivitySpecified
        {
            get { return ChongJiGiftActivity != null && ChongJiGiftActivityHasVal; }
        }


        /// <summary>
        /// Flag for tag 251. Tags 251 and 252 are two int refresh types, each flagged on its own.
        /// </summary>
        private bool BaiWanJiJieRefreshTypeHasVal = false;
        public int _BaiWanJiJieRefreshType;
        [ProtoMember(251, IsRequired = false)]
        public int BaiWanJiJieRefreshType
        {
            get { return _BaiWanJiJieRefreshType; }
            set { this._BaiWanJiJieRefreshType = value; BaiWanJiJieRefreshTypeHasVal = true; }
        }
        public bool BaiWanJiJieRefreshTypeSpecified
        {
            get { _ = BaiWanJiJieRefreshType; return BaiWanJiJieRefreshTypeHasVal; }
        }


        private bool BaiWanJiJieRefreshType2HasVal = false;
        public int _BaiWanJiJieRefreshType2;
        [ProtoMember(252, IsRequired = false)]
        public int BaiWanJiJieRefreshType2
        {
            get { return _BaiWanJiJieRefreshType2; }
            set { this._BaiWanJiJieRefreshType2 = value; BaiWanJiJieRefreshType2HasVal = true; }
        }
        public bool BaiWanJiJieRefreshType2Specified
        {
            get { _ = BaiWanJiJieRefreshType2; return BaiWanJiJieRefreshType2HasVal; }
        }


        /// <summary>
        /// Flag for tag 253. The 2 window at tags 253 and 254 is independent of the window at tags
        /// 245 and 246.
        /// </summary>
        private bool BaiWanActivityStartTime2HasVal = false;
        public long _BaiWanActivityStartTime2;
        [ProtoMember(253, IsRequired = false)]
        public long BaiWanActivityStartTime2
        {
            get { return _BaiWanActivityStartTime2; }
            set { this._BaiWanActivityStartTime2 = value; BaiWanActivityStartTime2HasVal = true; }
        }
        public bool BaiWanActivityStartTime2Specified
        {
            get { _ = BaiWanActivityStartTime2; return BaiWanActivityStartTime2HasVal; }
        }


        private bool BaiWanActivityEndTime2HasVal = false;
        public long _BaiWanActivityEndTime2;
        [ProtoMember(254, IsRequired = false)]
        public long BaiWanActivityEndTime2
        {
            get { return _BaiWanActivityEndTime2; }
            set { this._BaiWanActivityEndTime2 = value; BaiWanActivityEndTime2HasVal = true; }
        }
        public bool BaiWanActivityEndTime2Specified
        {
            get { _ = BaiWanActivityEndTime2; return BaiWanActivityEndTime2HasVal; }
        }


        /// <summary>
        /// Flag for tag 255. Tags 255 to 257 are three ints (id, base id, group) that pair by name
        /// with the window at tags 202 and 203.
        /// </summary>
        private bool StarCraftActivityIdHasVal = false;
        public int _StarCraftActivityId;
        [ProtoMember(255, IsRequired = false)]
        public int StarCraftActivityId
        {
            get { return _StarCraftActivityId; }
            set { this._StarCraftActivityId = value; StarCraftActivityIdHasVal = true; }
        }
        public bool StarCraftActivityIdSpecified
        {
            get { _ = StarCraftActivityId; return StarCraftActivityIdHasVal; }
        }


        private bool StarCraftBaseIdHasVal = false;
        public int _StarCraftBaseId;
        [ProtoMember(256, IsRequired = false)]
        public int StarCraftBaseId
        {
            get { return _StarCraftBaseId; }
            set { this._StarCraftBaseId = value; StarCraftBaseIdHasVal = true; }
        }
        public bool StarCraftBaseIdSpecified
        {
            get { _ = StarCraftBaseId; return StarCraftBaseIdHasVal; }
        }


        private bool StarCraftGroupHasVal = false;
        public int _StarCraftGroup;
        [ProtoMember(257, IsRequired = false)]
        public int StarCraftGroup
        {
            get { return _StarCraftGroup; }
            set { this._StarCraftGroup = value; StarCraftGroupHasVal = true; }
        }
        public bool StarCraftGroupSpecified
        {
            get { _ = StarCraftGroup; return StarCraftGroupHasVal; }
        }


        /// <summary>
        /// Flag for tag 258. Tags 258 to 261 are a window, a base id and an int named
        /// RongYaoLotteryParmsec, used as named.
        /// </summary>
        private bool RongYaoLotteryStartTimeHasVal = false;
        public long _RongYaoLotteryStartTime;
        [ProtoMember(258, IsRequired = false)]
        public long RongYaoLotteryStartTime
        {
            get { return _RongYaoLotteryStartTime; }
            set { this._RongYaoLotteryStartTime = value; RongYaoLotteryStartTimeHasVal = true; }
        }
        public bool RongYaoLotteryStartTimeSpecified
        {
            get { _ = RongYaoLotteryStartTime; return RongYaoLotteryStartTimeHasVal; }
        }


        private bool RongYaoLotteryEndTimeHasVal = false;
        public long _RongYaoLotteryEndTime;
        [ProtoMember(259, IsRequired = false)]
        public long RongYaoLotteryEndTime
        {
            get { return _RongYaoLotteryEndTime; }
            set { this._RongYaoLotteryEndTime = value; RongYaoLotteryEndTimeHasVal = true; }
        }
        public bool RongYaoLotteryEndTimeSpecified
        {
            get { _ = RongYaoLotteryEndTime; return RongYaoLotteryEndTimeHasVal; }
        }


        private bool RongYaoLotteryActivityBaseIdHasVal = false;
        public int _RongYaoLotteryActivityBaseId;
        [ProtoMember(260, IsRequired = false)]
        public int RongYaoLotteryActivityBaseId
        {
            get { return _RongYaoLotteryActivityBaseId; }
            set { this._RongYaoLotteryActivityBaseId = value; RongYaoLotteryActivityBaseIdHasVal = true; }
        }
        public bool RongYaoLotteryActivityBaseIdSpecified
        {
            get { _ = RongYaoLotteryActivityBaseId; return RongYaoLotteryActivityBaseIdHasVal; }
        }


        /// <summary>
        /// Flag for tag 261. The int is stored as given, and nothing scales or converts it here.
        /// </summary>
        private bool RongYaoLotteryParmsecHasVal = false;
        public int _RongYaoLotteryParmsec;
        [ProtoMember(261, IsRequired = false)]
        public int RongYaoLotteryParmsec
        {
            get { return _RongYaoLotteryParmsec; }
            set { this._RongYaoLotteryParmsec = value; RongYaoLotteryParmsecHasVal = true; }
        }
        public bool RongYaoLotteryParmsecSpecified
        {
            get { _ = RongYaoLotteryParmsec; return RongYaoLotteryParmsecHasVal; }
        }


        /// <summary>
        /// Flag for tag 262, the highest tag in the class. A new member needs an unused tag number;
        /// reusing any tag already listed would clash in the protobuf-net contract.
        /// </summary>
        private bool CardXunBaoRewardIdHasVal = false;
        public int _CardXunBaoRewardId;
        [ProtoMember(262, IsRequired = false)]
        public int CardXunBaoRewardId
        {
            get { return _CardXunBaoRewardId; }
            set { this._CardXunBaoRewardId = value; CardXunBaoRewardIdHasVal = true; }
        }
        public bool CardXunBaoRewardIdSpecified
        {
            get { _ = CardXunBaoRewardId; return CardXunBaoRewardIdHasVal; }
        }
    }
}
