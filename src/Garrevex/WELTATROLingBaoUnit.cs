/*
 * Describes one entry by an int Id and an int Level, each with a set-tracking flag, plus a
 * repeated list of WELTATROLingBaoAttrUnit under tag 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 灵宝信息(1997)
    [Message(1997)]
    [ProtoContract]
    public class WELTATROLingBaoUnit
    {
        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get{ return _Id;}
            // The flag only ever moves from false to true; no member of this class resets it.
            set { _Id = value;IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { int _v = Id; return IdHasVal; }

        }
        private bool LevelHasVal = false;
        /// <summary>
        /// Direct writes to _Level bypass LevelHasVal; only the Level setter marks the field as
        /// specified.
        /// </summary>
        public int _Level = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get{ return _Level;}
            set { _Level = value;LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { int _v = Level; return LevelHasVal; }

        }
        /// <summary>
        /// Each element is a nested WELTATROLingBaoAttrUnit message carried under tag 3.
        /// </summary>
        [ProtoMember(3)]
        public List<WELTATROLingBaoAttrUnit> AttrList = new List<WELTATROLingBaoAttrUnit>();
    }
}
