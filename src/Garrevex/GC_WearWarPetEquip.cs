/*
 * Protobuf contract of two optional long fields, each with a setter that raises a private
 * has-value flag. It has the same field numbers and types as CG_WearWarPetEquip and both FallOff
 * messages.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1508)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WearWarPetEquip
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
        /// <summary>
        /// Example: WarPetGuid = 0 makes this true and a default instance reports false, though
        /// both read 0.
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
