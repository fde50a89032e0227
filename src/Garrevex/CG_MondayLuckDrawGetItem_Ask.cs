/*
 * Carries two int lists, ItemIDList and ItemCountList, as protobuf fields 1 and 2 under message
 * number 1232. Nothing here ties their lengths together.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1232)]
    [ProtoContract]
    public class CG_MondayLuckDrawGetItem_Ask
    {
        [ProtoMember(1)]
        public List<int> ItemIDList = new List<int>();

        [ProtoMember(2)]
        public List<int> ItemCountList = new List<int>();
    }
}
