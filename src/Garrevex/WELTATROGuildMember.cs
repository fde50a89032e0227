/*
 * Defines three protobuf-net message contracts for guild data: a member record, a group that holds
 * member and proposer lists, and a guild record that holds members, proposers, groups and several
 * other lists next to its own scalar fields. Every scalar follows one pattern: a public backing
 * field, a private flag, a property carrying the ProtoMember number whose setter writes both, and
 * a read-only Specified property that reports the flag. The flag turns true on the first set
 * through the property, including sets made while deserializing, and nothing in these classes
 * turns it back to false. No member reads another, so any agreement between counts and lists is up
 * to the code that fills them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// One character's guild record. Its ProtoMember numbers run 1 to 27 with no gaps, so a new
    /// field must take 28 or higher. Reusing a number would make old and new payloads decode into
    /// the wrong property.
    /// </summary>
    [Message(1851)]
    [ProtoContract()]
    public class WELTATROGuildMember
    {
        /// <summary>
        /// Leaves every field at its type default and every HasVal flag false, so a fresh instance
        /// reports no member as specified until a setter runs.
        /// </summary>
        public WELTATROGuildMember() {}

        /// <summary>
        /// Written only by the CharGuid setter and never cleared. Assigning the same value again
        /// leaves it true.
        /// </summary>
        private bool CharGuidHasVal = false;
        /// <summary>
        /// Public, so code can write it directly. Doing so skips the setter, and CharGuidSpecified
        /// stays false even though the value changed.
        /// </summary>
        public long _CharGuid = default(long);
        /// <summary>
        /// IsRequired = true makes protobuf-net write the value even when it equals the default, so
        /// a guid of 0 is still sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }

        /// <summary>
        /// Reports only whether the setter has run, not whether the value is nonzero. CharGuid = 0
        /// therefore makes this true.
        /// </summary>
        public bool CharGuidSpecified
        {
            get { return CharGuidHasVal; }
        }

        private bool CharNameHasVal = false;
        /// <summary>
        /// Starts as null, since default(string) is null, so an unset name reads back as null
        /// rather than an empty string.
        /// </summary>
        public string _CharName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string CharName
        {
            get { return _CharName; }
            set { _CharName = value; CharNameHasVal = true; }
        }

        /// <summary>
        /// Unlike the value-type members, this also checks the value: after CharName = null the
        /// flag is true but this returns false. After CharName = "" it returns true, because only
        /// null is rejected.
        /// </summary>
        public bool CharNameSpecified
        {
            get { return CharName == null ? false : CharNameHasVal; }
        }

        private bool CharLevelHasVal = false;
        public int _CharLevel = default(int);
        /// <summary>
        /// A level of 0 set through this property still counts as specified, so the flag cannot
        /// tell a real zero from a missing level. Only an untouched instance reads false.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int CharLevel
        {
            get { return _CharLevel; }
            set { _CharLevel = value; CharLevelHasVal = true; }
        }

        public bool CharLevelSpecified
        {
            get { return CharLevelHasVal; }
        }

        private bool MenPaiHasVal = false;
        public int _MenPai = default(int);
        /// <summary>
        /// Stored as a plain int with no range check. Any value, including negatives, is kept and
        /// sent as given.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal = true; }
        }

        public bool MenPaiSpecified
        {
            get { return MenPaiHasVal; }
        }

        private bool GuildPositionHasVal = false;
        public int _GuildPosition = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }

        public bool GuildPositionSpecified
        {
            get { return GuildPositionHasVal; }
        }

        private bool JoinTimeHasVal = false;
        public long _JoinTime = default(long);
        /// <summary>
        /// Held as a long, like the other time fields in this file. Nothing here fixes its unit or
        /// epoch, so both sides of the wire must agree on them.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public long JoinTime
        {
            get { return _JoinTime; }
            set { _JoinTime = value; JoinTimeHasVal = true; }
        }

        public bool JoinTimeSpecified
        {
            get { return JoinTimeHasVal; }
        }

        private bool LastLoginTimeHasVal = false;
        public long _LastLoginTime = default(long);
        [ProtoMember(7, IsRequired = true)]
        public long LastLoginTime
        {
            get { return _LastLoginTime; }
            set { _LastLoginTime = value; LastLoginTimeHasVal = true; }
        }

        public bool LastLoginTimeSpecified
        {
            get { return LastLoginTimeHasVal; }
        }

        /// <summary>
        /// RealmBigLevel and RealmSmallLevel each keep their own flag. Setting one leaves the other
        /// unspecified, so a reader that needs both must check both Specified properties.
        /// </summary>
        private bool RealmBigLevelHasVal = false;
        public int _RealmBigLevel = default(int);
        [ProtoMember(8, IsRequired = true)]
        public int RealmBigLevel
        {
            get { return _RealmBigLevel; }
            set { _RealmBigLevel = value; RealmBigLevelHasVal = true; }
        }

        public bool RealmBigLevelSpecified
        {
            get { return RealmBigLevelHasVal; }
        }

        private bool RealmSmallLevelHasVal = false;
        public int _RealmSmallLevel = default(int);
        [ProtoMember(9, IsRequired = true)]
        public int RealmSmallLevel
        {
            get { return _RealmSmallLevel; }
            set { _RealmSmallLevel = value; RealmSmallLevelHasVal = true; }
        }

        public bool RealmSmallLevelSpecified
        {
            get { return RealmSmallLevelHasVal; }
        }

        /// <summary>
        /// CurContribute, LastWeekContribute, ThisWeekContribute and TotalContribute are four
        /// independent ints. No code here adds one into another or keeps TotalContribute at least
        /// as large as the weekly values.
        /// </summary>
        private bool CurContributeHasVal = false;
        public int _CurContribute = default(int);
        /// <summary>
        /// An int, so it holds at most 2,147,483,647. The setter stores whatever it is given and
        /// performs no range check.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int CurContribute
        {
            get { return _CurContribute; }
            set { _CurContribute = value; CurContributeHasVal = true; }
        }

        public bool CurContributeSpecified
        {
            get { return CurContributeHasVal; }
        }

        private bool LastWeekContributeHasVal = false;
        public int _LastWeekContribute = default(int);
        [ProtoMember(11, IsRequired = true)]
        public int LastWeekContribute
        {
            get { return _LastWeekContribute; }
            set { _LastWeekContribute = value; LastWeekContributeHasVal = true; }
        }

        public bool LastWeekContributeSpecified
        {
            get { return LastWeekContributeHasVal; }
        }

        private bool ThisWeekContributeHasVal = false;
        public int _ThisWeekContribute = default(int);
        [ProtoMember(12, IsRequired = true)]
        public int ThisWeekContribute
        {
            get { return _ThisWeekContribute; }
            set { _ThisWeekContribute = value; ThisWeekContributeHasVal = true; }
        }

        public bool ThisWeekContributeSpecified
        {
            get { return ThisWeekContributeHasVal; }
        }

        private bool TotalContributeHasVal = false;
        public int _TotalContribute = default(int);
        [ProtoMember(13, IsRequired = true)]
        public int TotalContribute
        {
            get { return _TotalContribute; }
            set { _TotalContribute = value; TotalContributeHasVal = true; }
        }

        public bool TotalContributeSpecified
        {
            get { return TotalContributeHasVal; }
        }

        /// <summary>
        /// GroupId is an int, matching WELTATROGuildGroup.GroupGuid, not the long used for character
        /// ids. Keep the two widths in step if either changes.
        /// </summary>
        private bool GroupIdHasVal = false;
        /// <summary>
        /// Because the default is 0, a member whose GroupId setter never ran also reads 0.
        /// GroupIdSpecified is the only way to tell that case from an explicit group 0.
        /// </summary>
        public int _GroupId = default(int);
        [ProtoMember(14, IsRequired = true)]
        public int GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; GroupIdHasVal = true; }
        }

        public bool GroupIdSpecified
        {
            get { return GroupIdHasVal; }
        }

        private bool IsOnlineHasVal = false;
        public bool _IsOnline = default(bool);
        /// <summary>
        /// A bool with IsRequired = true, so false is written too. A receiver therefore sees an
        /// explicit offline state rather than a missing field.
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public bool IsOnline
        {
            get { return _IsOnline; }
            set { _IsOnline = value; IsOnlineHasVal = true; }
        }

        public bool IsOnlineSpecified
        {
            get { return IsOnlineHasVal; }
        }

        /// <summary>
        /// AllDonationNum, NowDonationNum and NowRequestNum are separate counters. Nothing here
        /// ties NowDonationNum to AllDonationNum or caps either one.
        /// </summary>
        private bool AllDonationNumHasVal = false;
        public int _AllDonationNum = default(int);
        [ProtoMember(16, IsRequired = true)]
        public int AllDonationNum
        {
            get { return _AllDonationNum; }
            set { _AllDonationNum = value; AllDonationNumHasVal = true; }
        }

        public bool AllDonationNumSpecified
        {
            get { return AllDonationNumHasVal; }
        }

        private bool NowDonationNumHasVal = false;
        public int _NowDonationNum = default(int);
        [ProtoMember(17, IsRequired = true)]
        public int NowDonationNum
        {
            get { return _NowDonationNum; }
            set { _NowDonationNum = value; NowDonationNumHasVal = true; }
        }

        public bool NowDonationNumSpecified
        {
            get { return NowDonationNumHasVal; }
        }

        private bool NowRequestNumHasVal = false;
        public int _NowRequestNum = default(int);
        [ProtoMember(18, IsRequired = true)]
        public int NowRequestNum
        {
            get { return _NowRequestNum; }
            set { _NowRequestNum = value; NowRequestNumHasVal = true; }
        }

        public bool NowRequestNumSpecified
        {
            get { return NowRequestNumHasVal; }
        }

        private bool CharDividendHasVal = false;
        public int _CharDividend = default(int);
        /// <summary>
        /// Independent of WELTATROGuildData.Dividend and MaxDividend. Nothing in these classes
        /// copies or checks one against the other.
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        public int CharDividend
        {
            get { return _CharDividend; }
            set { _CharDividend = value; CharDividendHasVal = true; }
        }

        public bool CharDividendSpecified
        {
            get { return CharDividendHasVal; }
        }

        private bool RequestTemporartIncantationStateHasVal = false;
        public int _RequestTemporartIncantationState = default(int);
        /// <summary>
        /// Kept as a plain int state code under the name as spelled. Its meaning is set by whatever
        /// code reads and writes it.
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public int RequestTemporartIncantationState
        {
            get { return _RequestTemporartIncantationState; }
            set { _RequestTemporartIncantationState = value; RequestTemporartIncantationStateHasVal = true; }
        }

        public bool RequestTemporartIncantationStateSpecified
        {
            get { return RequestTemporartIncantationStateHasVal; }
        }

        private bool DonationIntegralHasVal = false;
        public long _DonationIntegral = default(long);
        /// <summary>
        /// Declared as a long while the donation counts above are ints, so it can exceed the
        /// 2,147,483,647 limit those fields have.
        /// </summary>
        [ProtoMember(21, IsRequired = true)]
        public long DonationIntegral
        {
            get { return _DonationIntegral; }
            set { _DonationIntegral = value; DonationIntegralHasVal = true; }
        }

        public bool DonationIntegralSpecified
        {
            get { return DonationIntegralHasVal; }
        }

        private bool ChangeJobLevelHasVal = false;
        public int _ChangeJobLevel = default(int);
        [ProtoMember(22, IsRequired = true)]
        public int ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
        }

        public bool ChangeJobLevelSpecified
        {
            get { return ChangeJobLevelHasVal; }
        }

        private bool LastGetContributionTimeHasVal = false;
        public long _LastGetContributionTime = default(long);
        /// <summary>
        /// A long like JoinTime and LastLoginTime. The setter records the value without comparing
        /// it to any other time field.
        /// </summary>
        [ProtoMember(23, IsRequired = true)]
        public long LastGetContributionTime
        {
            get { return _LastGetContributionTime; }
            set { _LastGetContributionTime = value; LastGetContributionTimeHasVal = true; }
        }

        public bool LastGetContributionTimeSpecified
        {
            get { return LastGetContributionTimeHasVal; }
        }

        private bool CombatValueHasVal = false;
        public long _CombatValue = default(long);
        /// <summary>
        /// A long, matching WELTATROGuildData.CombatValue. A member value copied into the guild
        /// field fits without narrowing.
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        public long CombatValue
        {
            get { return _CombatValue; }
            set { _CombatValue = value; CombatValueHasVal = true; }
        }

        public bool CombatValueSpecified
        {
            get { return CombatValueHasVal; }
        }

        private bool VipLevelHasVal = false;
        public int _VipLevel = default(int);
        /// <summary>
        /// One of only two members with IsRequired = false, together with HeadPeiShiId.
        /// protobuf-net may then leave a zero out, and a reader that never receives the field never
        /// calls this setter, so VipLevelSpecified there stays false while VipLevel still reads 0.
        /// </summary>
        [ProtoMember(25, IsRequired = false)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; VipLevelHasVal = true; }
        }

        public bool VipLevelSpecified
        {
            get { return VipLevelHasVal; }
        }

        private bool HeadPeiShiIdHasVal = false;
        public int _HeadPeiShiId = default(int);
        /// <summary>
        /// Optional like VipLevel, so a zero id can be absent from the payload. A reader gets 0
        /// either way, and only the Specified property shows whether it arrived.
        /// </summary>
        [ProtoMember(26, IsRequired = false)]
        public int HeadPeiShiId
        {
            get { return _HeadPeiShiId; }
            set { _HeadPeiShiId = value; HeadPeiShiIdHasVal = true; }
        }

        public bool HeadPeiShiIdSpecified
        {
            get { return HeadPeiShiIdHasVal; }
        }

        private bool SexHasVal = false;
        public int _Sex = default(int);
        /// <summary>
        /// Required again after the two optional fields. The wire order follows the ProtoMember
        /// number, not the order of declaration, so 27 is simply the highest number in this class.
        /// </summary>
        [ProtoMember(27, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }

        public bool SexSpecified
        {
            get { return SexHasVal; }
        }

    }

    /// <summary>
    /// A group inside a guild, carrying its own members and proposers. Its ProtoMember numbers run
    /// 1 to 6, with the two lists on 5 and 6 even though they are declared first.
    /// </summary>
    [Message(1852)]
    [ProtoContract()]
    public class WELTATROGuildGroup
    {
        /// <summary>
        /// The parameterless constructor is needed by the serializer for the same reason as in
        /// WELTATROGuildMember.
        /// </summary>
        public WELTATROGuildGroup() {}

        /// <summary>
        /// Initialised at construction, so code can call Add without a null check. An empty list
        /// writes no entries, and a reader cannot tell it apart from an absent field.
        /// </summary>
        [ProtoMember(5)]
        public List<WELTATROGuildMember> GroupMembers = new List<WELTATROGuildMember>();

        /// <summary>
        /// Holds WELTATROGuildProposer items, whose layout is defined elsewhere. This class only
        /// stores them in the given order.
        /// </summary>
        [ProtoMember(6)]
        public List<WELTATROGuildProposer> GroupProposers = new List<WELTATROGuildProposer>();

        private bool GroupGuidHasVal = false;
        public int _GroupGuid = default(int);
        /// <summary>
        /// An int, the same width as WELTATROGuildMember.GroupId, which is how a member points at a
        /// group.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int GroupGuid
        {
            get { return _GroupGuid; }
            set { _GroupGuid = value; GroupGuidHasVal = true; }
        }

        public bool GroupGuidSpecified
        {
            get { return GroupGuidHasVal; }
        }

        private bool ManagerIdHasVal = false;
        public long _ManagerId = default(long);
        /// <summary>
        /// A long, the same width as WELTATROGuildMember.CharGuid. Nothing here checks that the
        /// manager also appears in GroupMembers.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long ManagerId
        {
            get { return _ManagerId; }
            set { _ManagerId = value; ManagerIdHasVal = true; }
        }

        public bool ManagerIdSpecified
        {
            get { return ManagerIdHasVal; }
        }

        private bool ManagerNameHasVal = false;
        public string _ManagerName = default(string);
        [ProtoMember(3, IsRequired = true)]
        public string ManagerName
        {
            get { return _ManagerName; }
            set { _ManagerName = value; ManagerNameHasVal = true; }
        }

        public bool ManagerNameSpecified
        {
            // Returns false when ManagerName is null even after the setter ran, the same rule used
            // for the other string members.
            get { return ManagerName == null ? false : ManagerNameHasVal; }
        }

        private bool MemberCountHasVal = false;
        public int _MemberCount = default(int);
        /// <summary>
        /// Stored separately from GroupMembers.Count. For example, a group with three entries in
        /// GroupMembers can still report MemberCount 5 if that is the value assigned.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int MemberCount
        {
            get { return _MemberCount; }
            set { _MemberCount = value; MemberCountHasVal = true; }
        }

        public bool MemberCountSpecified
        {
            get { return MemberCountHasVal; }
        }

    }

    /// <summary>
    /// The full guild record. Its list fields take ProtoMember numbers 12, 15, 16, 19, 30, 31 and
    /// 39, and the scalars fill every other number from 1 to 41, so the next free number is 42.
    /// </summary>
    [Message(1853)]
    [ProtoContract()]
    public class WELTATROGuildData
    {
        /// <summary>
        /// Parameterless like the other two constructors, and it leaves every list empty and every
        /// flag false.
        /// </summary>
        public WELTATROGuildData() {}

        /// <summary>
        /// Field 12 sits between the scalar fields 11 and 13. Renumbering it would break the
        /// payload layout even though the declaration order would not change.
        /// </summary>
        [ProtoMember(12)]
        public List<WELTATROGuildMember> Members = new List<WELTATROGuildMember>();

        /// <summary>
        /// A separate list from each group's GroupProposers. A proposer added here is not added to
        /// any group.
        /// </summary>
        [ProtoMember(15)]
        public List<WELTATROGuildProposer> Proposers = new List<WELTATROGuildProposer>();

        /// <summary>
        /// Each WELTATROGuildGroup carries its own member list, so one member can appear both here in
        /// Members and inside a group. Nothing in this class links or deduplicates the two.
        /// </summary>
        [ProtoMember(16)]
        public List<WELTATROGuildGroup> Groups = new List<WELTATROGuildGroup>();

        /// <summary>
        /// A list despite its singular name, so it can hold zero or many announcements, kept in the
        /// order they were added.
        /// </summary>
        [ProtoMember(19)]
        public List<WELTATROGuildAnnouncement> Announcement = new List<WELTATROGuildAnnouncement>();

        /// <summary>
        /// A repeated int field. Order and duplicates are kept exactly as added, for example [5, 5,
        /// 2] decodes back as [5, 5, 2].
        /// </summary>
        [ProtoMember(30)]
        public List<int> WELTATROGuildDonate = new List<int>();

        /// <summary>
        /// The list's element type is defined elsewhere. This class only stores and serialises the
        /// items.
        /// </summary>
        [ProtoMember(31)]
        public List<WELTATROOpenTemporaryIncantationUI> TemporaryIncantationList = new List<WELTATROOpenTemporaryIncantationUI>();

        /// <summary>
        /// The highest-numbered list. Numbers 40 and 41 after it belong to scalar fields.
        /// </summary>
        [ProtoMember(39)]
        public List<WELTATROGuildLuckyPacket> GuildLuckyPackets = new List<WELTATROGuildLuckyPacket>();

        private bool GuidHasVal = false;
        public long _Guid = default(long);
        /// <summary>
        /// A long guild id. The 0 default cannot be told apart from a real id 0 except through
        /// GuidSpecified.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }

        private bool NameHasVal = false;
        public string _Name = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; NameHasVal = true; }
        }

        public bool NameSpecified
        {
            // False when Name is null, even after an explicit Name = null. An empty string counts
            // as specified.
            get { return Name == null ? false : NameHasVal; }
        }

        private bool DescHasVal = false;
        public string _Desc = default(string);
        [ProtoMember(3, IsRequired = true)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; DescHasVal = true; }
        }

        public bool DescSpecified
        {
            // Same null rule as NameSpecified, so a description cleared to null reports as
            // unspecified.
            get { return Desc == null ? false : DescHasVal; }
        }

        private bool CreatorIdHasVal = false;
        public long _CreatorId = default(long);
        /// <summary>
        /// The creator id and ChiefGuid are independent fields. Changing one leaves the other as it
        /// was.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public long CreatorId
        {
            get { return _CreatorId; }
            set { _CreatorId = value; CreatorIdHasVal = true; }
        }

        public bool CreatorIdSpecified
        {
            get { return CreatorIdHasVal; }
        }

        private bool CreatorNameHasVal = false;
        public string _CreatorName = default(string);
        [ProtoMember(5, IsRequired = true)]
        public string CreatorName
        {
            get { return _CreatorName; }
            set { _CreatorName = value; CreatorNameHasVal = true; }
        }

        public bool CreatorNameSpecified
        {
            // Returns false when CreatorName is null, whatever the flag holds.
            get { return CreatorName == null ? false : CreatorNameHasVal; }
        }

        private bool CreateTimeHasVal = false;
        public long _CreateTime = default(long);
        [ProtoMember(6, IsRequired = true)]
        public long CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; CreateTimeHasVal = true; }
        }

        public bool CreateTimeSpecified
        {
            get { return CreateTimeHasVal; }
        }

        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(7, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        public bool LevelSpecified
        {
            get { return LevelHasVal; }
        }

        private bool MemberCountHasVal = false;
        public int _MemberCount = default(int);
        /// <summary>
        /// Not derived from Members.Count and not checked against it. Both the list and this count
        /// must be kept in step by the code that fills them.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int MemberCount
        {
            get { return _MemberCount; }
            set { _MemberCount = value; MemberCountHasVal = true; }
        }

        public bool MemberCountSpecified
        {
            get { return MemberCountHasVal; }
        }

        private bool MaxMemberCountHasVal = false;
        public int _MaxMemberCount = default(int);
        /// <summary>
        /// Nothing here stops MemberCount from exceeding this value. A payload with MemberCount 60
        /// and MaxMemberCount 50 round-trips unchanged.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int MaxMemberCount
        {
            get { return _MaxMemberCount; }
            set { _MaxMemberCount = value; MaxMemberCountHasVal = true; }
        }

        public bool MaxMemberCountSpecified
        {
            get { return MaxMemberCountHasVal; }
        }

        private bool ChiefGuidHasVal = false;
        public long _ChiefGuid = default(long);
        /// <summary>
        /// ChiefGuid and ChiefName are set separately. Updating one does not update the other.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public long ChiefGuid
        {
            get { return _ChiefGuid; }
            set { _ChiefGuid = value; ChiefGuidHasVal = true; }
        }

        public bool ChiefGuidSpecified
        {
            get { return ChiefGuidHasVal; }
        }

        private bool ChiefNameHasVal = false;
        public string _ChiefName = default(string);
        [ProtoMember(11, IsRequired = true)]
        public string ChiefName
        {
            get { return _ChiefName; }
            set { _ChiefName = value; ChiefNameHasVal = true; }
        }

        public bool ChiefNameSpecified
        {
            // Same null rule as the other string members.
            get { return ChiefName == null ? false : ChiefNameHasVal; }
        }

        private bool ContributeHasVal = false;
        public int _Contribute = default(int);
        /// <summary>
        /// Number 13 skips 12, which belongs to Members.
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        public int Contribute
        {
            get { return _Contribute; }
            set { _Contribute = value; ContributeHasVal = true; }
        }

        public bool ContributeSpecified
        {
            get { return ContributeHasVal; }
        }

        private bool CityIdHasVal = false;
        public int _CityId = default(int);
        [ProtoMember(14, IsRequired = true)]
        public int CityId
        {
            get { return _CityId; }
            set { _CityId = value; CityIdHasVal = true; }
        }

        public bool CityIdSpecified
        {
            get { return CityIdHasVal; }
        }

        private bool IsAutoAcceptHasVal = false;
        public bool _IsAutoAccept = default(bool);
        /// <summary>
        /// Stored as a bool that is written even when false. The setter does nothing else with it.
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public bool IsAutoAccept
        {
            get { return _IsAutoAccept; }
            set { _IsAutoAccept = value; IsAutoAcceptHasVal = true; }
        }

        public bool IsAutoAcceptSpecified
        {
            get { return IsAutoAcceptHasVal; }
        }

        private bool OnlineMemberCountHasVal = false;
        public int _OnlineMemberCount = default(int);
        /// <summary>
        /// Not computed from the IsOnline flags in Members. It keeps whatever value was last
        /// assigned.
        /// </summary>
        [ProtoMember(18, IsRequired = true)]
        public int OnlineMemberCount
        {
            get { return _OnlineMemberCount; }
            set { _OnlineMemberCount = value; OnlineMemberCountHasVal = true; }
        }

        public bool OnlineMemberCountSpecified
        {
            get { return OnlineMemberCountHasVal; }
        }

        private bool WeixingHasVal = false;
        public string _Weixing = default(string);
        /// <summary>
        /// Kept under the name as spelled. Like the other strings it defaults to null.
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public string Weixing
        {
            get { return _Weixing; }
            set { _Weixing = value; WeixingHasVal = true; }
        }

        public bool WeixingSpecified
        {
            // Returns false for null, so an explicit Weixing = null reports as unspecified.
            get { return Weixing == null ? false : WeixingHasVal; }
        }

        private bool SceneInstIdHasVal = false;
        public int _SceneInstId = default(int);
        [ProtoMember(21, IsRequired = true)]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }

        public bool SceneInstIdSpecified
        {
            get { return SceneInstIdHasVal; }
        }

        private bool CapitalHasVal = false;
        public int _Capital = default(int);
        /// <summary>
        /// Capital, Dividend and MaxDividend are independent ints. No code here keeps Dividend at
        /// or below MaxDividend, so Dividend 120 with MaxDividend 100 round-trips as given.
        /// </summary>
        [ProtoMember(22, IsRequired = true)]
        public int Capital
        {
            get { return _Capital; }
            set { _Capital = value; CapitalHasVal = true; }
        }

        public bool CapitalSpecified
        {
            get { return CapitalHasVal; }
        }

        private bool DividendHasVal = false;
        public int _Dividend = default(int);
        [ProtoMember(23, IsRequired = true)]
        public int Dividend
        {
            get { return _Dividend; }
            set { _Dividend = value; DividendHasVal = true; }
        }

        public bool DividendSpecified
        {
            get { return DividendHasVal; }
        }

        private bool MaxDividendHasVal = false;
        public int _MaxDividend = default(int);
        /// <summary>
        /// The setter stores any int. Nothing here compares it with Dividend or with
        /// WELTATROGuildMember.CharDividend.
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        public int MaxDividend
        {
            get { return _MaxDividend; }
            set { _MaxDividend = value; MaxDividendHasVal = true; }
        }

        public bool MaxDividendSpecified
        {
            get { return MaxDividendHasVal; }
        }

        private bool ProsperityHasVal = false;
        public int _Prosperity = default(int);
        [ProtoMember(25, IsRequired = true)]
        public int Prosperity
        {
            get { return _Prosperity; }
            set { _Prosperity = value; ProsperityHasVal = true; }
        }

        public bool ProsperitySpecified
        {
            get { return ProsperityHasVal; }
        }

        private bool FormationLevelHasVal = false;
        public int _FormationLevel = default(int);
        /// <summary>
        /// FormationLevel, FormationExp and FormationResearchTime each carry their own flag.
        /// Setting the level does not mark the experience or time as specified.
        /// </summary>
        [ProtoMember(26, IsRequired = true)]
        public int FormationLevel
        {
            get { return _FormationLevel; }
            set { _FormationLevel = value; FormationLevelHasVal = true; }
        }

        public bool FormationLevelSpecified
        {
            get { return FormationLevelHasVal; }
        }

        private bool FormationExpHasVal = false;
        public int _FormationExp = default(int);
        [ProtoMember(27, IsRequired = true)]
        public int FormationExp
        {
            get { return _FormationExp; }
            set { _FormationExp = value; FormationExpHasVal = true; }
        }

        public bool FormationExpSpecified
        {
            get { return FormationExpHasVal; }
        }

        private bool FormationResearchTimeHasVal = false;
        public long _FormationResearchTime = default(long);
        /// <summary>
        /// A long, like the other time fields in these classes.
        /// </summary>
        [ProtoMember(28, IsRequired = true)]
        public long FormationResearchTime
        {
            get { return _FormationResearchTime; }
            set { _FormationResearchTime = value; FormationResearchTimeHasVal = true; }
        }

        public bool FormationResearchTimeSpecified
        {
            get { return FormationResearchTimeHasVal; }
        }

        private bool DinnerHasVal = false;
        public int _Dinner = default(int);
        /// <summary>
        /// A plain int with no range check in this class.
        /// </summary>
        [ProtoMember(29, IsRequired = true)]
        public int Dinner
        {
            get { return _Dinner; }
            set { _Dinner = value; DinnerHasVal = true; }
        }

        public bool DinnerSpecified
        {
            get { return DinnerHasVal; }
        }

        private bool GuildWarehouseHasVal = false;
        /// <summary>
        /// A nested message that starts as null. Reading GuildWarehouse on a fresh instance returns
        /// null, not an empty warehouse.
        /// </summary>
        public WELTATROGuildWarehouse _GuildWarehouse = default(WELTATROGuildWarehouse);
        [ProtoMember(32, IsRequired = true)]
        public WELTATROGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set { _GuildWarehouse = value; GuildWarehouseHasVal = true; }
        }

        public bool GuildWarehouseSpecified
        {
            // Returns false while GuildWarehouse is null, even if null was set explicitly, so a
            // caller can use this as a null check before touching the warehouse.
            get { return GuildWarehouse == null ? false : GuildWarehouseHasVal; }
        }

        private bool GuildWarehouseSizeHasVal = false;
        public int _GuildWarehouseSize = default(int);
        /// <summary>
        /// Kept apart from GuildWarehouse. Nothing here compares the size with the warehouse's
        /// contents.
        /// </summary>
        [ProtoMember(33, IsRequired = true)]
        public int GuildWarehouseSize
        {
            get { return _GuildWarehouseSize; }
            set { _GuildWarehouseSize = value; GuildWarehouseSizeHasVal = true; }
        }

        public bool GuildWarehouseSizeSpecified
        {
            get { return GuildWarehouseSizeHasVal; }
        }

        private bool GuildBossItemHasVal = false;
        public int _GuildBossItem = default(int);
        /// <summary>
        /// GuildBossItem, GuildBossCount, GuildBossId and GuildBossState are four separate ints,
        /// each with its own flag. A reader needing all four must check each Specified property.
        /// </summary>
        [ProtoMember(34, IsRequired = true)]
        public int GuildBossItem
        {
            get { return _GuildBossItem; }
            set { _GuildBossItem = value; GuildBossItemHasVal = true; }
        }

        public bool GuildBossItemSpecified
        {
            get { return GuildBossItemHasVal; }
        }

        private bool GuildBossCountHasVal = false;
        public int _GuildBossCount = default(int);
        [ProtoMember(35, IsRequired = true)]
        public int GuildBossCount
        {
            get { return _GuildBossCount; }
            set { _GuildBossCount = value; GuildBossCountHasVal = true; }
        }

        public bool GuildBossCountSpecified
        {
            get { return GuildBossCountHasVal; }
        }

        private bool GuildBossIdHasVal = false;
        public int _GuildBossId = default(int);
        [ProtoMember(36, IsRequired = true)]
        public int GuildBossId
        {
            get { return _GuildBossId; }
            set { _GuildBossId = value; GuildBossIdHasVal = true; }
        }

        public bool GuildBossIdSpecified
        {
            get { return GuildBossIdHasVal; }
        }

        private bool GuildBossStateHasVal = false;
        public int _GuildBossState = default(int);
        /// <summary>
        /// Stored as a raw int state code. The setter accepts any value.
        /// </summary>
        [ProtoMember(37, IsRequired = true)]
        public int GuildBossState
        {
            get { return _GuildBossState; }
            set { _GuildBossState = value; GuildBossStateHasVal = true; }
        }

        public bool GuildBossStateSpecified
        {
            get { return GuildBossStateHasVal; }
        }

        private bool CombatValueHasVal = false;
        public long _CombatValue = default(long);
        /// <summary>
        /// A long, so a guild total can go past the int limit. Nothing here sums the members'
        /// CombatValue into it.
        /// </summary>
        [ProtoMember(38, IsRequired = true)]
        public long CombatValue
        {
            get { return _CombatValue; }
            set { _CombatValue = value; CombatValueHasVal = true; }
        }

        public bool CombatValueSpecified
        {
            get { return CombatValueHasVal; }
        }

        private bool GuildBattleShowCharGuidHasVal = false;
        public long _GuildBattleShowCharGuid = default(long);
        /// <summary>
        /// A long character id. Nothing here checks that it matches a member in Members or the
        /// avatar data below.
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        public long GuildBattleShowCharGuid
        {
            get { return _GuildBattleShowCharGuid; }
            set { _GuildBattleShowCharGuid = value; GuildBattleShowCharGuidHasVal = true; }
        }

        public bool GuildBattleShowCharGuidSpecified
        {
            get { return GuildBattleShowCharGuidHasVal; }
        }

        private bool GuildBattleShowAvatarDataHasVal = false;
        public WELTATROKingAvatarData _GuildBattleShowAvatarData = default(WELTATROKingAvatarData);
        /// <summary>
        /// A nested message that starts as null, like GuildWarehouse.
        /// </summary>
        [ProtoMember(41, IsRequired = true)]
        public WELTATROKingAvatarData GuildBattleShowAvatarData
        {
            get { return _GuildBattleShowAvatarData; }
            set { _GuildBattleShowAvatarData = value; GuildBattleShowAvatarDataHasVal = true; }
        }

        public bool GuildBattleShowAvatarDataSpecified
        {
            // False while the avatar data is null, so a caller can rely on it before reading the
            // nested object.
            get { return GuildBattleShowAvatarData == null ? false : GuildBattleShowAvatarDataHasVal; }
        }

    }
    
}
