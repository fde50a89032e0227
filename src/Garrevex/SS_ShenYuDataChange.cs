/*
 * Carries a partial change: RedPoint, BluePoint and YellowPoint as optional integer fields 1 to 3,
 * and an optional WELTATROShenYuFlagData in field 4. Since none is required, a sender sets only
 * the members it needs, and the Specified getters show which ones were assigned.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1644)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_ShenYuDataChange
    {
        /// <summary>
        /// IsRequired is false here, unlike in GC_ShenYuDataRet, so RedPointSpecified is the only
        /// way to tell an assigned 0 from an absent value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int RedPoint
        {
            get { return this._RedPoint; }
            set { this._RedPoint = value; RedPointHasVal = true; }
        }
        private bool RedPointHasVal = false;

        public bool RedPointSpecified
        {
            get { var __pb_value = this.RedPoint; return RedPointHasVal;}
        }
    
        
        public int _RedPoint;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int BluePoint
        {
            get { return this._BluePoint; }
            set { this._BluePoint = value; BluePointHasVal = true; }
        }
        private bool BluePointHasVal = false;

        public bool BluePointSpecified
        {
            get { var __pb_value = this.BluePoint; return BluePointHasVal;}
        }
    
        
        public int _BluePoint;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int YellowPoint
        {
            get { return this._YellowPoint; }
            set { this._YellowPoint = value; YellowPointHasVal = true; }
        }
        private bool YellowPointHasVal = false;

        public bool YellowPointSpecified
        {
            get { var __pb_value = this.YellowPoint; return YellowPointHasVal;}
        }
    
        
        public int _YellowPoint;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        
        public WELTATROShenYuFlagData FlagData
        {
            get { return this._FlagData; }
            set { this._FlagData = value; FlagDataHasVal = true; }
        }
        private bool FlagDataHasVal = false;

        public bool FlagDataSpecified
        {
            // Needs both the flag and a non-null value. Assigning null leaves this false.
            get { return FlagData != null && FlagDataHasVal;}
        }
    
        
        /// <summary>
        /// Writing any backing field in this class directly bypasses its flag.
        /// </summary>
        public WELTATROShenYuFlagData _FlagData;
        
    }
}
