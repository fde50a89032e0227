/*
 * Protobuf contract of two required ints, a required bool and a repeated long list. The scalars
 * mark themselves as assigned in their setters, while the list starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1521)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WarPetArrayLevelUp_Ret
    {

        public int _ArrayLevel;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ArrayLevel
        {
            get { return _ArrayLevel; }
            set
            {
                _ArrayLevel = value;
                ArrayLevelHasVal = true;
            }
        }
        /// <summary>
        /// Raised by the setter even for 0, so the flag, not the value, shows whether ArrayLevel
        /// was assigned.
        /// </summary>
        private bool ArrayLevelHasVal;
        public bool ArrayLevelSpecified => ArrayLevelHasVal;

        public int _ArrayExp;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ArrayExp
        {
            get { return _ArrayExp; }
            set
            {
                _ArrayExp = value;
                ArrayExpHasVal = true;
            }
        }
        private bool ArrayExpHasVal;
        public bool ArrayExpSpecified => ArrayExpHasVal;

        public bool _IsShengJie;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public bool IsShengJie
        {
            get { return _IsShengJie; }
            set
            {
                _IsShengJie = value;
                IsShengJieHasVal = true;
            }
        }
        private bool IsShengJieHasVal;
        public bool IsShengJieSpecified => IsShengJieHasVal;

        /// <summary>
        /// Starts as an empty list, so reading ArrayList needs no null check; an empty list writes
        /// no bytes for field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public List<long> ArrayList = new List<long>();

    }
}
