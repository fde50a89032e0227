/*
 * Gathers one progression record with five scalars under tags 1 to 5, a nested list under tag 6
 * and three more ints under tags 7 to 9. LingGangExp and LingGangValue are longs and the rest are
 * ints, so only those two can hold values past int.MaxValue, 2147483647. Every scalar stores its
 * value in a public backing field and raises a private HasVal flag in its setter, and its
 * Specified property returns that flag. Because the members are required, protobuf-net writes them
 * even when they hold 0.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Message id 2032. Every scalar is marked required, and SkillList nests WELTATROLingGangSkillData
    /// items under tag 6.
    /// </summary>
    [MessageAttribute(2032)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLingGangData
    {
        /// <summary>
        /// Only the LingGangLevel setter raises this; code that writes _LingGangLevel directly
        /// leaves LingGangLevelSpecified false.
        /// </summary>
        private bool LingGangLevelHasVal;
        public int _LingGangLevel;
        private bool LingGangExpHasVal;
        /// <summary>
        /// A long, unlike the int step experience under tag 4; 3000000000 fits here but not in
        /// LingGangStepExp.
        /// </summary>
        public long _LingGangExp;
        private bool LingGangStepLevelHasVal;
        public int _LingGangStepLevel;
        private bool LingGangStepExpHasVal;
        public int _LingGangStepExp;
        private bool LingGangValueHasVal;
        /// <summary>
        /// The second long in the record, written under tag 5.
        /// </summary>
        public long _LingGangValue;
        private bool TotlePointHasVal;
        /// <summary>
        /// TotlePoint and UnUsePoint are separate ints, and nothing in this class keeps UnUsePoint
        /// at or below TotlePoint.
        /// </summary>
        public int _TotlePoint;
        private bool UnUsePointHasVal;
        public int _UnUsePoint;
        private bool LastLevelUpIdHasVal;
        public int _LastLevelUpId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int LingGangLevel
        {
            get { return _LingGangLevel; }
            set
            {
                _LingGangLevel = value;
                LingGangLevelHasVal = true;
            }
        }
        public bool LingGangLevelSpecified { get { var dummy = LingGangLevel; return LingGangLevelHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long LingGangExp
        {
            get { return _LingGangExp; }
            set
            {
                _LingGangExp = value;
                LingGangExpHasVal = true;
            }
        }
        public bool LingGangExpSpecified { get { var dummy = LingGangExp; return LingGangExpHasVal; } }

        /// <summary>
        /// Step level and step exp under tags 3 and 4 are stored and flagged apart from the main
        /// level and exp under tags 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LingGangStepLevel
        {
            get { return _LingGangStepLevel; }
            set
            {
                _LingGangStepLevel = value;
                LingGangStepLevelHasVal = true;
            }
        }
        public bool LingGangStepLevelSpecified { get { var dummy = LingGangStepLevel; return LingGangStepLevelHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LingGangStepExp
        {
            get { return _LingGangStepExp; }
            set
            {
                _LingGangStepExp = value;
                LingGangStepExpHasVal = true;
            }
        }
        public bool LingGangStepExpSpecified { get { var dummy = LingGangStepExp; return LingGangStepExpHasVal; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long LingGangValue
        {
            get { return _LingGangValue; }
            set
            {
                _LingGangValue = value;
                LingGangValueHasVal = true;
            }
        }
        public bool LingGangValueSpecified { get { var dummy = LingGangValue; return LingGangValueHasVal; } }

        /// <summary>
        /// Filled from tag 6 by appending to this pre-built list; an empty list writes no tag 6
        /// entries at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public List<WELTATROLingGangSkillData> SkillList = new List<WELTATROLingGangSkillData>();

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int TotlePoint
        {
            get { return _TotlePoint; }
            set
            {
                _TotlePoint = value;
                TotlePointHasVal = true;
            }
        }
        public bool TotlePointSpecified { get { var dummy = TotlePoint; return TotlePointHasVal; } }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int UnUsePoint
        {
            get { return _UnUsePoint; }
            set
            {
                _UnUsePoint = value;
                UnUsePointHasVal = true;
            }
        }
        public bool UnUsePointSpecified { get { var dummy = UnUsePoint; return UnUsePointHasVal; } }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int LastLevelUpId
        {
            get { return _LastLevelUpId; }
            set
            {
                _LastLevelUpId = value;
                LastLevelUpIdHasVal = true;
            }
        }
        /// <summary>
        /// Like every Specified property here, it returns the flag and not the value, so
        /// LastLevelUpId = 0 still makes it true.
        /// </summary>
        public bool LastLevelUpIdSpecified { get { var dummy = LastLevelUpId; return LastLevelUpIdHasVal; } }

    }
}
