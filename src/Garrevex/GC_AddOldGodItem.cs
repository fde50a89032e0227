/*
 * Protobuf-net contract, message number 1711, holding a list of WELTATROOldGodItemUnit entries
 * that starts empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1711)]
    [ProtoContract]
    public class GC_AddOldGodItem
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<WELTATROOldGodItemUnit> ItemList = new List<WELTATROOldGodItemUnit>() { };
    }
}
