/*
 * Protobuf-net contract, message number 1722, holding a list of long GUIDs as field 1, initialised
 * empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1722)]
    [ProtoContract]
    public class GC_DecomposeOldGodDiamond_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> GuidList = new List<long>() { };
    }
}
