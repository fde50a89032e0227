/*
 * Carries one required integer Id as protobuf field 1, the same shape as
 * CG_RequestShenYuFengHaoReward.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1658)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ReceiveShenYuFengHaoReward
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return this._Id; }
            set { this._Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;

        /// <summary>
        /// True only once the Id setter has run, even if it was given 0.
        /// </summary>
        public bool IdSpecified
        {
            get { var __pb_value = this.Id; return IdHasVal;}
        }
    
        
        public int _Id;
        
    }
}
