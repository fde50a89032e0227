/*
 * Defines message 1308, which declares no members, so only its id carries meaning.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1308)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CancelMondayLuckDrawNewIcon_Ret
    {}
}
