/*
 * Wraps one required integer Id as protobuf field 1, with a flag recording whether Id was ever
 * assigned.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1655)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RequestShenYuFengHaoReward
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return this._Id; }
            set { this._Id = value; IdHasVal = true; }
        }
        private bool IdHasVal = false;

        public bool IdSpecified
        {
            get { var __pb_value = this.Id; return IdHasVal;}
        }
    
        
        /// <summary>
        /// Writing this field directly skips the flag, so IdSpecified stays false.
        /// </summary>
        public int _Id;
        
    }
}
