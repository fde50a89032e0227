/*
 * Protobuf contract with two required int fields and one optional long field. Each property setter
 * stores the value and marks it as assigned for the matching Specified check.
 */
using System;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1522)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WarPetArrayGoDown_Ask
    {

        public int _Index;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                IndexHasVal = true;
            }
        }
        /// <summary>
        /// Raised by the Index setter even for 0, so an explicit zero index can be told apart from
        /// none.
        /// </summary>
        private bool IndexHasVal;
        public bool IndexSpecified => IndexHasVal;

        /// <summary>
        /// Optional, unlike Index and Type: a message built without setting WarPetGuid leaves
        /// WarPetGuidSpecified false.
        /// </summary>
        public long _WarPetGuid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long WarPetGuid
        {
            get { return _WarPetGuid; }
            set
            {
                _WarPetGuid = value;
                WarPetGuidHasVal = true;
            }
        }
        private bool WarPetGuidHasVal;
        public bool WarPetGuidSpecified => WarPetGuidHasVal;

        public int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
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
    }
}
