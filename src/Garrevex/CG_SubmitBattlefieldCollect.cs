using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// Field-less protobuf contract; an instance serializes to zero bytes.
    /// </summary>
    [global::MessageAttribute(1529)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_SubmitBattlefieldCollect
    {
    }
}
