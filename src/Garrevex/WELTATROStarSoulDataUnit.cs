/*
 * Holds one entry with a required int Id and a required int Level under tags 1 and 2, plus a
 * repeated int SkillList under tag 3. The scalars use a setter-raised flag that their Specified
 * properties return.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2037)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROStarSoulDataUnit
    {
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

        /// <summary>
        /// Not packed, so each skill int is written as a separate tag 3 entry, and no size limit is
        /// enforced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> SkillList = new List<int>();

    }
}
