/*
 * Carries one required 64-bit UserGuid as protobuf field 1, with a flag recording whether it was
 * assigned through the property.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1648)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RequestShenYuRankUserAttr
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
    
        
        /// <summary>
        /// Setting this field directly leaves UserGuidSpecified false.
        /// </summary>
        public long _UserGuid;
        
    }
}
