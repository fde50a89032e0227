/*
 * Declares protobuf-net message contracts for activity state. Each class carries a ProtoContract
 * and a MessageAttribute id, and the ids run consecutively from 2164 to 2184. Every scalar member
 * follows one scheme: a public backing field, a private flag that the property setter raises, and
 * a read-only XSpecified property that reports that flag. This lets a reader tell a value assigned
 * as zero from one never assigned. Repeated members are public lists created empty at
 * construction, and types nest by composition: suits hold parts, the rebate activity wraps a
 * trigger, and the record and rank containers hold lists of unit messages.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Start and end times for one base activity. Tags 1 and 2 are marked required, but tag 3
    /// (EndTime) is not, so EndTime is the one scalar here that may be left out. On a fresh
    /// instance it then reads as 0 with EndTimeSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)2164)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ActivityTimeInfo
    {

        /// <summary>
        /// Each HasVal flag starts false and only the matching property setter raises it. Writing
        /// the public underscore field directly changes the value but leaves the flag untouched.
        /// For example, _StartTime = 5 gives StartTime 5 while StartTimeSpecified stays false.
        /// </summary>
        private bool BaseActivityIdHasVal;
        /// <summary>
        /// The backing fields are public, so any code can read or write them and bypass the flag
        /// bookkeeping in the setters.
        /// </summary>
        public int _BaseActivityId;
        private bool StartTimeHasVal;
        public long _StartTime;
        private bool EndTimeHasVal;
        public long _EndTime;
        /// <summary>
        /// The tag number in ProtoMember identifies the field in the encoded bytes; declaration
        /// order does not. Renumbering an existing tag makes previously encoded data decode into
        /// the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public int BaseActivityId
        {
            get => _BaseActivityId;
            // The flag is raised even when the value equals the default. BaseActivityId = 0 still
            // makes BaseActivityIdSpecified true.
            set
            {
                _BaseActivityId = value;
                BaseActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// The name follows the XSpecified pattern that protobuf-net looks for. The result comes
        /// only from the flag; the value itself is never compared with 0.
        /// </summary>
        public bool BaseActivityIdSpecified { get { var _ = BaseActivityId; return BaseActivityIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public long StartTime
        {
            get => _StartTime;
            set
            {
                _StartTime = value;
                StartTimeHasVal = true;
            }
        }
        public bool StartTimeSpecified { get { var _ = StartTime; return StartTimeHasVal; } }

        /// <summary>
        /// This is the only property in the class whose IsRequired is false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
public long EndTime
        {
            get => _EndTime;
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }
        public bool EndTimeSpecified { get { var _ = EndTime; return EndTimeHasVal; } }

    }
    /// <summary>
    /// One activity's ActivityId and Points, plus a BuyGoods list of WELTATROGoodInfo entries.
    /// Points = 0 set through the property still counts as specified, so a reader can tell a real
    /// zero balance from a missing one.
    /// </summary>
    [global::MessageAttribute((ushort)2165)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPrayData
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        private bool PointsHasVal;
        public int _Points;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int Points
        {
            get => _Points;
            set
            {
                _Points = value;
                PointsHasVal = true;
            }
        }
        public bool PointsSpecified { get { var _ = Points; return PointsHasVal; } }

        /// <summary>
        /// Created empty at construction, so callers can Add to it straight away. Assigning null to
        /// the public field removes that guarantee for later readers of the same instance.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
public List<WELTATROGoodInfo> BuyGoods = new List<WELTATROGoodInfo>();
    }
    /// <summary>
    /// Pray draw records for one activity. Each entry in RecordList is a separate
    /// WELTATROPrayRecordUnit.
    /// </summary>
    [global::MessageAttribute((ushort)2166)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPrayRecordData
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        /// <summary>
        /// Entries keep the order in which they were added. Nothing here sorts or removes
        /// duplicates, so two identical units stay two entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<WELTATROPrayRecordUnit> RecordList = new List<WELTATROPrayRecordUnit>();
    }
    /// <summary>
    /// One entry that names a user by UserGuid and UserName together with an ItemId and ItemNum
    /// pair; all four tags are required. Nothing ties UserName to UserGuid, so both are stored
    /// exactly as set.
    /// </summary>
    [global::MessageAttribute((ushort)2167)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPrayRecordUnit
    {

        private bool UserGuidHasVal;
        public long _UserGuid;
        private bool ItemIdHasVal;
        public int _ItemId;
        private bool ItemNumHasVal;
        public int _ItemNum;
        private bool UserNameHasVal;
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get => _UserGuid;
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified { get { var _ = UserGuid; return UserGuidHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ItemId
        {
            get => _ItemId;
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified { get { var _ = ItemId; return ItemIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int ItemNum
        {
            get => _ItemNum;
            set
            {
                _ItemNum = value;
                ItemNumHasVal = true;
            }
        }
        public bool ItemNumSpecified { get { var _ = ItemNum; return ItemNumHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public string UserName
        {
            get => _UserName;
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        /// <summary>
        /// Unlike the numeric flags, this one also needs a non-null value. UserName = null raises
        /// UserNameHasVal, but UserNameSpecified still returns false. Any non-null string makes it
        /// true.
        /// </summary>
        public bool UserNameSpecified { get { var _ = UserName; return UserName != null && UserNameHasVal; } }

    }
    /// <summary>
    /// Seven required scalars describing one activity instance; it appears as the Trigger of
    /// WELTATRORebateActivityData. Nothing here checks that StartTime comes before EndTime or that
    /// WorldLv, Kind or Group fall in any range, so any int or long is kept as given.
    /// </summary>
    [global::MessageAttribute((ushort)2168)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROActivityTrigger
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        private bool BaseIdHasVal;
        public int _BaseId;
        private bool WorldLvHasVal;
        public int _WorldLv;
        private bool KindHasVal;
        public int _Kind;
        private bool GroupHasVal;
        public int _Group;
        private bool StartTimeHasVal;
        public long _StartTime;
        private bool EndTimeHasVal;
        public long _EndTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int BaseId
        {
            get => _BaseId;
            set
            {
                _BaseId = value;
                BaseIdHasVal = true;
            }
        }
        public bool BaseIdSpecified { get { var _ = BaseId; return BaseIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
public int WorldLv
        {
            get => _WorldLv;
            set
            {
                _WorldLv = value;
                WorldLvHasVal = true;
            }
        }
        public bool WorldLvSpecified { get { var _ = WorldLv; return WorldLvHasVal; } }

        /// <summary>
        /// Kind and Group are plain ints with no enumeration behind them in this code, so every int
        /// value is accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int Kind
        {
            get => _Kind;
            set
            {
                _Kind = value;
                KindHasVal = true;
            }
        }
        public bool KindSpecified { get { var _ = Kind; return KindHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int Group
        {
            get => _Group;
            set
            {
                _Group = value;
                GroupHasVal = true;
            }
        }
        public bool GroupSpecified { get { var _ = Group; return GroupHasVal; } }

        /// <summary>
        /// StartTime and EndTime are tags 6 and 7 here, while ActivityTimeInfo uses tags 2 and 3
        /// for members of the same names. Code that maps between the two must go by member and not
        /// by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
public long StartTime
        {
            get => _StartTime;
            set
            {
                _StartTime = value;
                StartTimeHasVal = true;
            }
        }
        public bool StartTimeSpecified { get { var _ = StartTime; return StartTimeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
public long EndTime
        {
            get => _EndTime;
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }
        public bool EndTimeSpecified { get { var _ = EndTime; return EndTimeHasVal; } }

    }
    /// <summary>
    /// Id and Level pair for one part. It only travels as an element of WELTATROMaiDianSuit.Parts.
    /// </summary>
    [global::MessageAttribute((ushort)2169)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROMaiDianPart
    {

        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var _ = Level; return LevelHasVal; } }

    }
    /// <summary>
    /// A suit with its own Id and Level plus a Parts list. The suit's Level is stored separately;
    /// it is not computed from the levels of its parts.
    /// </summary>
    [global::MessageAttribute((ushort)2170)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROMaiDianSuit
    {

        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var _ = Level; return LevelHasVal; } }

        /// <summary>
        /// Parts may be empty. Nothing checks that part Ids are unique within one suit.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
public List<WELTATROMaiDianPart> Parts = new List<WELTATROMaiDianPart>();
    }
    /// <summary>
    /// The outer level of the suit nesting: a MaiDian scalar, ActiveSuit as plain int values (tag
    /// 2) and Suits as full messages (tag 3). Nothing links ActiveSuit values to Suits entries, so
    /// a value in ActiveSuit need not match any suit Id.
    /// </summary>
    [global::MessageAttribute((ushort)2171)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROMaiDianData
    {

        private bool MaiDianHasVal;
        public int _MaiDian;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MaiDian
        {
            get => _MaiDian;
            set
            {
                _MaiDian = value;
                MaiDianHasVal = true;
            }
        }
        public bool MaiDianSpecified { get { var _ = MaiDian; return MaiDianHasVal; } }

        /// <summary>
        /// Holds bare ints, not suit messages. Duplicates are kept as they are.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<int> ActiveSuit = new List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(3)]
public List<WELTATROMaiDianSuit> Suits = new List<WELTATROMaiDianSuit>();
    }
    /// <summary>
    /// Five required tags, covering two bools and two longs. Forever and ExpiryTime are independent
    /// fields: nothing here ignores ExpiryTime when Forever is true or checks that RenewalTime
    /// relates to ExpiryTime.
    /// </summary>
    [global::MessageAttribute((ushort)2172)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPrivilegeUnit
    {

        private bool IdHasVal;
        public int _Id;
        private bool EnabledHasVal;
        public bool _Enabled;
        private bool ForeverHasVal;
        public bool _Forever;
        private bool ExpiryTimeHasVal;
        public long _ExpiryTime;
        private bool RenewalTimeHasVal;
        public long _RenewalTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        /// <summary>
        /// Enabled = false still makes EnabledSpecified true. Enabled gives the value, and
        /// EnabledSpecified only says whether the value was ever assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public bool Enabled
        {
            get => _Enabled;
            set
            {
                _Enabled = value;
                EnabledHasVal = true;
            }
        }
        public bool EnabledSpecified { get { var _ = Enabled; return EnabledHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
public bool Forever
        {
            get => _Forever;
            set
            {
                _Forever = value;
                ForeverHasVal = true;
            }
        }
        public bool ForeverSpecified { get { var _ = Forever; return ForeverHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
public long ExpiryTime
        {
            get => _ExpiryTime;
            set
            {
                _ExpiryTime = value;
                ExpiryTimeHasVal = true;
            }
        }
        public bool ExpiryTimeSpecified { get { var _ = ExpiryTime; return ExpiryTimeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
public long RenewalTime
        {
            get => _RenewalTime;
            set
            {
                _RenewalTime = value;
                RenewalTimeHasVal = true;
            }
        }
        public bool RenewalTimeSpecified { get { var _ = RenewalTime; return RenewalTimeHasVal; } }

    }
    /// <summary>
    /// An Id and Days pair with both tags required. Days is a plain int with no bound enforced
    /// here, so 0 or a negative value passes through unchanged.
    /// </summary>
    [global::MessageAttribute((ushort)2173)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRODirectPurchaseDailyGift
    {

        private bool IdHasVal;
        public int _Id;
        private bool DaysHasVal;
        public int _Days;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int Days
        {
            get => _Days;
            set
            {
                _Days = value;
                DaysHasVal = true;
            }
        }
        public bool DaysSpecified { get { var _ = Days; return DaysHasVal; } }

    }
    /// <summary>
    /// A RewardId and RewardCount pair, used as the element type of WELTATRORebateUnit.OnceRewards
    /// (tag 4).
    /// </summary>
    [global::MessageAttribute((ushort)2174)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROOnceRebateData
    {

        private bool RewardIdHasVal;
        public int _RewardId;
        private bool RewardCountHasVal;
        public int _RewardCount;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public int RewardId
        {
            get => _RewardId;
            set
            {
                _RewardId = value;
                RewardIdHasVal = true;
            }
        }
        public bool RewardIdSpecified { get { var _ = RewardId; return RewardIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int RewardCount
        {
            get => _RewardCount;
            set
            {
                _RewardCount = value;
                RewardCountHasVal = true;
            }
        }
        public bool RewardCountSpecified { get { var _ = RewardCount; return RewardCountHasVal; } }

    }
    /// <summary>
    /// Holds two reward collections side by side: Rewards as bare ints (tag 3) and OnceRewards as
    /// RewardId/RewardCount messages (tag 4). Neither list is derived from the other or from
    /// Yuanbao.
    /// </summary>
    [global::MessageAttribute((ushort)2175)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORebateUnit
    {

        private bool IdHasVal;
        public int _Id;
        private bool YuanbaoHasVal;
        public int _Yuanbao;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int Yuanbao
        {
            get => _Yuanbao;
            set
            {
                _Yuanbao = value;
                YuanbaoHasVal = true;
            }
        }
        public bool YuanbaoSpecified { get { var _ = Yuanbao; return YuanbaoHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3)]
public List<int> Rewards = new List<int>();
        /// <summary>
        /// An empty list and one holding zero-count entries are different states. The code here
        /// does not turn one into the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
public List<WELTATROOnceRebateData> OnceRewards = new List<WELTATROOnceRebateData>();
    }
    /// <summary>
    /// Wraps a nested WELTATROActivityTrigger as required tag 1 and a RewardList of ints as tag 2.
    /// Unlike the list, Trigger is not created at construction, so a fresh instance has Trigger
    /// null and TriggerSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)2176)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORebateActivityData
    {

        private bool TriggerHasVal = false;
        public WELTATROActivityTrigger _Trigger = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public WELTATROActivityTrigger Trigger
        {
            get => _Trigger;
            set
            {
                _Trigger = value;
                TriggerHasVal = true;
            }
        }
        /// <summary>
        /// Needs both the setter flag and a non-null object. After Trigger = null, TriggerHasVal is
        /// true but TriggerSpecified returns false. The getter returns the stored reference, so
        /// changes made through it show up in this message.
        /// </summary>
        public bool TriggerSpecified { get { var _ = Trigger; return Trigger != null && TriggerHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<int> RewardList = new List<int>();
    }
    /// <summary>
    /// An Id and YuanBao pair with a Rewards list. This class spells the member YuanBao, while
    /// WELTATRORebateUnit spells it Yuanbao, so any code that looks members up by name must match
    /// each spelling exactly.
    /// </summary>
    [global::MessageAttribute((ushort)2177)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORechargeActivityData
    {

        private bool IdHasVal;
        public int _Id;
        private bool YuanBaoHasVal;
        public int _YuanBao;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int YuanBao
        {
            get => _YuanBao;
            set
            {
                _YuanBao = value;
                YuanBaoHasVal = true;
            }
        }
        public bool YuanBaoSpecified { get { var _ = YuanBao; return YuanBaoHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3)]
public List<int> Rewards = new List<int>();
    }
    /// <summary>
    /// Ranking for one activity. RankList holds WELTATRORankUnit entries.
    /// </summary>
    [global::MessageAttribute((ushort)2178)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORankActivityData
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        /// <summary>
        /// Created empty at construction, so a reader that receives no ranked entries sees an empty
        /// list rather than null, as long as the field has not been reassigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<WELTATRORankUnit> RankList = new List<WELTATRORankUnit>();
    }
    /// <summary>
    /// One slot, identified by Index, with Quality and State ints and an ItemId/ItemNum pair; all
    /// five tags are required. Index is not checked against the unit's position in
    /// WELTATROZaDanData.EggList, so the two can differ.
    /// </summary>
    [global::MessageAttribute((ushort)2179)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROEggUnit
    {

        private bool IndexHasVal;
        public int _Index;
        private bool QualityHasVal;
        public int _Quality;
        private bool StateHasVal;
        public int _State;
        private bool ItemIdHasVal;
        public int _ItemId;
        private bool ItemNumHasVal;
        public int _ItemNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public int Index
        {
            get => _Index;
            set
            {
                _Index = value;
                IndexHasVal = true;
            }
        }
        public bool IndexSpecified { get { var _ = Index; return IndexHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Quality
        {
            get => _Quality;
            set
            {
                _Quality = value;
                QualityHasVal = true;
            }
        }
        public bool QualitySpecified { get { var _ = Quality; return QualityHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int State
        {
            get => _State;
            set
            {
                _State = value;
                StateHasVal = true;
            }
        }
        public bool StateSpecified { get { var _ = State; return StateHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int ItemId
        {
            get => _ItemId;
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified { get { var _ = ItemId; return ItemIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int ItemNum
        {
            get => _ItemNum;
            set
            {
                _ItemNum = value;
                ItemNumHasVal = true;
            }
        }
        public bool ItemNumSpecified { get { var _ = ItemNum; return ItemNumHasVal; } }

    }
    /// <summary>
    /// Tags are not in declaration order. EggList is tag 2 and Rewards is tag 7, yet both are
    /// declared last. The full tag sequence is ActivityId 1, EggList 2, DrawTimes 3, FreeResetTimes
    /// 4, TodayFreeReset 5, LastFreeReset 6, Rewards 7.
    /// </summary>
    [global::MessageAttribute((ushort)2180)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROZaDanData
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        private bool DrawTimesHasVal;
        public int _DrawTimes;
        private bool FreeResetTimesHasVal;
        public int _FreeResetTimes;
        private bool TodayFreeResetHasVal;
        public int _TodayFreeReset;
        private bool LastFreeResetHasVal;
        public long _LastFreeReset;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        /// <summary>
        /// DrawTimes starts at tag 3 because tag 2 belongs to EggList further down.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
public int DrawTimes
        {
            get => _DrawTimes;
            set
            {
                _DrawTimes = value;
                DrawTimesHasVal = true;
            }
        }
        public bool DrawTimesSpecified { get { var _ = DrawTimes; return DrawTimesHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
public int FreeResetTimes
        {
            get => _FreeResetTimes;
            set
            {
                _FreeResetTimes = value;
                FreeResetTimesHasVal = true;
            }
        }
        public bool FreeResetTimesSpecified { get { var _ = FreeResetTimes; return FreeResetTimesHasVal; } }

        /// <summary>
        /// TodayFreeReset is an int and LastFreeReset is a long. Nothing here resets TodayFreeReset
        /// when LastFreeReset changes, so callers must keep the two consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
public int TodayFreeReset
        {
            get => _TodayFreeReset;
            set
            {
                _TodayFreeReset = value;
                TodayFreeResetHasVal = true;
            }
        }
        public bool TodayFreeResetSpecified { get { var _ = TodayFreeReset; return TodayFreeResetHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
public long LastFreeReset
        {
            get => _LastFreeReset;
            set
            {
                _LastFreeReset = value;
                LastFreeResetHasVal = true;
            }
        }
        public bool LastFreeResetSpecified { get { var _ = LastFreeReset; return LastFreeResetHasVal; } }

        /// <summary>
        /// Tag 2 falls between ActivityId and DrawTimes. A new field in this class needs a tag
        /// above 7; reusing 2 through 7 would clash with the existing fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<WELTATROEggUnit> EggList = new List<WELTATROEggUnit>();
        [global::ProtoBuf.ProtoMemberAttribute(7)]
public List<int> Rewards = new List<int>();
    }
    /// <summary>
    /// Type, UserGuid and UserName are required, while ItemId and DrawTimes (tags 4 and 5) are
    /// optional. A record may carry either, both or neither, and the matching Specified properties
    /// let a reader tell an absent value from 0.
    /// </summary>
    [global::MessageAttribute((ushort)2181)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROZaDanRecordUnit
    {

        private bool TypeHasVal;
        public int _Type;
        private bool UserGuidHasVal;
        public long _UserGuid;
        private bool UserNameHasVal;
        public string _UserName;
        private bool ItemIdHasVal;
        public int _ItemId;
        private bool DrawTimesHasVal;
        public int _DrawTimes;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get => _Type;
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified { get { var _ = Type; return TypeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public long UserGuid
        {
            get => _UserGuid;
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified { get { var _ = UserGuid; return UserGuidHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public string UserName
        {
            get => _UserName;
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        public bool UserNameSpecified { get { var _ = UserName; return UserName != null && UserNameHasVal; } }

        /// <summary>
        /// On deserialization the setter runs only if the tag was present, so ItemIdSpecified stays
        /// false for a record that left it out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
public int ItemId
        {
            get => _ItemId;
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified { get { var _ = ItemId; return ItemIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
public int DrawTimes
        {
            get => _DrawTimes;
            set
            {
                _DrawTimes = value;
                DrawTimesHasVal = true;
            }
        }
        public bool DrawTimesSpecified { get { var _ = DrawTimes; return DrawTimesHasVal; } }

        /// <summary>
        /// This list is separate from the single ItemId. A unit can hold one, the other or both,
        /// and nothing keeps them consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6)]
public List<int> ItemList = new List<int>();
    }
    /// <summary>
    /// Same layout as WELTATROPrayRecordData, an ActivityId plus a unit list at tag 2, but with
    /// WELTATROZaDanRecordUnit entries and its own message id 2182.
    /// </summary>
    [global::MessageAttribute((ushort)2182)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROZaDanRecordData
    {

        private bool ActivityIdHasVal;
        public int _ActivityId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ActivityId
        {
            get => _ActivityId;
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified { get { var _ = ActivityId; return ActivityIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<WELTATROZaDanRecordUnit> RecordList = new List<WELTATROZaDanRecordUnit>();
    }
    /// <summary>
    /// An Id and Level pair with both tags required. It has the same layout as WELTATROMaiDianPart,
    /// but it is a separate type with its own MessageAttribute id 2183.
    /// </summary>
    [global::MessageAttribute((ushort)2183)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGoldenBadgeData
    {

        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var _ = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var _ = Level; return LevelHasVal; } }

    }
    /// <summary>
    /// A per-user entry with six required scalars and two int lists. RechargeList sits at tag 2
    /// between UserGuid and YuanBao, and RewardList sits at tag 7 before UserName at tag 8, so
    /// declaration order matches tag order from 1 to 8.
    /// </summary>
    [global::MessageAttribute((ushort)2184)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROJuBaoFuDaiUnit
    {

        private bool UserGuidHasVal;
        public long _UserGuid;
        private bool YuanBaoHasVal;
        public int _YuanBao;
        private bool BonusHasVal;
        public int _Bonus;
        private bool RankHasVal;
        public int _Rank;
        private bool PrizeHasVal;
        public int _Prize;
        private bool UserNameHasVal;
        public string _UserName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get => _UserGuid;
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified { get { var _ = UserGuid; return UserGuidHasVal; } }


        /// <summary>
        /// Declared here to match its tag, between UserGuid and YuanBao. Keeping declaration and
        /// tag order aligned makes the layout easy to read, but only the tag number matters to the
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
public List<int> RechargeList = new List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
public int YuanBao
        {
            get => _YuanBao;
            set
            {
                _YuanBao = value;
                YuanBaoHasVal = true;
            }
        }
        public bool YuanBaoSpecified { get { var _ = YuanBao; return YuanBaoHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int Bonus
        {
            get => _Bonus;
            set
            {
                _Bonus = value;
                BonusHasVal = true;
            }
        }
        public bool BonusSpecified { get { var _ = Bonus; return BonusHasVal; } }

        /// <summary>
        /// Rank is stored as sent. Nothing here derives it from YuanBao or Bonus or checks it
        /// against other units, so duplicate or missing ranks are passed along unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int Rank
        {
            get => _Rank;
            set
            {
                _Rank = value;
                RankHasVal = true;
            }
        }
        public bool RankSpecified { get { var _ = Rank; return RankHasVal; } }

        /// <summary>
        /// Prize and Bonus are independent ints. Nothing here keeps them consistent with
        /// RewardList.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int Prize
        {
            get => _Prize;
            set
            {
                _Prize = value;
                PrizeHasVal = true;
            }
        }
        public bool PrizeSpecified { get { var _ = Prize; return PrizeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(7)]
public List<int> RewardList = new List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public string UserName
        {
            get => _UserName;
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        /// <summary>
        /// The same null rule as the other UserName members applies: assigning null leaves this
        /// false even though UserNameHasVal is raised.
        /// </summary>
        public bool UserNameSpecified { get { var _ = UserName; return UserName != null && UserNameHasVal; } }

    }
}
