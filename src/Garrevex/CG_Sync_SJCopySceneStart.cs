/*
 * Protobuf contract for message 783 that declares no fields, so it carries no data.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)783)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_Sync_SJCopySceneStart
    {
    }
}
