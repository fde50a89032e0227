/*
 * Carries a rank update keyed by a required RankType and Camp in fields 1 and 2. Field 3 holds an
 * optional WELTATROShenYuUserRankUnit and field 4 an optional WELTATROShenYuServerRankUnit.
 * GC_GetShenYuRankData uses the same two unit types, both as lists and as single optional members.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1645)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_ShenYuRankDataChange
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RankType
        {
            get { return this._RankType; }
            set { this._RankType = value; RankTypeHasVal = true; }
        }
        private bool RankTypeHasVal = false;

        public bool RankTypeSpecified
        {
            get { var __pb_value = this.RankType; return RankTypeHasVal;}
        }
    
        
        public int _RankType;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
        /// Either unit, both or neither may be set, since nothing in this class requires exactly
        /// one. Each reports as specified only when its flag is set and its value is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        
        public WELTATROShenYuUserRankUnit UserRankData
        {
            get { return this._UserRankData; }
            set { this._UserRankData = value; UserRankDataHasVal = true; }
        }
        private bool UserRankDataHasVal = false;

        public bool UserRankDataSpecified
        {
            get { return UserRankData != null && UserRankDataHasVal;}
        }
    
        
        public WELTATROShenYuUserRankUnit _UserRankData;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        
        public WELTATROShenYuServerRankUnit ServerRankData
        {
            get { return this._ServerRankData; }
            set { this._ServerRankData = value; ServerRankDataHasVal = true; }
        }
        private bool ServerRankDataHasVal = false;

        public bool ServerRankDataSpecified
        {
            get { return ServerRankData != null && ServerRankDataHasVal;}
        }
    
        
        /// <summary>
        /// A direct write here leaves ServerRankDataSpecified false even for a non-null unit.
        /// </summary>
        public WELTATROShenYuServerRankUnit _ServerRankData;
        
    }
}
