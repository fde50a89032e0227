/*
 * Defines protobuf-net message 1318, carrying a repeated list of GuildTotalPointData entries at
 * tag 1, which starts empty.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1318)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuideCollectionRanking
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<GuildTotalPointData> GuildCollectRankList = new List<GuildTotalPointData>();
    }
}
