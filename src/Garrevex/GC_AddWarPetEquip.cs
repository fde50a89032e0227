/*
 * Protobuf contract wrapping one optional WELTATROWarPetEquipData message. The message counts as
 * present only when it was assigned through the setter and is non-null.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1506)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AddWarPetEquip
    {

        public WELTATROWarPetEquipData _EquipData;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public global::Garrevex.WELTATROWarPetEquipData EquipData
        {
            get { return _EquipData; }
            set
            {
                _EquipData = value;
                EquipDataHasVal = true;
            }
        }
        private bool EquipDataHasVal;
        /// <summary>
        /// Example: EquipData = null raises the flag, yet this stays false.
        /// </summary>
        public bool EquipDataSpecified => EquipData != null && EquipDataHasVal;
    }
}
