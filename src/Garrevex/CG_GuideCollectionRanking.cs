/*
 * Defines message 1320, which is fieldless, so no data goes with its id.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1320)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GuideCollectionRanking
    {}
}
