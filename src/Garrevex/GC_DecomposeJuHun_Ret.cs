/*
 * Protobuf contract for message 757 whose only member is a repeated long field, List, on tag 1,
 * which starts empty.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)757)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_DecomposeJuHun_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();
    }
}
