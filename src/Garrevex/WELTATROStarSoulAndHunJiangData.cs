/*
 * Aggregates four repeated lists of nested messages under tags 1 to 4: WELTATROStarSoulDataUnit,
 * WELTATROHunJiangShangZhenUnit, WELTATROHunJiangItemUnit and WELTATROHunJiangJiBanUnit. Six
 * required scalars follow under tags 5 to 10. Item records can appear at two depths, directly in
 * the bag list and inside each slot entry's EquipList. Every scalar stores its value in a public
 * backing field and raises a private HasVal flag from its setter, and its Specified property
 * returns that flag. Because they are required, the scalars are written even when they hold 0.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2036)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROStarSoulAndHunJiangData
    {
        private bool HunJiangXunBaoValueHasVal;
        public int _HunJiangXunBaoValue;
        private bool HunJiangXunBaoAdvanceValueHasVal;
        public int _HunJiangXunBaoAdvanceValue;
        private bool HunJiangXunBaoFreeCountHasVal;
        public int _HunJiangXunBaoFreeCount;
        /// <summary>
        /// HunJiangXunBaoLastFreeTime is the only long scalar in this message; the rest are ints.
        /// </summary>
        private bool HunJiangXunBaoLastFreeTimeHasVal;
        public long _HunJiangXunBaoLastFreeTime;
        private bool HunJiangJuHunFreeCountHasVal;
        public int _HunJiangJuHunFreeCount;
        private bool HunJiangJuHunLeftCountHasVal;
        public int _HunJiangJuHunLeftCount;
        /// <summary>
        /// All four lists start empty and non-null; reading appends nested messages to them, and
        /// writing an empty one adds nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<WELTATROStarSoulDataUnit> StarSoulData = new List<WELTATROStarSoulDataUnit>();

        /// <summary>
        /// Each entry here can carry its own EquipList, so items nest two levels deep under this
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATROHunJiangShangZhenUnit> HunJiangShangZhenList = new List<WELTATROHunJiangShangZhenUnit>();

        /// <summary>
        /// HunJiangBagList uses the same item type as WELTATROHunJiangShangZhenUnit.EquipList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<WELTATROHunJiangItemUnit> HunJiangBagList = new List<WELTATROHunJiangItemUnit>();

        /// <summary>
        /// Tag 4 is the last list; the scalars begin at tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<WELTATROHunJiangJiBanUnit> HunJiangJiBanList = new List<WELTATROHunJiangJiBanUnit>();

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int HunJiangXunBaoValue
        {
            get { return _HunJiangXunBaoValue; }
            set
            {
                _HunJiangXunBaoValue = value;
                HunJiangXunBaoValueHasVal = true;
            }
        }
        public bool HunJiangXunBaoValueSpecified { get { var dummy = HunJiangXunBaoValue; return HunJiangXunBaoValueHasVal; } }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int HunJiangXunBaoAdvanceValue
        {
            get { return _HunJiangXunBaoAdvanceValue; }
            set
            {
                _HunJiangXunBaoAdvanceValue = value;
                HunJiangXunBaoAdvanceValueHasVal = true;
            }
        }
        public bool HunJiangXunBaoAdvanceValueSpecified { get { var dummy = HunJiangXunBaoAdvanceValue; return HunJiangXunBaoAdvanceValueHasVal; } }

        /// <summary>
        /// The count ints under tags 7, 9 and 10 have no bound in this class; negative values are
        /// accepted and, as int32 varints, take ten bytes each on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int HunJiangXunBaoFreeCount
        {
            get { return _HunJiangXunBaoFreeCount; }
            set
            {
                _HunJiangXunBaoFreeCount = value;
                HunJiangXunBaoFreeCountHasVal = true;
            }
        }
        public bool HunJiangXunBaoFreeCountSpecified { get { var dummy = HunJiangXunBaoFreeCount; return HunJiangXunBaoFreeCountHasVal; } }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long HunJiangXunBaoLastFreeTime
        {
            get { return _HunJiangXunBaoLastFreeTime; }
            set
            {
                _HunJiangXunBaoLastFreeTime = value;
                HunJiangXunBaoLastFreeTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the setter flag, not the time value, so a 0 stored by an explicit assignment
        /// still yields true.
        /// </summary>
        public bool HunJiangXunBaoLastFreeTimeSpecified { get { var dummy = HunJiangXunBaoLastFreeTime; return HunJiangXunBaoLastFreeTimeHasVal; } }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int HunJiangJuHunFreeCount
        {
            get { return _HunJiangJuHunFreeCount; }
            set
            {
                _HunJiangJuHunFreeCount = value;
                HunJiangJuHunFreeCountHasVal = true;
            }
        }
        public bool HunJiangJuHunFreeCountSpecified { get { var dummy = HunJiangJuHunFreeCount; return HunJiangJuHunFreeCountHasVal; } }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int HunJiangJuHunLeftCount
        {
            get { return _HunJiangJuHunLeftCount; }
            set
            {
                _HunJiangJuHunLeftCount = value;
                HunJiangJuHunLeftCountHasVal = true;
            }
        }
        public bool HunJiangJuHunLeftCountSpecified { get { var dummy = HunJiangJuHunLeftCount; return HunJiangJuHunLeftCountHasVal; } }

    }
}
