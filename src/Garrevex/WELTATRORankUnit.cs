/*
 * Defines one ranking entry, message 1892, with seventeen fields. Guid, RankId and Group are under
 * IsRequired tags 1 to 3, and fourteen IsRequired = false fields follow under tags 4 to 17: four
 * strings, nine ints and one long. Every field has a private flag raised only by its setter and a
 * read-only Specified property that protobuf-net checks before writing. For the four string
 * fields, Specified also requires a non-null value, so assigning null raises the flag but still
 * leaves the field unwritten.
 */
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATRORankUnit is one entry on a ranking board. Tags 1–3 carry Guid, RankId and Group, and the
    /// rest are optional extras.
    /// </summary>
    [global::MessageAttribute((ushort)1892)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORankUnit
    {
        private bool GuidHasVal = false;
        /// <summary>
        /// Public but has no ProtoMember, so assigning it directly leaves GuidSpecified false and
        /// the value unsent.
        /// </summary>
        public long _Guid = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get => _Guid;
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified => GuidHasVal;
        /// <summary>
        /// RankId and Group each have their own flag, so a unit with only Guid assigned writes tag
        /// 1 alone.
        /// </summary>
        private bool RankIdHasVal = false;
        public int _RankId = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int RankId
        {
            get => _RankId;
            set
            {
                _RankId = value;
                RankIdHasVal = true;
            }
        }
        public bool RankIdSpecified => RankIdHasVal;
        private bool GroupHasVal = false;
        public int _Group = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Group
        {
            get => _Group;
            set
            {
                _Group = value;
                GroupHasVal = true;
            }
        }
        public bool GroupSpecified => GroupHasVal;
        /// <summary>
        /// Raised by any assignment through StrParam1, null included, and never cleared. That is
        /// why StrParam1Specified also tests for null.
        /// </summary>
        private bool StrParam1HasVal = false;
        public string _StrParam1 = default;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public string StrParam1
        {
            get => _StrParam1;
            set
            {
                _StrParam1 = value;
                StrParam1HasVal = true;
            }
        }
        /// <summary>
        /// Worked case: setting StrParam1 = null on a new unit makes the flag true but this
        /// property false, so nothing is written. Setting StrParam1 = "abc" makes both true.
        /// Setting it back to null turns this property false again, even though the flag stays
        /// true.
        /// </summary>
        public bool StrParam1Specified => StrParam1 != null && StrParam1HasVal;

        private bool StrParam2HasVal = false;
        public string _StrParam2 = default;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public string StrParam2
        {
            get => _StrParam2;
            set
            {
                _StrParam2 = value;
                StrParam2HasVal = true;
            }
        }
        public bool StrParam2Specified => StrParam2 != null && StrParam2HasVal;

        private bool StrParam3HasVal = false;
        public string _StrParam3 = default;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public string StrParam3
        {
            get => _StrParam3;
            set
            {
                _StrParam3 = value;
                StrParam3HasVal = true;
            }
        }
        public bool StrParam3Specified => StrParam3 != null && StrParam3HasVal;

        /// <summary>
        /// IntParam1 through IntParam4 and LongParam1 have no null case. Once any value, 0
        /// included, has been assigned, the Specified property is true.
        /// </summary>
        private bool IntParam1HasVal = false;
        public int _IntParam1 = default;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public int IntParam1
        {
            get => _IntParam1;
            set
            {
                _IntParam1 = value;
                IntParam1HasVal = true;
            }
        }
        public bool IntParam1Specified => IntParam1HasVal;
        private bool IntParam2HasVal = false;
        public int _IntParam2 = default;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
        public int IntParam2
        {
            get => _IntParam2;
            set
            {
                _IntParam2 = value;
                IntParam2HasVal = true;
            }
        }
        public bool IntParam2Specified => IntParam2HasVal;
        private bool IntParam3HasVal = false;
        public int _IntParam3 = default;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
        public int IntParam3
        {
            get => _IntParam3;
            set
            {
                _IntParam3 = value;
                IntParam3HasVal = true;
            }
        }
        public bool IntParam3Specified => IntParam3HasVal;
        private bool IntParam4HasVal = false;
        public int _IntParam4 = default;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
        public int IntParam4
        {
            get => _IntParam4;
            set
            {
                _IntParam4 = value;
                IntParam4HasVal = true;
            }
        }
        public bool IntParam4Specified => IntParam4HasVal;
        private bool LongParam1HasVal = false;
        public long _LongParam1 = default;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false)]
        public long LongParam1
        {
            get => _LongParam1;
            set
            {
                _LongParam1 = value;
                LongParam1HasVal = true;
            }
        }
        public bool LongParam1Specified => LongParam1HasVal;
        /// <summary>
        /// RealmLvl, VipLvl and Level enforce no range; negative or very large ints pass through
        /// their setters unchanged.
        /// </summary>
        private bool RealmLvlHasVal = false;
        public int _RealmLvl = default;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false)]
        public int RealmLvl
        {
            get => _RealmLvl;
            set
            {
                _RealmLvl = value;
                RealmLvlHasVal = true;
            }
        }
        public bool RealmLvlSpecified => RealmLvlHasVal;
        private bool VipLvlHasVal = false;
        public int _VipLvl = default;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false)]
        public int VipLvl
        {
            get => _VipLvl;
            set
            {
                _VipLvl = value;
                VipLvlHasVal = true;
            }
        }
        public bool VipLvlSpecified => VipLvlHasVal;
        private bool LevelHasVal = false;
        public int _Level = default;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false)]
        public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified => LevelHasVal;
        private bool SexHasVal = false;
        public int _Sex = default;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false)]
        public int Sex
        {
            get => _Sex;
            set
            {
                _Sex = value;
                SexHasVal = true;
            }
        }
        public bool SexSpecified => SexHasVal;
        /// <summary>
        /// HeadPeiShiId is a plain int with its own flag; this class does not compare it against
        /// any other decoration id.
        /// </summary>
        private bool HeadPeiShiIdHasVal = false;
        public int _HeadPeiShiId = default;
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false)]
        public int HeadPeiShiId
        {
            get => _HeadPeiShiId;
            set
            {
                _HeadPeiShiId = value;
                HeadPeiShiIdHasVal = true;
            }
        }
        public bool HeadPeiShiIdSpecified => HeadPeiShiIdHasVal;
        /// <summary>
        /// GuildName follows the same null rule as the StrParam fields. Assigning null raises
        /// GuildNameHasVal, but GuildNameSpecified stays false.
        /// </summary>
        private bool GuildNameHasVal = false;
        public string _GuildName = default;
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false)]
        public string GuildName
        {
            get => _GuildName;
            set
            {
                _GuildName = value;
                GuildNameHasVal = true;
            }
        }
        /// <summary>
        /// Reads through the GuildName getter, which returns _GuildName unchanged, so writing
        /// _GuildName directly still affects the null test here but not the flag.
        /// </summary>
        public bool GuildNameSpecified => GuildName != null && GuildNameHasVal;
    }
}
