/*
 * Defines message 1313, which has no members, so sending it transmits only its id.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1313)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetCardRank
    {}
}
