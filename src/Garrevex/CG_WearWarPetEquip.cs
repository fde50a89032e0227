/*
 * Protobuf contract with two optional long fields at numbers 1 and 2. Its layout is the same as
 * that of CG_FallOffWarPetEquip, so its bytes parse under either type.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1507)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WearWarPetEquip
    {

        /// <summary>
        /// Public, so code can write it and bypass the flag.
        /// </summary>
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
        /// <summary>
        /// True once WarPetGuid has been set, including to 0; a default instance reports false.
        /// </summary>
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
        private bool EquipGuidHasVal;
        public bool EquipGuidSpecified => EquipGuidHasVal;
    }
}
