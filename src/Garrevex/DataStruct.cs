/*
 * Declares protobuf-net message contracts: records of ids, counts, levels, flags and nested lists,
 * grouped into pet, mission, prop, player, battlefield, soul power and XingYun types. Each scalar
 * member pairs a public backing field with a private presence flag. Only the property setter
 * raises that flag, and a matching Specified property reports it, so the serializer can tell an
 * explicit zero or false from a member never assigned. Repeated members are lists created at
 * construction, so they start empty rather than null. Several types nest others: battlefield
 * player data holds camp records that hold role lists, prop data holds per-level entries, and
 * XingYun user data holds mission and extra-event lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// The Message numbers in this file run consecutively from 2082 here to 2098 on the last class,
    /// and no two classes here share one.
    /// </summary>
    [Message(2082)]
    [ProtoContract]
    public class WELTATROWarPetArrayData
    {
        /// <summary>
        /// Presence flag for warPetArrayExp. Only the property setter raises it, and nothing in the
        /// class clears it, so once set the member stays specified for the object's lifetime, even
        /// if later set back to 0.
        /// </summary>
        private bool warPetArrayExpHasVal;
        /// <summary>
        /// Writing this public field directly skips the flag. For example, _warPetArrayExp = 50
        /// leaves warPetArrayExpSpecified false, while warPetArrayExp = 0 makes it true.
        /// </summary>
        public int _warPetArrayExp;
        private bool warPetArrayLevelHasVal;
        public int _warPetArrayLevel;
        private bool warPetArrayAddRateHasVal;
        public int _warPetArrayAddRate;
        /// <summary>
        /// Repeated field under tag 1. It is initialized here so callers can Add without a null
        /// check, and an empty list puts no elements on the wire.
        /// </summary>
        [ProtoMember(1)]
        public List<long> warPetArrayList = new List<long>();
        /// <summary>
        /// IsRequired = true asks protobuf-net to emit the member even at its default of 0. Tag 2
        /// identifies the field on the wire, so renumbering it breaks compatibility with data
        /// written under the old number.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int warPetArrayExp
        {
            get
            {
                return _warPetArrayExp;
            }
            set
            {
                // Stores the value first; the flag below is raised for every assignment, including
                // 0, which is how an explicit zero differs from an untouched member.
                _warPetArrayExp = value;
                warPetArrayExpHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net consults a public bool property named after a member plus Specified. The
        /// result here depends only on the flag and not on the stored number.
        /// </summary>
        public bool warPetArrayExpSpecified { get { var value = warPetArrayExp; return warPetArrayExpHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public int warPetArrayLevel
        {
            get
            {
                return _warPetArrayLevel;
            }
            set
            {
                // Same store-then-flag order as warPetArrayExp; level and exp carry separate
                // flags, so either can be specified without the other.
                _warPetArrayLevel = value;
                warPetArrayLevelHasVal = true;
            }
        }
        public bool warPetArrayLevelSpecified { get { var value = warPetArrayLevel; return warPetArrayLevelHasVal; } }
        /// <summary>
        /// Tag 4 is the last field of this contract; a new member needs a number not used by tags 1
        /// to 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int warPetArrayAddRate
        {
            get
            {
                return _warPetArrayAddRate;
            }
            set
            {
                _warPetArrayAddRate = value;
                warPetArrayAddRateHasVal = true;
            }
        }
        /// <summary>
        /// Reports true after any assignment through warPetArrayAddRate, including 0, and false if
        /// only _warPetArrayAddRate was written.
        /// </summary>
        public bool warPetArrayAddRateSpecified { get { var value = warPetArrayAddRate; return warPetArrayAddRateHasVal; } }
    }
    /// <summary>
    /// Holds a single repeated member and no scalars, so it has no presence flags; an empty
    /// CombatPetUnits list means no units.
    /// </summary>
    [Message(2083)]
    [ProtoContract]
    public class WELTATROCombatPetSceneData
    {
        /// <summary>
        /// Each element is written as a nested CombatPetUnit message under tag 1, in list order.
        /// </summary>
        [ProtoMember(1)]
        public List<CombatPetUnit> CombatPetUnits = new List<CombatPetUnit>();
    }
    [Message(2084)]
    [ProtoContract]
    public class CombatPetUnit
    {
        /// <summary>
        /// The only presence flag in CombatPetUnit; the three lists need none because an empty list
        /// already expresses absence.
        /// </summary>
        private bool IsPassRewardHasVal;
        public bool _IsPassReward;
        /// <summary>
        /// PassListId, StarList and ChapterTreasure are independent repeated fields. Nothing here
        /// enforces equal lengths or ties an index in one list to the same index in another.
        /// </summary>
        [ProtoMember(1)]
        public List<int> PassListId = new List<int>();
        [ProtoMember(2)]
        public List<int> StarList = new List<int>();
        [ProtoMember(3)]
        public List<int> ChapterTreasure = new List<int>();
        [ProtoMember(4, IsRequired = true)]
        public bool IsPassReward
        {
            get
            {
                return _IsPassReward;
            }
            set
            {
                // For a bool, the flag is the only way to tell an explicit false from a member
                // never set, since both leave _IsPassReward false.
                _IsPassReward = value;
                IsPassRewardHasVal = true;
            }
        }
        /// <summary>
        /// True once IsPassReward has been assigned either value through the property.
        /// </summary>
        public bool IsPassRewardSpecified { get { var value = IsPassReward; return IsPassRewardHasVal; } }
    }
    /// <summary>
    /// Combines a list of WanGuMissionUnitData under tag 1 with four scalars under tags 2 to 5;
    /// each scalar keeps its own flag.
    /// </summary>
    [Message(2085)]
    [ProtoContract]
    public class WELTATROWanGuQiBaoMissionData
    {
        private bool ActStartIdHasVal;
        public int _ActStartId;
        private bool BaoXiangIdHasVal;
        public int _BaoXiangId;
        private bool BaoXiangNumHasVal;
        public int _BaoXiangNum;
        private bool ActStartTimeHasVal;
        /// <summary>
        /// ActStartTime is the only long in this class, so values beyond the int range fit here but
        /// not in the neighbouring int members.
        /// </summary>
        public long _ActStartTime;
        /// <summary>
        /// Each element carries its own Id, Progress and Status with separate presence flags;
        /// nothing here checks that Ids in the list are unique.
        /// </summary>
        [ProtoMember(1)]
        public List<WanGuMissionUnitData> MissionData = new List<WanGuMissionUnitData>();
        [ProtoMember(2, IsRequired = true)]
        public int ActStartId
        {
            get
            {
                return _ActStartId;
            }
            set
            {
                _ActStartId = value;
                ActStartIdHasVal = true;
            }
        }
        public bool ActStartIdSpecified { get { var value = ActStartId; return ActStartIdHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public int BaoXiangId
        {
            get
            {
                return _BaoXiangId;
            }
            set
            {
                _BaoXiangId = value;
                BaoXiangIdHasVal = true;
            }
        }
        public bool BaoXiangIdSpecified { get { var value = BaoXiangId; return BaoXiangIdHasVal; } }
        [ProtoMember(4, IsRequired = true)]
        public int BaoXiangNum
        {
            get
            {
                return _BaoXiangNum;
            }
            set
            {
                // A count set through the property, even 0, marks BaoXiangNum as specified
                // independently of BaoXiangId.
                _BaoXiangNum = value;
                BaoXiangNumHasVal = true;
            }
        }
        public bool BaoXiangNumSpecified { get { var value = BaoXiangNum; return BaoXiangNumHasVal; } }
        [ProtoMember(5, IsRequired = true)]
        public long ActStartTime
        {
            get
            {
                return _ActStartTime;
            }
            set
            {
                // Setting ActStartTime raises only its own flag; ActStartId is unaffected, so the
                // two can disagree in presence.
                _ActStartTime = value;
                ActStartTimeHasVal = true;
            }
        }
        public bool ActStartTimeSpecified { get { var value = ActStartTime; return ActStartTimeHasVal; } }
    }
    /// <summary>
    /// Element type of WELTATROWanGuQiBaoMissionData.MissionData, with three required ints under
    /// tags 1 to 3.
    /// </summary>
    [Message(2086)]
    [ProtoContract]
    public class WanGuMissionUnitData
    {
        /// <summary>
        /// Starts false, so a freshly constructed element reports IdSpecified false until Id is
        /// assigned through the property.
        /// </summary>
        private bool IdHasVal;
        public int _Id;
        private bool ProgressHasVal;
        public int _Progress;
        private bool StatusHasVal;
        public int _Status;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var value = Id; return IdHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public int Progress
        {
            get
            {
                return _Progress;
            }
            set
            {
                _Progress = value;
                ProgressHasVal = true;
            }
        }
        /// <summary>
        /// Progress and Status are plain ints; no range or relation between them is checked in this
        /// class.
        /// </summary>
        public bool ProgressSpecified { get { var value = Progress; return ProgressHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified { get { var value = Status; return StatusHasVal; } }
    }
    /// <summary>
    /// Tags are not in declaration order here: the list uses tag 3 while CurExp and CurLevel use 1
    /// and 2, and the bool and world level use 4 and 5. The wire tag, not the position in the file,
    /// identifies each field.
    /// </summary>
    [Message(2087)]
    [ProtoContract]
    public class WELTATROWanGuQiBaoPropData
    {
        private bool CurExpHasVal;
        public int _CurExp;
        private bool CurLevelHasVal;
        public int _CurLevel;
        /// <summary>
        /// Presence flag for the bool OpenHightReward; it distinguishes an explicit false from a
        /// member never set.
        /// </summary>
        private bool OpenHightRewardHasVal;
        public bool _OpenHightReward;
        private bool ActStartWorldLvlHasVal;
        public int _ActStartWorldLvl;
        /// <summary>
        /// Tag 3 belongs to this list even though it is declared before the tag 1 and 2 members;
        /// renumbering to match declaration order would change the wire format.
        /// </summary>
        [ProtoMember(3)]
        public List<WanGuPropLevelData> PropLevelData = new List<WanGuPropLevelData>();
        [ProtoMember(1, IsRequired = true)]
        public int CurExp
        {
            get
            {
                return _CurExp;
            }
            set
            {
                _CurExp = value;
                CurExpHasVal = true;
            }
        }
        public bool CurExpSpecified { get { var value = CurExp; return CurExpHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public int CurLevel
        {
            get
            {
                return _CurLevel;
            }
            set
            {
                _CurLevel = value;
                // CurLevel and CurExp are set independently; nothing here derives one from the
                // other or bounds either.
                CurLevelHasVal = true;
            }
        }
        public bool CurLevelSpecified { get { var value = CurLevel; return CurLevelHasVal; } }
        [ProtoMember(4, IsRequired = true)]
        public bool OpenHightReward
        {
            get
            {
                return _OpenHightReward;
            }
            set
            {
                _OpenHightReward = value;
                OpenHightRewardHasVal = true;
            }
        }
        public bool OpenHightRewardSpecified { get { var value = OpenHightReward; return OpenHightRewardHasVal; } }
        [ProtoMember(5, IsRequired = true)]
        public int ActStartWorldLvl
        {
            get
            {
                return _ActStartWorldLvl;
            }
            set
            {
                _ActStartWorldLvl = value;
                ActStartWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Reports true once ActStartWorldLvl has been assigned through the property, whatever the
        /// value.
        /// </summary>
        public bool ActStartWorldLvlSpecified { get { var value = ActStartWorldLvl; return ActStartWorldLvlHasVal; } }
    }
    /// <summary>
    /// Nested inside WELTATROWanGuQiBaoPropData's list. Each level entry carries two reward flags, each
    /// with its own specified state.
    /// </summary>
    [Message(2088)]
    [ProtoContract]
    public class WanGuPropLevelData
    {
        /// <summary>
        /// Level is stored per element; nothing here checks that Level values across the parent
        /// list are unique or sorted.
        /// </summary>
        private bool LevelHasVal;
        public int _Level;
        private bool LowRewardStatusHasVal;
        public bool _LowRewardStatus;
        private bool HighRewardStatusHasVal;
        public bool _HighRewardStatus;
        [ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var value = Level; return LevelHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public bool LowRewardStatus
        {
            get
            {
                return _LowRewardStatus;
            }
            set
            {
                _LowRewardStatus = value;
                // LowRewardStatus and HighRewardStatus each raise only their own flag, so one can
                // be specified while the other is not.
                LowRewardStatusHasVal = true;
            }
        }
        public bool LowRewardStatusSpecified { get { var value = LowRewardStatus; return LowRewardStatusHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public bool HighRewardStatus
        {
            get
            {
                return _HighRewardStatus;
            }
            set
            {
                _HighRewardStatus = value;
                HighRewardStatusHasVal = true;
            }
        }
        public bool HighRewardStatusSpecified { get { var value = HighRewardStatus; return HighRewardStatusHasVal; } }
    }
    /// <summary>
    /// Ten members under tags 1 to 10, all required, mixing long ids and times, int levels and two
    /// strings whose Specified checks also test for null.
    /// </summary>
    [Message(2089)]
    [ProtoContract]
    public class WELTATROZhanJiaPlayerData
    {
        private bool charguidHasVal;
        public long _charguid;
        private bool char_nameHasVal;
        /// <summary>
        /// String backing field starts null, so char_nameSpecified is false both before assignment
        /// and after a direct write to this field.
        /// </summary>
        public string _char_name;
        private bool ChangeJobIdHasVal;
        public int _ChangeJobId;
        private bool MenPaiHasVal;
        public int _MenPai;
        private bool VipLvlHasVal;
        public int _VipLvl;
        private bool WorldHasVal;
        public string _World;
        private bool PassTimeHasVal;
        public long _PassTime;
        private bool FightPowerHasVal;
        public long _FightPower;
        private bool TowerLevelHasVal;
        public int _TowerLevel;
        private bool WingIdHasVal;
        public int _WingId;
        [ProtoMember(1, IsRequired = true)]
        public long charguid
        {
            get
            {
                return _charguid;
            }
            set
            {
                _charguid = value;
                charguidHasVal = true;
            }
        }
        public bool charguidSpecified { get { var value = charguid; return charguidHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public string char_name
        {
            get
            {
                return _char_name;
            }
            set
            {
                _char_name = value;
                char_nameHasVal = true;
            }
        }
        /// <summary>
        /// Requires both a non-null value and the flag. Setting char_name = null raises the flag
        /// yet still reports false, so a null name is not treated as present.
        /// </summary>
        public bool char_nameSpecified { get { return char_name != null && char_nameHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public int ChangeJobId
        {
            get
            {
                return _ChangeJobId;
            }
            set
            {
                _ChangeJobId = value;
                ChangeJobIdHasVal = true;
            }
        }
        public bool ChangeJobIdSpecified { get { var value = ChangeJobId; return ChangeJobIdHasVal; } }
        [ProtoMember(4, IsRequired = true)]
        public int MenPai
        {
            get
            {
                return _MenPai;
            }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified { get { var value = MenPai; return MenPaiHasVal; } }
        [ProtoMember(5, IsRequired = true)]
        public int VipLvl
        {
            get
            {
                return _VipLvl;
            }
            set
            {
                _VipLvl = value;
                VipLvlHasVal = true;
            }
        }
        public bool VipLvlSpecified { get { var value = VipLvl; return VipLvlHasVal; } }
        [ProtoMember(6, IsRequired = true)]
        public string World
        {
            get
            {
                return _World;
            }
            set
            {
                _World = value;
                WorldHasVal = true;
            }
        }
        /// <summary>
        /// Same rule as char_name: World counts as specified only when assigned through the
        /// property and not null.
        /// </summary>
        public bool WorldSpecified { get { return World != null && WorldHasVal; } }
        [ProtoMember(7, IsRequired = true)]
        public long PassTime
        {
            get
            {
                return _PassTime;
            }
            set
            {
                // PassTime and FightPower are longs, unlike the int members around them, and are
                // stored as given with no range check.
                _PassTime = value;
                PassTimeHasVal = true;
            }
        }
        public bool PassTimeSpecified { get { var value = PassTime; return PassTimeHasVal; } }
        [ProtoMember(8, IsRequired = true)]
        public long FightPower
        {
            get
            {
                return _FightPower;
            }
            set
            {
                _FightPower = value;
                FightPowerHasVal = true;
            }
        }
        public bool FightPowerSpecified { get { var value = FightPower; return FightPowerHasVal; } }
        [ProtoMember(9, IsRequired = true)]
        public int TowerLevel
        {
            get
            {
                return _TowerLevel;
            }
            set
            {
                _TowerLevel = value;
                TowerLevelHasVal = true;
            }
        }
        public bool TowerLevelSpecified { get { var value = TowerLevel; return TowerLevelHasVal; } }
        [ProtoMember(10, IsRequired = true)]
        public int WingId
        {
            get
            {
                return _WingId;
            }
            set
            {
                _WingId = value;
                WingIdHasVal = true;
            }
        }
        /// <summary>
        /// Reports the flag for WingId, the last tag of this contract; a new member needs tag 11 or
        /// higher.
        /// </summary>
        public bool WingIdSpecified { get { var value = WingId; return WingIdHasVal; } }
    }
    /// <summary>
    /// Holds two guid lists and two nested camp records, all marked IsRequired = false, unlike the
    /// required members earlier in the file.
    /// </summary>
    [Message(2090)]
    [ProtoContract]
    public class WELTATROBattlefieldPlayerData
    {
        /// <summary>
        /// Presence flag for the red camp reference; it is raised by any assignment through the
        /// property, including null.
        /// </summary>
        private bool RedBattlefieldCampDataHasVal;
        public WELTATROBattlefieldCampData _RedBattlefieldCampData;
        private bool BlueBattlefieldCampDataHasVal;
        public WELTATROBattlefieldCampData _BlueBattlefieldCampData;
        /// <summary>
        /// RedPlayerGuidList and BluePlayerGuidList are separate repeated fields; nothing here
        /// stops the same guid from appearing in both.
        /// </summary>
        [ProtoMember(1)]
        public List<long> RedPlayerGuidList = new List<long>();
        [ProtoMember(2)]
        public List<long> BluePlayerGuidList = new List<long>();
        /// <summary>
        /// The nested camp is written as a WELTATROBattlefieldCampData message under tag 3 when
        /// present.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public WELTATROBattlefieldCampData RedBattlefieldCampData
        {
            get
            {
                return _RedBattlefieldCampData;
            }
            set
            {
                _RedBattlefieldCampData = value;
                RedBattlefieldCampDataHasVal = true;
            }
        }
        /// <summary>
        /// Needs both a non-null camp and the flag, so assigning null through the property leaves
        /// this false.
        /// </summary>
        public bool RedBattlefieldCampDataSpecified { get { return RedBattlefieldCampData != null && RedBattlefieldCampDataHasVal; } }
        [ProtoMember(4, IsRequired = false)]
        public WELTATROBattlefieldCampData BlueBattlefieldCampData
        {
            get
            {
                return _BlueBattlefieldCampData;
            }
            set
            {
                _BlueBattlefieldCampData = value;
                BlueBattlefieldCampDataHasVal = true;
            }
        }
        /// <summary>
        /// Blue camp presence is tracked apart from red, so either camp can be present alone.
        /// </summary>
        public bool BlueBattlefieldCampDataSpecified { get { return BlueBattlefieldCampData != null && BlueBattlefieldCampDataHasVal; } }
    }
    /// <summary>
    /// Two optional ints and a role list; the list is declared after the scalars and carries tag 3.
    /// </summary>
    [Message(2091)]
    [ProtoContract]
    public class WELTATROBattlefieldCampData
    {
        private bool CampLevelHasVal;
        public int _CampLevel;
        private bool BuildNumHasVal;
        public int _BuildNum;
        [ProtoMember(1, IsRequired = false)]
        public int CampLevel
        {
            get
            {
                return _CampLevel;
            }
            set
            {
                _CampLevel = value;
                // The flag is raised on every assignment through CampLevel, so CampLevelSpecified
                // is true even for 0.
                CampLevelHasVal = true;
            }
        }
        public bool CampLevelSpecified { get { var value = CampLevel; return CampLevelHasVal; } }
        [ProtoMember(2, IsRequired = false)]
        public int BuildNum
        {
            get
            {
                return _BuildNum;
            }
            set
            {
                _BuildNum = value;
                BuildNumHasVal = true;
            }
        }
        public bool BuildNumSpecified { get { var value = BuildNum; return BuildNumHasVal; } }
        /// <summary>
        /// Each element is a nested WELTATROBattlefieldCampRoleData; the list starts empty and has
        /// no presence flag.
        /// </summary>
        [ProtoMember(3)]
        public List<WELTATROBattlefieldCampRoleData> BattlefieldCampRoleDataList = new List<WELTATROBattlefieldCampRoleData>();
    }
    /// <summary>
    /// Element type of the camp role list: three optional ints under tags 1 to 3, each with its own
    /// flag.
    /// </summary>
    [Message(2092)]
    [ProtoContract]
    public class WELTATROBattlefieldCampRoleData
    {
        private bool RoleBaseIdHasVal;
        public int _RoleBaseId;
        private bool StatusHasVal;
        public int _Status;
        private bool ObjIdHasVal;
        public int _ObjId;
        /// <summary>
        /// IsRequired = false like the rest of the battlefield types; presence is still reported
        /// through RoleBaseIdSpecified.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int RoleBaseId
        {
            get
            {
                return _RoleBaseId;
            }
            set
            {
                _RoleBaseId = value;
                RoleBaseIdHasVal = true;
            }
        }
        public bool RoleBaseIdSpecified { get { var value = RoleBaseId; return RoleBaseIdHasVal; } }
        [ProtoMember(2, IsRequired = false)]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                StatusHasVal = true;
            }
        }
        public bool StatusSpecified { get { var value = Status; return StatusHasVal; } }
        [ProtoMember(3, IsRequired = false)]
        public int ObjId
        {
            get
            {
                return _ObjId;
            }
            set
            {
                _ObjId = value;
                ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified { get { var value = ObjId; return ObjIdHasVal; } }
    }
    /// <summary>
    /// Four optional int counters and no lists or nested messages; each is flagged separately.
    /// </summary>
    [Message(2093)]
    [ProtoContract]
    public class WELTATROBattlefieldData
    {
        private bool CollectNumHasVal;
        public int _CollectNum;
        private bool SeniorCollectNumHasVal;
        public int _SeniorCollectNum;
        private bool SubmitTypeHasVal;
        public int _SubmitType;
        private bool KillBossNumHasVal;
        public int _KillBossNum;
        [ProtoMember(1, IsRequired = false)]
        public int CollectNum
        {
            get
            {
                return _CollectNum;
            }
            set
            {
                _CollectNum = value;
                CollectNumHasVal = true;
            }
        }
        public bool CollectNumSpecified { get { var value = CollectNum; return CollectNumHasVal; } }
        [ProtoMember(2, IsRequired = false)]
        public int SeniorCollectNum
        {
            get
            {
                return _SeniorCollectNum;
            }
            set
            {
                _SeniorCollectNum = value;
                SeniorCollectNumHasVal = true;
            }
        }
        public bool SeniorCollectNumSpecified { get { var value = SeniorCollectNum; return SeniorCollectNumHasVal; } }
        /// <summary>
        /// SubmitType is stored as given; no set of allowed values is checked in this class.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public int SubmitType
        {
            get
            {
                return _SubmitType;
            }
            set
            {
                _SubmitType = value;
                SubmitTypeHasVal = true;
            }
        }
        public bool SubmitTypeSpecified { get { var value = SubmitType; return SubmitTypeHasVal; } }
        [ProtoMember(4, IsRequired = false)]
        public int KillBossNum
        {
            get
            {
                return _KillBossNum;
            }
            set
            {
                _KillBossNum = value;
                KillBossNumHasVal = true;
            }
        }
        public bool KillBossNumSpecified { get { var value = KillBossNum; return KillBossNumHasVal; } }
    }
    /// <summary>
    /// The contract's only member uses tag 3, and tags 1 and 2 are not used here, so existing data
    /// expects the list under 3.
    /// </summary>
    [Message(2094)]
    [ProtoContract]
    public class WELTATROSoulPowerData
    {
        [ProtoMember(3)]
        public List<SoulPowerDataUnit> PowerDataUnit = new List<SoulPowerDataUnit>();
    }
    /// <summary>
    /// Element of WELTATROSoulPowerData.PowerDataUnit, with Id, Level and Step as required ints
    /// under tags 1 to 3.
    /// </summary>
    [Message(2095)]
    [ProtoContract]
    public class SoulPowerDataUnit
    {
        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        private bool StepHasVal;
        public int _Step;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var value = Id; return IdHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var value = Level; return LevelHasVal; } }
        /// <summary>
        /// Step and Level are independent ints; nothing here bounds Step or ties it to Level.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Step
        {
            get
            {
                return _Step;
            }
            set
            {
                _Step = value;
                StepHasVal = true;
            }
        }
        public bool StepSpecified { get { var value = Step; return StepHasVal; } }
    }
    /// <summary>
    /// Two lists under tags 1 and 2, two nested reference members under tags 3 and 4, and five
    /// scalars under tags 5 to 9, all scalars and references marked IsRequired = true.
    /// </summary>
    [Message(2096)]
    [ProtoContract]
    public class WELTATROXingYunUserData
    {
        /// <summary>
        /// Presence flag for the nested guide-event reference; assigning null through the property
        /// raises it, but XingYunGuideEventDataSpecified still reports false.
        /// </summary>
        private bool XingYunGuideEventDataHasVal;
        public WELTATROXingYunGuideEventData _XingYunGuideEventData;
        private bool XingYunBlessEventDataHasVal;
        public WELTATROXingYunBlessEventData _XingYunBlessEventData;
        private bool XingYunCurLuckyValueHasVal;
        public int _XingYunCurLuckyValue;
        private bool XingYunDailyFortuneHasVal;
        public int _XingYunDailyFortune;
        private bool XingYunTotalFortuneHasVal;
        public int _XingYunTotalFortune;
        private bool XingYunExtraCountHasVal;
        public int _XingYunExtraCount;
        private bool IsGuideEventAcceptHasVal;
        public bool _IsGuideEventAccept;
        [ProtoMember(1)]
        public List<WELTATROXingYunMissionData> XingYunMissionList = new List<WELTATROXingYunMissionData>();
        /// <summary>
        /// Elements are WELTATROExtractXingYunGuideEventData; the list starts empty, and its length
        /// is not tied to XingYunExtraCount in this class.
        /// </summary>
        [ProtoMember(2)]
        public List<WELTATROExtractXingYunGuideEventData> ExtraGuideEventData = new List<WELTATROExtractXingYunGuideEventData>();
        [ProtoMember(3, IsRequired = true)]
        public WELTATROXingYunGuideEventData XingYunGuideEventData
        {
            get
            {
                return _XingYunGuideEventData;
            }
            set
            {
                _XingYunGuideEventData = value;
                XingYunGuideEventDataHasVal = true;
            }
        }
        /// <summary>
        /// True only when the nested guide-event object is non-null and was assigned through the
        /// property.
        /// </summary>
        public bool XingYunGuideEventDataSpecified { get { return XingYunGuideEventData != null && XingYunGuideEventDataHasVal; } }
        [ProtoMember(4, IsRequired = true)]
        public WELTATROXingYunBlessEventData XingYunBlessEventData
        {
            get
            {
                return _XingYunBlessEventData;
            }
            set
            {
                _XingYunBlessEventData = value;
                XingYunBlessEventDataHasVal = true;
            }
        }
        /// <summary>
        /// Same null-and-flag rule as the guide-event member, tracked separately, so the two nested
        /// records can differ in presence.
        /// </summary>
        public bool XingYunBlessEventDataSpecified { get { return XingYunBlessEventData != null && XingYunBlessEventDataHasVal; } }
        [ProtoMember(5, IsRequired = true)]
        public int XingYunCurLuckyValue
        {
            get
            {
                return _XingYunCurLuckyValue;
            }
            set
            {
                _XingYunCurLuckyValue = value;
                XingYunCurLuckyValueHasVal = true;
            }
        }
        /// <summary>
        /// The lucky value, daily fortune and total fortune are independent ints; nothing here
        /// keeps one as the sum or bound of another.
        /// </summary>
        public bool XingYunCurLuckyValueSpecified { get { var value = XingYunCurLuckyValue; return XingYunCurLuckyValueHasVal; } }
        [ProtoMember(6, IsRequired = true)]
        public int XingYunDailyFortune
        {
            get
            {
                return _XingYunDailyFortune;
            }
            set
            {
                _XingYunDailyFortune = value;
                XingYunDailyFortuneHasVal = true;
            }
        }
        public bool XingYunDailyFortuneSpecified { get { var value = XingYunDailyFortune; return XingYunDailyFortuneHasVal; } }
        [ProtoMember(7, IsRequired = true)]
        public int XingYunTotalFortune
        {
            get
            {
                return _XingYunTotalFortune;
            }
            set
            {
                _XingYunTotalFortune = value;
                XingYunTotalFortuneHasVal = true;
            }
        }
        public bool XingYunTotalFortuneSpecified { get { var value = XingYunTotalFortune; return XingYunTotalFortuneHasVal; } }
        [ProtoMember(8, IsRequired = true)]
        public int XingYunExtraCount
        {
            get
            {
                return _XingYunExtraCount;
            }
            set
            {
                _XingYunExtraCount = value;
                XingYunExtraCountHasVal = true;
            }
        }
        public bool XingYunExtraCountSpecified { get { var value = XingYunExtraCount; return XingYunExtraCountHasVal; } }
        [ProtoMember(9, IsRequired = true)]
        public bool IsGuideEventAccept
        {
            get
            {
                return _IsGuideEventAccept;
            }
            set
            {
                _IsGuideEventAccept = value;
                IsGuideEventAcceptHasVal = true;
            }
        }
        /// <summary>
        /// Presence of the bool IsGuideEventAccept; an explicit false reports true here, a
        /// never-set member reports false.
        /// </summary>
        public bool IsGuideEventAcceptSpecified { get { var value = IsGuideEventAccept; return IsGuideEventAcceptHasVal; } }
    }
    /// <summary>
    /// Element type of XingYunMissionList: three required ints under tags 1 to 3.
    /// </summary>
    [Message(2097)]
    [ProtoContract]
    public class WELTATROXingYunMissionData
    {
        private bool XingYunMissionIdHasVal;
        public int _XingYunMissionId;
        private bool IsFinishStateHasVal;
        public int _IsFinishState;
        private bool CurProgressHasVal;
        public int _CurProgress;
        [ProtoMember(1, IsRequired = true)]
        public int XingYunMissionId
        {
            get
            {
                return _XingYunMissionId;
            }
            set
            {
                _XingYunMissionId = value;
                XingYunMissionIdHasVal = true;
            }
        }
        public bool XingYunMissionIdSpecified { get { var value = XingYunMissionId; return XingYunMissionIdHasVal; } }
        /// <summary>
        /// IsFinishState is an int rather than a bool, so it can hold more than two states; no
        /// allowed range is checked here.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int IsFinishState
        {
            get
            {
                return _IsFinishState;
            }
            set
            {
                _IsFinishState = value;
                IsFinishStateHasVal = true;
            }
        }
        public bool IsFinishStateSpecified { get { var value = IsFinishState; return IsFinishStateHasVal; } }
        [ProtoMember(3, IsRequired = true)]
        public int CurProgress
        {
            get
            {
                return _CurProgress;
            }
            set
            {
                _CurProgress = value;
                CurProgressHasVal = true;
            }
        }
        public bool CurProgressSpecified { get { var value = CurProgress; return CurProgressHasVal; } }
    }
    /// <summary>
    /// Elements of WELTATROXingYunUserData.ExtraGuideEventData under tag 2. The pairing of event id and
    /// fortune value is kept per element, not across lists.
    /// </summary>
    [Message(2098)]
    [ProtoContract]
    public class WELTATROExtractXingYunGuideEventData
    {
        /// <summary>
        /// Each element keeps its own flags, so an element can have ExtraEventId specified while
        /// ExtraFortuneValue is not.
        /// </summary>
        private bool ExtraEventIdHasVal;
        public int _ExtraEventId;
        private bool ExtraFortuneValueHasVal;
        public int _ExtraFortuneValue;
        [ProtoMember(1, IsRequired = true)]
        public int ExtraEventId
        {
            get
            {
                return _ExtraEventId;
            }
            set
            {
                _ExtraEventId = value;
                ExtraEventIdHasVal = true;
            }
        }
        public bool ExtraEventIdSpecified { get { var value = ExtraEventId; return ExtraEventIdHasVal; } }
        [ProtoMember(2, IsRequired = true)]
        public int ExtraFortuneValue
        {
            get
            {
                return _ExtraFortuneValue;
            }
            set
            {
                _ExtraFortuneValue = value;
                ExtraFortuneValueHasVal = true;
            }
        }
        /// <summary>
        /// Reports the flag for the last member of the file's last contract; set only through
        /// ExtraFortuneValue.
        /// </summary>
        public bool ExtraFortuneValueSpecified { get { var value = ExtraFortuneValue; return ExtraFortuneValueHasVal; } }
    }
}
