/*
 * Carries a list of MondayLuckDrawNotice, PersonList, as protobuf field 1 under message number
 * 1231. The list starts empty rather than null.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1231)]
    [ProtoContract]
    public class GC_PersonMondayLuckDrawNotice_Ret
    {
        [ProtoMember(1)]
        public List<MondayLuckDrawNotice> PersonList = new List<MondayLuckDrawNotice>();
    }
}
