/*
 * Protobuf contract mixing two required ints, an optional bool and two repeated int lists. The
 * scalar setters record assignment in private flags, while the lists start empty and are non-null
 * after construction.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1504)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WarPetCompoundAsk
    {

        public int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        private bool TypeHasVal;
        public bool TypeSpecified => TypeHasVal;

        /// <summary>
        /// The contract does not tie this list's length to the length of ItemCountList.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<int> ItemIdList = new List<int>();


        /// <summary>
        /// Repeated field 3; an empty list puts no bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public List<int> ItemCountList = new List<int>();


        public int _ZiType;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int ZiType
        {
            get { return _ZiType; }
            set
            {
                _ZiType = value;
                ZiTypeHasVal = true;
            }
        }
        private bool ZiTypeHasVal;
        public bool ZiTypeSpecified => ZiTypeHasVal;

        /// <summary>
        /// The only optional scalar here; setting IsPatch = false still makes IsPatchSpecified
        /// true, which differs from never setting it.
        /// </summary>
        public bool _IsPatch;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool IsPatch
        {
            get { return _IsPatch; }
            set
            {
                _IsPatch = value;
                IsPatchHasVal = true;
            }
        }
        private bool IsPatchHasVal;
        public bool IsPatchSpecified => IsPatchHasVal;
    }
}
