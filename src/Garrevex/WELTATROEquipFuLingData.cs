/*
 * Carries a repeated list of WELTATROEquipFuLingUnit messages under tag 1, plus two int levels and
 * two long point totals under tags 2 to 5. The scalars use the flag-and-setter pattern, so each
 * XSpecified getter answers whether that property's setter has run since construction.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 附灵数据(1991)
    [Message(1991)]
    [ProtoContract]
    public class WELTATROEquipFuLingData
    {
        /// <summary>
        /// Initialized to an empty list; it stays non-null unless a caller assigns null.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROEquipFuLingUnit> UnitList = new List<WELTATROEquipFuLingUnit>();
        private bool HuLingGongLevelHasVal = false;
        public int _HuLingGongLevel = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int HuLingGongLevel
        {
            get{ return _HuLingGongLevel;}
            set { _HuLingGongLevel = value;HuLingGongLevelHasVal = true; }
        }
        public bool HuLingGongLevelSpecified
        {
            get { int _v = HuLingGongLevel; return HuLingGongLevelHasVal; }

        }
        private bool HuLingYuLevelHasVal = false;
        public int _HuLingYuLevel = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int HuLingYuLevel
        {
            get{ return _HuLingYuLevel;}
            set { _HuLingYuLevel = value;HuLingYuLevelHasVal = true; }
        }
        public bool HuLingYuLevelSpecified
        {
            get { int _v = HuLingYuLevel; return HuLingYuLevelHasVal; }

        }
        private bool LingGongPointHasVal = false;
        /// <summary>
        /// Points are long rather than int, so values above 2,147,483,647 fit here, while the two
        /// level fields beside them would overflow.
        /// </summary>
        public long _LingGongPoint = default(long);
        [ProtoMember(4, IsRequired = true)]
        public long LingGongPoint
        {
            get{ return _LingGongPoint;}
            // Once set, the flag cannot be cleared by any member of this class; only a new
            // instance starts unspecified.
            set { _LingGongPoint = value;LingGongPointHasVal = true; }
        }
        public bool LingGongPointSpecified
        {
            get { long _v = LingGongPoint; return LingGongPointHasVal; }

        }
        private bool LingYuPointHasVal = false;
        public long _LingYuPoint = default(long);
        [ProtoMember(5, IsRequired = true)]
        public long LingYuPoint
        {
            get{ return _LingYuPoint;}
            set { _LingYuPoint = value;LingYuPointHasVal = true; }
        }
        public bool LingYuPointSpecified
        {
            get { long _v = LingYuPoint; return LingYuPointHasVal; }

        }
    }
}
