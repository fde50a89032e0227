/*
 * Defines message 1331, which holds no fields, so its body serializes as empty.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1331)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BuyMarryFubenTimes_Ret
    {}
}
