/*
 * Carries one required integer ShenYuPoint as protobuf field 1, with the same setter-flag pattern
 * as the other messages.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1657)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SyncShenYuPoint
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ShenYuPoint
        {
            get { return this._ShenYuPoint; }
            set { this._ShenYuPoint = value; ShenYuPointHasVal = true; }
        }
        private bool ShenYuPointHasVal = false;

        /// <summary>
        /// Reports the flag only. ShenYuPoint reads 0 both before assignment and after assigning 0.
        /// </summary>
        public bool ShenYuPointSpecified
        {
            get { var __pb_value = this.ShenYuPoint; return ShenYuPointHasVal;}
        }
    
        
        public int _ShenYuPoint;
        
    }
}
