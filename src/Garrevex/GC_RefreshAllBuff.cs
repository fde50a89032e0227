/*
 * Carries a list of GC_Buff_Add messages, BuffList, as protobuf field 1 under message number 1221,
 * starting as an empty list.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1221)]
    [ProtoContract]
    public class GC_RefreshAllBuff
    {
        [ProtoMember(1)]
        public List<GC_Buff_Add> BuffList = new List<GC_Buff_Add>();
    }
}
