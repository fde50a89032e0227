/*
 * Protobuf-net contract, message number 1721, holding a list of long GUIDs that starts empty
 * rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1721)]
    [ProtoContract]
    public class CG_DecomposeOldGodDiamond_Ask
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<long> GuidList = new List<long>() { };
    }
}
