/*
 * Carries a list of WELTATROHunJiangItemUnit, ItemList, as protobuf field 1 under message number
 * 1247. The list starts empty rather than null on a new instance.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1247)]
    [ProtoContract]
    public class GC_AddHunJiangItem_Ret
    {
        [ProtoMember(1)]
        public List<WELTATROHunJiangItemUnit> ItemList = new List<WELTATROHunJiangItemUnit>();
    }
}
