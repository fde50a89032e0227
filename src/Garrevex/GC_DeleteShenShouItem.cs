/*
 * Protobuf contract for message 774 whose only member is a repeated long field, ItemList, on tag
 * 1, which starts empty.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)774)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DeleteShenShouItem
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> ItemList = new global::System.Collections.Generic.List<long>();
    }
}
