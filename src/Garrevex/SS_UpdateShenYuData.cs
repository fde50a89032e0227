/*
 * Carries an optional WELTATROShenYuData object in field 1 and three repeated lists. Field 2 holds
 * user rank units, and fields 3 and 4 each hold a list of server rank units.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1643)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_UpdateShenYuData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        
        public WELTATROShenYuData ShenYuData
        {
            get { return this._ShenYuData; }
            set { this._ShenYuData = value; ShenYuDataHasVal = true; }
        }
        private bool ShenYuDataHasVal = false;

        public bool ShenYuDataSpecified
        {
            // False unless the setter ran with a non-null value.
            get { return this.ShenYuData != null && ShenYuDataHasVal;}
        }
    
        
        public WELTATROShenYuData _ShenYuData;
        
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<WELTATROStarCraftUserRankUnit> UserRankData = new List<WELTATROStarCraftUserRankUnit>();
    
        /// <summary>
        /// JingSuRankData and AllMapRankData share the WELTATROStarCraftServerRankUnit type and
        /// differ only by field number. All three lists start empty.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
            public List<WELTATROStarCraftServerRankUnit> JingSuRankData = new List<WELTATROStarCraftServerRankUnit>();
    
        [global::ProtoBuf.ProtoMemberAttribute(4)]
            public List<WELTATROStarCraftServerRankUnit> AllMapRankData = new List<WELTATROStarCraftServerRankUnit>();
    
    }
}
