/*
 * Carries a list of WELTATROHunJiangJiBanUnit, JiBanList, as protobuf field 1 under message number
 * 1251. The list starts empty rather than null.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1251)]
    [ProtoContract]
    public class GC_AddHunJiangJiBan_Ret
    {
        [ProtoMember(1)]
        public List<WELTATROHunJiangJiBanUnit> JiBanList = new List<WELTATROHunJiangJiBanUnit>();
    }
}
