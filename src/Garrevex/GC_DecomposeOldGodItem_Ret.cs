/*
 * Protobuf-net contract, message number 1714, holding a list of long GUIDs as field 1, initialised
 * empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1714)]
    [ProtoContract]
    public class GC_DecomposeOldGodItem_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> GuidList = new List<long>() { };
    }
}
