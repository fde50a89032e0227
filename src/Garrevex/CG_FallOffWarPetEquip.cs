/*
 * Protobuf contract with two optional long fields. Each setter also records that a value was
 * assigned, so an explicit zero can be told apart from a field that was never set.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1509)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_FallOffWarPetEquip
    {

        /// <summary>
        /// Writing this public backing field directly skips the flag, so the value counts as unset.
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
