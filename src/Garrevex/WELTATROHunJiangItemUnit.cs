/*
 * Describes one item record with five scalars under tags 1 to 3, 5 and 6, all marked required, and
 * a repeated int list AttrAndValue under tag 4 between them. IsRequired asks protobuf-net to write
 * these members even when they hold 0. Every scalar keeps a HasVal flag that its setter raises and
 * its Specified property returns. This type fills both the EquipList of a slot entry and a bag
 * list elsewhere in this namespace.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2039)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROHunJiangItemUnit
    {
        private bool IdHasVal;
        public int _Id;
        private bool GuidHasVal;
        /// <summary>
        /// Guid is the only 64-bit scalar in this record; a value such as 3000000000 fits here but
        /// would overflow the int members.
        /// </summary>
        public long _Guid;
        private bool StarCountHasVal;
        public int _StarCount;
        private bool LevelHasVal;
        public int _Level;
        private bool ExpHasVal;
        public int _Exp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var dummy = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified { get { var dummy = Guid; return GuidHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int StarCount
        {
            get { return _StarCount; }
            set
            {
                _StarCount = value;
                StarCountHasVal = true;
            }
        }
        public bool StarCountSpecified { get { var dummy = StarCount; return StarCountHasVal; } }

        /// <summary>
        /// Repeated and not packed, so each int is written as its own tag 4 entry, and an empty
        /// list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<int> AttrAndValue = new List<int>();

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get { var dummy = Level; return LevelHasVal; } }

        /// <summary>
        /// Exp is an int here, unlike the long experience values in WELTATROLingGangData.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        public bool ExpSpecified { get { var dummy = Exp; return ExpHasVal; } }

    }
}
