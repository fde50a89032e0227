/*
 * Protobuf-net contract, message number 1713, carrying a list of long GUIDs initialised empty, not
 * null.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1713)]
    [ProtoContract]
    public class CG_DecomposeOldGodItem_Ask
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> GuidList = new List<long>() { };
    }
}
