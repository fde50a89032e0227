/*
 * Carries a request with a required FindType number and a repeated list of FindRewardUnit entries,
 * written by protobuf-net as fields 1 and 2.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1641)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_FindRewardList
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int FindType
        {
            get { return this._FindType; }
            // Any assignment, even 0, raises FindTypeHasVal. Writing _FindType directly does not.
            set { this._FindType = value; FindTypeHasVal = true; }
        }
        private bool FindTypeHasVal = false;

        public bool FindTypeSpecified
        {
            get { var __pb_value = this.FindType; return FindTypeHasVal;}
        }
    
        
        public int _FindType;
        
        /// <summary>
        /// Starts as an empty list, not null. When it is empty, no field 2 entries are written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<FindRewardUnit> FindList = new List<FindRewardUnit>();
    
    }
}
