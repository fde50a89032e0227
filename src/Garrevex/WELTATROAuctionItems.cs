/*
 * Bundles auction items and their price histories into message 1891, with Items under tag 1 and
 * WELTATROAuctionItemRecord entries under tag 2. Both lists start empty and are independent;
 * nothing here pairs an item with a record.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;
    [global::MessageAttribute((ushort)1891)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROAuctionItems
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROAuctionItem> Items = new global::System.Collections.Generic.List<WELTATROAuctionItem>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<WELTATROAuctionItemRecord> Records = new global::System.Collections.Generic.List<WELTATROAuctionItemRecord>();
    }
}
