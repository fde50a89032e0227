/*
 * Message 862 has no members, so it serializes as an empty protobuf body.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)862)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_ResetTianFu_Ask
{
}
