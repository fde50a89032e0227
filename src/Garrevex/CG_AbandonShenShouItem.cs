/*
 * Protobuf contract for message 773. It holds one required long, ItemGuid, and its setter also
 * records that a value was assigned.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)773)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_AbandonShenShouItem
    {
        private bool ItemGuidHasVal;
        public long _ItemGuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set
            {
                _ItemGuid = value;
                ItemGuidHasVal = true;
            }
        }
        public bool ItemGuidSpecified
        {
            // This is true only after the setter has run, even if the value assigned was 0. The
            // property read before the return is discarded and changes nothing.
            get { _ = ItemGuid; return ItemGuidHasVal; }
        }
    }
}
