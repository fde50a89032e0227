/*
 * Protobuf contract for message 784 that declares no fields, so it carries no data.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)784)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ShowBloodTips
    {
    }
}
