/*
 * Protobuf contract for message 771 with a required WELTATROShenShouItem Item on tag 1 and a
 * repeated long DeleteList on tag 2.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)771)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_StrengthenShenShouItem_Ret
    {
        /// <summary>
        /// Declared first but keyed by tag 2. It starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<long> DeleteList = new global::System.Collections.Generic.List<long>();

        private bool ItemHasVal;
        public WELTATROShenShouItem _Item;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROShenShouItem Item
        {
            get { return _Item; }
            set
            {
                _Item = value;
                ItemHasVal = true;
            }
        }
        /// <summary>
        /// False for a new instance and also after Item = null.
        /// </summary>
        public bool ItemSpecified
        {
            get { return Item != null && ItemHasVal; }
        }
    }
}
