/*
 * Describes one entry with three optional ints, Id, Level and BreachLv, under tags 1 to 3, plus a
 * repeated int list PartLv under tag 4. Lists of this type hang off WELTATRODestinyData under its
 * tag 2.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2042)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATRONewBloodData
    {
        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        /// <summary>
        /// Raised only by the BreachLv setter, so BreachLvSpecified can be false while Level and Id
        /// are set.
        /// </summary>
        private bool BreachLvHasVal;
        public int _BreachLv;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int BreachLv
        {
            get { return _BreachLv; }
            set
            {
                _BreachLv = value;
                BreachLvHasVal = true;
            }
        }
        public bool BreachLvSpecified { get { var dummy = BreachLv; return BreachLvHasVal; } }

        /// <summary>
        /// No length or index rule ties PartLv to Level or BreachLv in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<int> PartLv = new List<int>();

    }
}
