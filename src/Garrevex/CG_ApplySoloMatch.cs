/*
 * Message 869 has no members, so it serializes as an empty protobuf body.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)869)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_ApplySoloMatch
{
}
