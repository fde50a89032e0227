/*
 * Describes one entry of CG_FindRewardList.FindList. It holds a required TabId and FindCount as
 * protobuf fields 1 and 2, and each setter raises its own assigned flag.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1642)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class FindRewardUnit
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TabId
        {
            get { return this._TabId; }
            set { this._TabId = value; TabIdHasVal = true; }
        }
        private bool TabIdHasVal = false;

        /// <summary>
        /// True only after the TabId setter has run, whatever value was given. A fresh unit reads
        /// TabId as 0 with this false.
        /// </summary>
        public bool TabIdSpecified
        {
            get { var __pb_value = this.TabId; return TabIdHasVal;}
        }
    
        
        public int _TabId;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int FindCount
        {
            get { return this._FindCount; }
            set { this._FindCount = value; FindCountHasVal = true; }
        }
        private bool FindCountHasVal = false;

        public bool FindCountSpecified
        {
            get { var __pb_value = this.FindCount; return FindCountHasVal;}
        }
    
        
        /// <summary>
        /// Writing this field directly does not raise FindCountHasVal.
        /// </summary>
        public int _FindCount;
        
    }
}
