/*
 * Declares four protobuf-net message classes with ids 1926 to 1929: two per-role records and the
 * entry types their lists hold. WELTATRORoleRechargeInfo keeps WELTATRORechargeNumInfo entries,
 * and WELTATRORoleYueKaInfo keeps WELTATROYueKaInfo entries. Each scalar member has a public
 * backing field, a private HasVal flag that the property setter raises, and an XxxSpecified getter
 * that returns that flag. So presence tracks whether the setter ran, not what the value is.
 */
namespace Garrevex
{
    /// <summary>
    /// Message id 1926, an item id paired with a count; used as an entry of
    /// WELTATRORoleRechargeInfo.RebateItems.
    /// </summary>
    [global::MessageAttribute(1926)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORechargeNumInfo
    {
        /// <summary>
        /// Raised only by the ItemId setter. Nothing in this file clears it, so it stays true after
        /// the first assignment.
        /// </summary>
        private bool ItemIdHasVal;
        /// <summary>
        /// This field is public, so code can write it without going through the setter. Such a
        /// write changes the value but leaves ItemIdSpecified false.
        /// </summary>
        public int _ItemId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            // The value is stored before the flag is raised. Assigning 0 still marks the member
            // present.
            set { _ItemId = value; ItemIdHasVal = true; }
        }

        /// <summary>
        /// Reads the property and discards the result; only the flag decides. A new instance
        /// reports false until ItemId is assigned.
        /// </summary>
        public bool ItemIdSpecified { get { _ = ItemId; return ItemIdHasVal; } }

        private bool CountHasVal;
        public int _Count;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }

        public bool CountSpecified { get { _ = Count; return CountHasVal; } }
    }

    /// <summary>
    /// Message id 1927, one role's top-up total, its rebate price and the rebate items.
    /// </summary>
    [global::MessageAttribute(1927)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORoleRechargeInfo
    {
        private bool GuidHasVal;
        public long _Guid;

        /// <summary>
        /// Guid is a long, while the other scalar members in these four classes are int.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified { get { _ = Guid; return GuidHasVal; } }

        private bool RechargeHasVal;
        public int _Recharge;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Recharge
        {
            get { return _Recharge; }
            set { _Recharge = value; RechargeHasVal = true; }
        }

        public bool RechargeSpecified { get { _ = Recharge; return RechargeHasVal; } }

        private bool RebatePriceHasVal;
        public int _RebatePrice;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int RebatePrice
        {
            get { return _RebatePrice; }
            set { _RebatePrice = value; RebatePriceHasVal = true; }
        }

        public bool RebatePriceSpecified { get { _ = RebatePrice; return RebatePriceHasVal; } }

        /// <summary>
        /// Entries are kept in the order they arrive; duplicate item ids are not merged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public global::System.Collections.Generic.List<WELTATRORechargeNumInfo> RebateItems = new global::System.Collections.Generic.List<WELTATRORechargeNumInfo>();
    }

    /// <summary>
    /// Message id 1928, one monthly card entry with its reward count.
    /// </summary>
    [global::MessageAttribute(1928)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROYueKaInfo
    {
        private bool YueKaIdHasVal;
        public int _YueKaId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int YueKaId
        {
            get { return _YueKaId; }
            set { _YueKaId = value; YueKaIdHasVal = true; }
        }

        public bool YueKaIdSpecified { get { _ = YueKaId; return YueKaIdHasVal; } }

        private bool RewardNumHasVal;
        public int _RewardNum;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int RewardNum
        {
            get { return _RewardNum; }
            set { _RewardNum = value; RewardNumHasVal = true; }
        }

        public bool RewardNumSpecified { get { _ = RewardNum; return RewardNumHasVal; } }
    }

    /// <summary>
    /// Message id 1929. It has the same field layout as WELTATRORoleRechargeInfo, but RebateItems holds
    /// WELTATROYueKaInfo entries.
    /// </summary>
    [global::MessageAttribute(1929)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATRORoleYueKaInfo
    {
        private bool GuidHasVal;
        public long _Guid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified { get { _ = Guid; return GuidHasVal; } }

        private bool RechargeHasVal;
        public int _Recharge;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Recharge
        {
            get { return _Recharge; }
            set { _Recharge = value; RechargeHasVal = true; }
        }

        public bool RechargeSpecified { get { _ = Recharge; return RechargeHasVal; } }

        /// <summary>
        /// RebateItems is tag 3 here. WELTATRORoleRechargeInfo uses tag 3 for RebatePrice and tag 4
        /// for its list, so tag numbers cannot be copied between the two classes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<WELTATROYueKaInfo> RebateItems = new global::System.Collections.Generic.List<WELTATROYueKaInfo>();
    }
}
