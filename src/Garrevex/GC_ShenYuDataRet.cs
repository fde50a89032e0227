/*
 * Holds a snapshot of fifteen required integers and one repeated integer list, numbered 1 to 16 in
 * protobuf order. Every integer member follows the same pattern: its setter stores the value and
 * raises a private flag, its Specified getter returns that flag alone, and its public backing
 * field can be written without raising it. The ShenYuFengHaoReward list is the only member that is
 * not marked required, and it starts as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1653)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ShenYuDataRet
    {
        /// <summary>
        /// A fresh instance reads Camp as 0 with CampSpecified false. After Camp = 0, the value
        /// read is the same but CampSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Camp
        {
            get { return this._Camp; }
            set { this._Camp = value; CampHasVal = true; }
        }
        private bool CampHasVal = false;

        public bool CampSpecified
        {
            get { var __pb_value = this.Camp; return CampHasVal;}
        }
    
        
        public int _Camp;
        
        
        /// <summary>
        /// RedPoint, BluePoint and YellowPoint take fields 2 to 4. SS_ShenYuDataChange uses the
        /// same three names as optional fields 1 to 3, so the two messages number them differently.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
        
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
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
        
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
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
        
        
        /// <summary>
        /// The flag counts take fields 5 to 8. Each is stored separately, and the class computes or
        /// checks no total across them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int RedFlagCount
        {
            get { return this._RedFlagCount; }
            set { this._RedFlagCount = value; RedFlagCountHasVal = true; }
        }
        private bool RedFlagCountHasVal = false;

        public bool RedFlagCountSpecified
        {
            get { var __pb_value = this.RedFlagCount; return RedFlagCountHasVal;}
        }
    
        
        public int _RedFlagCount;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int BlueFlagCount
        {
            get { return this._BlueFlagCount; }
            set { this._BlueFlagCount = value; BlueFlagCountHasVal = true; }
        }
        private bool BlueFlagCountHasVal = false;

        public bool BlueFlagCountSpecified
        {
            get { var __pb_value = this.BlueFlagCount; return BlueFlagCountHasVal;}
        }
    
        
        public int _BlueFlagCount;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int YellowFlagCount
        {
            get { return this._YellowFlagCount; }
            set { this._YellowFlagCount = value; YellowFlagCountHasVal = true; }
        }
        private bool YellowFlagCountHasVal = false;

        public bool YellowFlagCountSpecified
        {
            get { var __pb_value = this.YellowFlagCount; return YellowFlagCountHasVal;}
        }
    
        
        public int _YellowFlagCount;
        
        
        /// <summary>
        /// NeutralFlagCount, field 8, is the fourth count and has no matching point field among
        /// fields 2 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public int NeutralFlagCount
        {
            get { return this._NeutralFlagCount; }
            set { this._NeutralFlagCount = value; NeutralFlagCountHasVal = true; }
        }
        private bool NeutralFlagCountHasVal = false;

        public bool NeutralFlagCountSpecified
        {
            get { var __pb_value = this.NeutralFlagCount; return NeutralFlagCountHasVal;}
        }
    
        
        public int _NeutralFlagCount;
        
        
        /// <summary>
        /// Field 9. GC_SyncShenYuPoint and GC_ShenYuDataOnLogin each carry a member of the same
        /// name as their field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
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
        /// Field 10. It is set only through this property or its backing field, and nothing here
        /// derives it from ShenYuPoint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public int DailyGetPoint
        {
            get { return this._DailyGetPoint; }
            set { this._DailyGetPoint = value; DailyGetPointHasVal = true; }
        }
        private bool DailyGetPointHasVal = false;

        public bool DailyGetPointSpecified
        {
            get { var __pb_value = this.DailyGetPoint; return DailyGetPointHasVal;}
        }
    
        
        public int _DailyGetPoint;
        
        
        /// <summary>
        /// CaptureFlagCount and KillCount, fields 11 and 12, are independent counters that follow
        /// the same flag pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
        public int CaptureFlagCount
        {
            get { return this._CaptureFlagCount; }
            set { this._CaptureFlagCount = value; CaptureFlagCountHasVal = true; }
        }
        private bool CaptureFlagCountHasVal = false;

        public bool CaptureFlagCountSpecified
        {
            get { var __pb_value = this.CaptureFlagCount; return CaptureFlagCountHasVal;}
        }
    
        
        public int _CaptureFlagCount;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
        public int KillCount
        {
            get { return this._KillCount; }
            set { this._KillCount = value; KillCountHasVal = true; }
        }
        private bool KillCountHasVal = false;

        public bool KillCountSpecified
        {
            get { var __pb_value = this.KillCount; return KillCountHasVal;}
        }
    
        
        public int _KillCount;
        
        
        /// <summary>
        /// Field 13 here, while GC_ShenYuDataOnLogin carries LastWeekPoint as field 3, so the same
        /// name has different numbers in the two messages.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true)]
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
    
        
        public int _LastWeekPoint;
        
        
        /// <summary>
        /// Field 14, a plain integer. No range or set of allowed values is enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = true)]
        public int LastWeekResult
        {
            get { return this._LastWeekResult; }
            set { this._LastWeekResult = value; LastWeekResultHasVal = true; }
        }
        private bool LastWeekResultHasVal = false;

        public bool LastWeekResultSpecified
        {
            get { var __pb_value = this.LastWeekResult; return LastWeekResultHasVal;}
        }
    
        
        public int _LastWeekResult;
        
        /// <summary>
        /// Field 15, the only repeated member. It is never null unless reassigned, and an empty
        /// list writes nothing for field 15.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(15)]
            public List<int> ShenYuFengHaoReward = new List<int>();
    
        /// <summary>
        /// Field 16 comes after the list, showing that field numbers, not declaration order, fix
        /// the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = true)]
        public int MaxDayCount
        {
            get { return this._MaxDayCount; }
            set { this._MaxDayCount = value; MaxDayCountHasVal = true; }
        }
        private bool MaxDayCountHasVal = false;

        public bool MaxDayCountSpecified
        {
            get { var __pb_value = this.MaxDayCount; return MaxDayCountHasVal;}
        }
    
        
        /// <summary>
        /// As with every backing field here, a direct write leaves the matching Specified property
        /// false.
        /// </summary>
        public int _MaxDayCount;
        
    }
}
