/*
 * Carries ShenYuPoint, a repeated ShenYuFengHaoReward integer list and LastWeekPoint as protobuf
 * fields 1 to 3. The two integers are required and record their assignment in their setters.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1656)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ShenYuDataOnLogin
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ShenYuPoint
        {
            get { return this._ShenYuPoint; }
            set { this._ShenYuPoint = value; ShenYuPointHasVal = true; }
        }
        private bool ShenYuPointHasVal = false;

        public bool ShenYuPointSpecified
        {
            get { var __pb_value = this.ShenYuPoint; return ShenYuPointHasVal;}
        }
    
        
        public int _ShenYuPoint;
        
        /// <summary>
        /// Starts empty rather than null. GC_ShenYuDataRet carries a list of the same name as field
        /// 15.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<int> ShenYuFengHaoReward = new List<int>();
    
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int LastWeekPoint
        {
            get { return this._LastWeekPoint; }
            set { this._LastWeekPoint = value; LastWeekPointHasVal = true; }
        }
        private bool LastWeekPointHasVal = false;

        public bool LastWeekPointSpecified
        {
            get { var __pb_value = this.LastWeekPoint; return LastWeekPointHasVal;}
        }
    
        
        /// <summary>
        /// A direct write to this field does not set LastWeekPointHasVal.
        /// </summary>
        public int _LastWeekPoint;
        
    }
}
