/*
 * Protobuf contract for message 782 that declares no fields, so it carries no data.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)782)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ReceiveMissionSectionReward_Ask
    {
    }
}
