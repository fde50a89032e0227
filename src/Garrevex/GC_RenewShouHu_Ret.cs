/*
 * Protobuf contract for message 787 with a required int RetType on tag 1 and an optional
 * WELTATROEquipItem EquipItem on tag 2. Each field has a flag that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)787)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_RenewShouHu_Ret
    {
        private bool RetTypeHasVal;
        public int _RetType;
        private bool EquipItemHasVal;
        public WELTATROEquipItem _EquipItem;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        public bool RetTypeSpecified
        {
            get { _ = RetType; return RetTypeHasVal; }
        }
        /// <summary>
        /// This field is optional and may stay null. Assigning it raises the flag even when the
        /// value is null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public WELTATROEquipItem EquipItem
        {
            get { return _EquipItem; }
            set
            {
                _EquipItem = value;
                EquipItemHasVal = true;
            }
        }
        /// <summary>
        /// True only for a non-null EquipItem that was assigned through the setter, so EquipItem =
        /// null reports false.
        /// </summary>
        public bool EquipItemSpecified
        {
            get { return EquipItem != null && EquipItemHasVal; }
        }
    }
}
