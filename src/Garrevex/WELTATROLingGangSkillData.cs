/*
 * Holds a pair of required ints, Id under tag 1 and Level under tag 2. Each is written even when 0
 * and has a setter-raised flag exposed through its Specified property.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Message id 2033. One entry of WELTATROLingGangData.SkillList.
    /// </summary>
    [MessageAttribute(2033)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLingGangSkillData
    {
        /// <summary>
        /// False until Id is assigned through the property; an initializer Id = 5 raises it, but
        /// _Id = 5 does not.
        /// </summary>
        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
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

    }
}
