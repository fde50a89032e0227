/*
 * Holds three required members, an int Id, an int Level and a bool IsAllIn, under tags 1 to 3.
 * Each is written even at its default, and each has a setter-raised flag exposed through a
 * Specified property.
 */
using ProtoBuf;

namespace Garrevex
{
    [MessageAttribute(2040)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROHunJiangJiBanUnit
    {
        private bool IdHasVal;
        public int _Id;
        private bool LevelHasVal;
        public int _Level;
        private bool IsAllInHasVal;
        public bool _IsAllIn;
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
        /// Because IsAllIn is required, false is still written to tag 3 rather than dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsAllIn
        {
            get { return _IsAllIn; }
            set
            {
                _IsAllIn = value;
                IsAllInHasVal = true;
            }
        }
        /// <summary>
        /// Reports only whether the setter ran, not the bool's value; false here says nothing about
        /// whether IsAllIn is false.
        /// </summary>
        public bool IsAllInSpecified { get { bool dummy = IsAllIn; return IsAllInHasVal; } }

    }
}
