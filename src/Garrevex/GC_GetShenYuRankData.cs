/*
 * Holds rank data keyed by the required Camp and ShenYuRankClass, which share names and types with
 * the two fields of CG_RequestShenYuRankData. Two repeated lists carry user and server rank units,
 * and two optional single units, MyUserRankData and MyServerRankData, carry one of each. The
 * integer members report Specified from their setter flag alone, while the two object members also
 * require a non-null value.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1647)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_GetShenYuRankData
    {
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
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int ShenYuRankClass
        {
            get { return this._ShenYuRankClass; }
            set { this._ShenYuRankClass = value; ShenYuRankClassHasVal = true; }
        }
        private bool ShenYuRankClassHasVal = false;

        public bool ShenYuRankClassSpecified
        {
            get { var __pb_value = this.ShenYuRankClass; return ShenYuRankClassHasVal;}
        }
    
        
        public int _ShenYuRankClass;
        
        /// <summary>
        /// Both rank lists start empty rather than null. An empty list writes no entries for its
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
            public List<WELTATROShenYuUserRankUnit> UserRankData = new List<WELTATROShenYuUserRankUnit>();
    
        [global::ProtoBuf.ProtoMemberAttribute(4)]
            public List<WELTATROShenYuServerRankUnit> ServerRankData = new List<WELTATROShenYuServerRankUnit>();
    
        /// <summary>
        /// Optional field 5. The setter raises the flag, but the Specified getter below also checks
        /// for null, so the field reports as specified only when a non-null unit was assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        
        public WELTATROShenYuUserRankUnit MyUserRankData
        {
            get { return this._MyUserRankData; }
            set { this._MyUserRankData = value; MyUserRankDataHasVal = true; }
        }
        private bool MyUserRankDataHasVal = false;

        public bool MyUserRankDataSpecified
        {
            // Example: assigning null sets MyUserRankDataHasVal to true, yet this returns false
            // because the null check fails first.
            get { return MyUserRankData != null && MyUserRankDataHasVal;}
        }
    
        
        public WELTATROShenYuUserRankUnit _MyUserRankData;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        
        public WELTATROShenYuServerRankUnit MyServerRankData
        {
            get { return this._MyServerRankData; }
            set { this._MyServerRankData = value; MyServerRankDataHasVal = true; }
        }
        private bool MyServerRankDataHasVal = false;

        public bool MyServerRankDataSpecified
        {
            get { return MyServerRankData != null && MyServerRankDataHasVal;}
        }
    
        
        /// <summary>
        /// A direct write here leaves MyServerRankDataHasVal false, so MyServerRankDataSpecified
        /// stays false even for a non-null unit.
        /// </summary>
        public WELTATROShenYuServerRankUnit _MyServerRankData;
        
    }
}
