/*
 * Carries a list of long values, ItemGuid, as protobuf field 1 under message number 1248, starting
 * as an empty list.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1248)]
    [ProtoContract]
    public class GC_DeleteHunJiangItem_Ret
    {
        [ProtoMember(1)]
        public List<long> ItemGuid = new List<long>();
    }
}
