/*
 * Carries three required identifiers in fields 1 to 3: UserGuid and TargetGuid as 64-bit values
 * and WorldId as a 32-bit one. Field 4 holds an optional WELTATROFullUserData object. The integers
 * report Specified from their setter flags alone, while FullData also needs a non-null value.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1649)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_RequestShenYuRankUserData
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long UserGuid
        {
            get { return this._UserGuid; }
            set { this._UserGuid = value; UserGuidHasVal = true; }
        }
        private bool UserGuidHasVal = false;

        public bool UserGuidSpecified
        {
            get { var __pb_value = this.UserGuid; return UserGuidHasVal;}
        }
    
        
        public long _UserGuid;
        
        
        /// <summary>
        /// TargetGuid is set independently of UserGuid. Nothing here requires the two to differ or
        /// to match.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long TargetGuid
        {
            get { return this._TargetGuid; }
            set { this._TargetGuid = value; TargetGuidHasVal = true; }
        }
        private bool TargetGuidHasVal = false;

        public bool TargetGuidSpecified
        {
            get { var __pb_value = this.TargetGuid; return TargetGuidHasVal;}
        }
    
        
        public long _TargetGuid;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int WorldId
        {
            get { return this._WorldId; }
            set { this._WorldId = value; WorldIdHasVal = true; }
        }
        private bool WorldIdHasVal = false;

        public bool WorldIdSpecified
        {
            get { var __pb_value = this.WorldId; return WorldIdHasVal;}
        }
    
        
        public int _WorldId;
        
        
        /// <summary>
        /// Optional field 4, so the message can be built with or without FullData.
        /// FullDataSpecified is false both before any assignment and after assigning null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        
        public WELTATROFullUserData FullData
        {
            get { return this._FullData; }
            set { this._FullData = value; FullDataHasVal = true; }
        }
        private bool FullDataHasVal = false;

        public bool FullDataSpecified
        {
            get { return FullData != null && FullDataHasVal;}
        }
    
        
        public WELTATROFullUserData _FullData;
        
    }
}
