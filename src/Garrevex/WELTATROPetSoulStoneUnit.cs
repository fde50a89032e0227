/*
 * Declares message 1897, a pair of int fields, Id under tag 1 and Level under tag 2, each tracked
 * by its own setter-raised flag.
 */
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATROPetSoulStoneUnit has two int fields. Each is written only once assigned through its
    /// property, and 0 is then sent explicitly.
    /// </summary>
    [global::MessageAttribute((ushort)1897)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROPetSoulStoneUnit
    {
        private bool IdHasVal = false;
        /// <summary>
        /// Writing _Id directly skips the flag, so IdSpecified stays false and the value is not
        /// serialized.
        /// </summary>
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
        /// <summary>
        /// This flag is independent of IdHasVal. A unit with only Level set writes tag 2 alone.
        /// </summary>
        private bool LevelHasVal = false;
        public int _Level = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
