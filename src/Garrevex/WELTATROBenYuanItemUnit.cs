/*
 * Describes one item as a protobuf message of five required scalars, a repeated int list and a
 * required bool. Each scalar follows the same pattern: a private HasVal flag, a public backing
 * field, a property whose setter stores the value and raises the flag, and an XSpecified getter
 * that returns the flag. Writing the underscore field directly skips the flag, so XSpecified stays
 * false even though the value changed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 本源物品(1993)
    [Message(1993)]
    [ProtoContract]
    public class WELTATROBenYuanItemUnit
    {
        private bool IdHasVal = false;
        /// <summary>
        /// Public and writable without going through the setter; assigning here leaves IdHasVal
        /// false.
        /// </summary>
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get{ return _Id;}
            // Assigning 0 still marks Id as specified, because the flag records that a set
            // happened, not that the value differs from the default.
            set { _Id = value;IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { int _v = Id; return IdHasVal; }

        }
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get{ return _Guid;}
            set { _Guid = value;GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { long _v = Guid; return GuidHasVal; }

        }
        private bool StarCountHasVal = false;
        public int _StarCount = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int StarCount
        {
            get{ return _StarCount;}
            set { _StarCount = value;StarCountHasVal = true; }
        }
        public bool StarCountSpecified
        {
            get { int _v = StarCount; return StarCountHasVal; }

        }
        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int Level
        {
            get{ return _Level;}
            set { _Level = value;LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { int _v = Level; return LevelHasVal; }

        }
        private bool ExpHasVal = false;
        public int _Exp = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int Exp
        {
            get{ return _Exp;}
            set { _Exp = value;ExpHasVal = true; }
        }
        public bool ExpSpecified
        {
            get { int _v = Exp; return ExpHasVal; }

        }
        /// <summary>
        /// Flat list of ints under tag 6 that starts empty rather than null.
        /// </summary>
        [ProtoMember(6)]
        public List<int> AttrAndValue = new List<int>();
        private bool IsBindHasVal = false;
        public bool _IsBind = default(bool);
        [ProtoMember(7, IsRequired = true)]
        public bool IsBind
        {
            get{ return _IsBind;}
            // Setting IsBind to false through the setter still makes IsBindSpecified true, which
            // separates an explicit false from a field that was never set.
            set { _IsBind = value;IsBindHasVal = true; }
        }
        public bool IsBindSpecified
        {
            get { bool _v = IsBind; return IsBindHasVal; }

        }
    }
}
