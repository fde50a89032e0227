/*
 * Message 849 has no members, so it serializes as an empty protobuf body.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)849)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_RechargeGift_Ret
{
}
