/*
 * Protobuf contract of three optional fields, one int and two longs. Each field is paired with a
 * private flag that its setter raises, and the flag is exposed through an XxxSpecified property
 * that protobuf-net consults before writing the member.
 */
using System;
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1513)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_StrengthenLevelUp
    {

        public int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        /// <summary>
        /// Stays false until the Type setter runs, and no member of the class clears it again, so a
        /// reused instance keeps its earlier marks.
        /// </summary>
        private bool TypeHasVal;
        public bool TypeSpecified => TypeHasVal;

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

        public long _EquipGuid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set
            {
                _EquipGuid = value;
                EquipGuidHasVal = true;
            }
        }
        private bool EquipGuidHasVal;
        public bool EquipGuidSpecified => EquipGuidHasVal;
    }
}
