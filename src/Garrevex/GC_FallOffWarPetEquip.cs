/*
 * Protobuf contract with two optional long fields whose setters raise private has-value flags. Its
 * layout matches CG_FallOffWarPetEquip field for field, so the bytes of one type parse as the
 * other.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1510)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_FallOffWarPetEquip
    {

        public long _WarPetGuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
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
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set
            {
                _EquipGuid = value;
                EquipGuidHasVal = true;
            }
        }
        /// <summary>
        /// Raised only by the EquipGuid setter; assigning _EquipGuid directly leaves
        /// EquipGuidSpecified false.
        /// </summary>
        private bool EquipGuidHasVal;
        public bool EquipGuidSpecified => EquipGuidHasVal;
    }
}
