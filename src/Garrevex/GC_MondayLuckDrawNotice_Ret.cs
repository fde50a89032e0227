/*
 * Carries a list of MondayLuckDrawNotice, GlobalList, as protobuf field 1 under message number
 * 1229. The list starts empty on a new instance.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1229)]
    [ProtoContract]
    public class GC_MondayLuckDrawNotice_Ret
    {
        [ProtoMember(1)]
        public List<MondayLuckDrawNotice> GlobalList = new List<MondayLuckDrawNotice>();
    }
}
