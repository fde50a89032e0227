/*
 * Carries two int lists, ItemId and ItemCount, and a list of WELTATROEquipItem as protobuf fields
 * 1 to 3 under message number 1256. All three start empty.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1256)]
    [ProtoContract]
    public class GC_HunJiangJuHun_Ret
    {
        [ProtoMember(1)]
        public List<int> ItemId = new List<int>();

        [ProtoMember(2)]
        public List<int> ItemCount = new List<int>();

        [ProtoMember(3)]
        public List<WELTATROEquipItem> EquipItem = new List<WELTATROEquipItem>();
    }
}
