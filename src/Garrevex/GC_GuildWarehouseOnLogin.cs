/*
 * Defines protobuf-net message 1321 with a required int RetType (tag 1), an optional
 * WELTATROGuildWarehouse object (tag 2) and an optional long DonationIntegral (tag 3), each behind
 * a setter that flags assignment.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1321)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildWarehouseOnLogin
    {
        private bool RetTypeHasVal;
        public int _RetType;
        private bool GuildWarehouseHasVal;
        public WELTATROGuildWarehouse _GuildWarehouse;
        private bool DonationIntegralHasVal;
        public long _DonationIntegral;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        public bool RetTypeSpecified => this.RetType.ToString() != null && RetTypeHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public WELTATROGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set
            {
                _GuildWarehouse = value;
                GuildWarehouseHasVal = true;
            }
        }
        /// <summary>
        /// For this reference member the Specified check also needs a non-null value, so clearing
        /// it with null drops it from the output.
        /// </summary>
        public bool GuildWarehouseSpecified => this.GuildWarehouse != null && GuildWarehouseHasVal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long DonationIntegral
        {
            get { return _DonationIntegral; }
            set
            {
                _DonationIntegral = value;
                DonationIntegralHasVal = true;
            }
        }
        /// <summary>
        /// An assigned 0 is still reported as specified; only a value never set through the
        /// property is skipped.
        /// </summary>
        public bool DonationIntegralSpecified => this.DonationIntegral.ToString() != null && DonationIntegralHasVal;
    }
}
