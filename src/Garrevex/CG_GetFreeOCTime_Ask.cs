/*
 * Protobuf contract for message 779 that declares no fields, so it carries no data.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)779)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_GetFreeOCTime_Ask
    {
    }
}
