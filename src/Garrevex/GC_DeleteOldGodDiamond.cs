/*
 * Protobuf-net contract, message number 1720, with a list of long values named ItemGuid,
 * initialised empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1720)]
    [ProtoContract]
    public class GC_DeleteOldGodDiamond
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> ItemGuid = new List<long>() { };
    }
}
