/*
 * Message 860 has no members, so it serializes as an empty protobuf body.
 */
using ProtoBuf;

namespace Garrevex;

[global::MessageAttribute((ushort)860)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_JugleQuestionAct
{
}
