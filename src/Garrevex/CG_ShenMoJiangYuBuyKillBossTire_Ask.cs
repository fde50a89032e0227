/*
 * Protobuf-net contract, message number 1692, that declares no fields at all.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1692)]
    [ProtoContract]
    public class CG_ShenMoJiangYuBuyKillBossTire_Ask
    {
    }
}
