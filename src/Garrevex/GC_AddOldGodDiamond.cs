/*
 * Protobuf-net contract, message number 1719, holding a list of WELTATROOldGodDiamondUnit entries
 * that starts empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1719)]
    [ProtoContract]
    public class GC_AddOldGodDiamond
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<WELTATROOldGodDiamondUnit> ItemList = new List<WELTATROOldGodDiamondUnit>() { };
    }
}
