/*
 * Field-less protobuf contract whose instances serialize to zero bytes.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1530)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_BattlefieldCampData
    {
    }
}
