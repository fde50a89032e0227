/*
 * Field-less protobuf contract; an instance serializes to zero bytes.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1525)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_OpenBattlefield
    {
    }
}
