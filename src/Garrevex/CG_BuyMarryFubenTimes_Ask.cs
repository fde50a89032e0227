/*
 * Defines protobuf-net message 1330 with no fields; only its id identifies it.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1330)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BuyMarryFubenTimes_Ask
    {}
}
