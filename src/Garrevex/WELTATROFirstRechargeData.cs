/*
 * Holds two optional ints, RMBID under tag 1 and RechargeCount under tag 2, each with a
 * setter-raised flag that its Specified property exposes.
 */
using ProtoBuf;

namespace Garrevex
{
    [MessageAttribute(2031)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROFirstRechargeData
    {
        /// <summary>
        /// Raised by the RMBID setter only.
        /// </summary>
        private bool RMBIDHasVal;
        public int _RMBID;
        private bool RechargeCountHasVal;
        public int _RechargeCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RMBID
        {
            get { return _RMBID; }
            set
            {
                _RMBID = value;
                RMBIDHasVal = true;
            }
        }
        /// <summary>
        /// Example: after RMBID = 0 this returns true, while RechargeCountSpecified stays false if
        /// RechargeCount was never set, although both fields hold 0.
        /// </summary>
        public bool RMBIDSpecified { get { var dummy = RMBID; return RMBIDHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int RechargeCount
        {
            get { return _RechargeCount; }
            set
            {
                _RechargeCount = value;
                RechargeCountHasVal = true;
            }
        }
        public bool RechargeCountSpecified { get { var dummy = RechargeCount; return RechargeCountHasVal; } }

    }
}
