/*
 * Declares message 1888, a title entry with an int Id, long ExpireTime and GetTime under tags 1 to
 * 3, and an int Level under tag 4, the only field marked IsRequired = false.
 */
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATROTitleUnitData follows the same presence rule: each property is sent only once it has been
    /// assigned through its setter.
    /// </summary>
    [global::MessageAttribute((ushort)1888)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROTitleUnitData
    {
        private bool IdHasVal = false;
        public int _Id = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified => IdHasVal;
        private bool ExpireTimeHasVal = false;
        public long _ExpireTime = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long ExpireTime
        {
            get => _ExpireTime;
            set
            {
                _ExpireTime = value;
                ExpireTimeHasVal = true;
            }
        }
        public bool ExpireTimeSpecified => ExpireTimeHasVal;
        /// <summary>
        /// GetTime and ExpireTime are separate longs with no ordering check, so a GetTime later
        /// than ExpireTime is accepted as is.
        /// </summary>
        private bool GetTimeHasVal = false;
        public long _GetTime = default;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public long GetTime
        {
            get => _GetTime;
            set
            {
                _GetTime = value;
                GetTimeHasVal = true;
            }
        }
        public bool GetTimeSpecified => GetTimeHasVal;
        /// <summary>
        /// As with the other three fields, Level's flag is raised only by its setter. An entry
        /// built without Level leaves tag 4 out, and a reader sees 0 with LevelSpecified false.
        /// </summary>
        private bool LevelHasVal = false;
        public int _Level = default;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int Level
        {
            get => _Level;
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified => LevelHasVal;
    }
}
