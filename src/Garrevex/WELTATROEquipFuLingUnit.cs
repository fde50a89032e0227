/*
 * Pairs an int Component with an int Level under tags 1 and 2, as one element of the unit list in
 * WELTATROEquipFuLingData. Each property's Specified getter becomes true only after its setter
 * runs.
 */
using ProtoBuf;

namespace Garrevex
{
    // 附灵单个信息(1992)
    [Message(1992)]
    [ProtoContract]
    public class WELTATROEquipFuLingUnit
    {
        private bool ComponentHasVal = false;
        /// <summary>
        /// Assigning this field directly keeps ComponentSpecified false.
        /// </summary>
        public int _Component = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get{ return _Component;}
            set { _Component = value;ComponentHasVal = true; }
        }
        public bool ComponentSpecified
        {
            get { int _v = Component; return ComponentHasVal; }

        }
        private bool LevelHasVal = false;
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
    }
}
