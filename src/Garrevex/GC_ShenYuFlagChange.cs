/*
 * Reports one flag entry: a required Index as field 1 and a required WELTATROShenYuFlagData object
 * as field 2.
 */
using System;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1651)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ShenYuFlagChange
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Index
        {
            get { return this._Index; }
            set { this._Index = value; IndexHasVal = true; }
        }
        private bool IndexHasVal = false;

        public bool IndexSpecified
        {
            get { var __pb_value = this.Index; return IndexHasVal;}
        }
    
        
        public int _Index;
        
        
        /// <summary>
        /// Although marked required, FlagDataSpecified returns false when FlagData is null, even
        /// after assigning null has set FlagDataHasVal.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        
        public WELTATROShenYuFlagData FlagData
        {
            get { return this._FlagData; }
            set { this._FlagData = value; FlagDataHasVal = true; }
        }
        private bool FlagDataHasVal = false;

        public bool FlagDataSpecified
        {
            get { return FlagData != null && FlagDataHasVal;}
        }
    
        
        /// <summary>
        /// Writing this backing field directly skips FlagDataHasVal.
        /// </summary>
        public WELTATROShenYuFlagData _FlagData;
        
    }
}
