/*
 * Protobuf contract for message 761 carrying a repeated WELTATROShenShouItem list on tag 1, which
 * starts empty.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)761)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AddShenShouItem
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROShenShouItem> List = new global::System.Collections.Generic.List<WELTATROShenShouItem>();
    }
}
