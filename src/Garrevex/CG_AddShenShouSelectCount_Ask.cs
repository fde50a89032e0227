/*
 * Protobuf contract for message 768 that declares no fields, so it carries no data.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)768)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_AddShenShouSelectCount_Ask
    {
    }
}
