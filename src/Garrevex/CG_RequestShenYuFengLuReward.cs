/*
 * Declares a protobuf contract with no members, so its serialized body is empty.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1654)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RequestShenYuFengLuReward
    {
    }
}
