/*
 * Carries two required integers, Camp and ShenYuRankClass, as protobuf fields 1 and 2. Each setter
 * also raises a private flag, and its Specified getter returns that flag.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1646)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RequestShenYuRankData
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
            // Returns only the flag, so a fresh instance reports false here while Camp reads 0.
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
    
        
        /// <summary>
        /// Writing this field directly bypasses ShenYuRankClassHasVal.
        /// </summary>
        public int _ShenYuRankClass;
        
    }
}
