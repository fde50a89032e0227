/*
 * Declares a protobuf contract with no members, so it serializes to an empty body.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1652)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ShenYuDataAsk
    {
    }
}
