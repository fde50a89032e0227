/*
 * Protobuf contract for message 756 whose only member is a repeated long field, List, on tag 1.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)756)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_DecomposeJuHun_Ask
    {
        /// <summary>
        /// Starts as an empty list, so callers can Add to it without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();
    }
}
