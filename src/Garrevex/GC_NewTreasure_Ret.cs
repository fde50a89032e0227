/*
 * Holds a draw result: required TreasureType and DrawType plus two repeated integer lists,
 * ItemIdList and ItemCountList. These occupy protobuf fields 1, 4, 2 and 3 respectively.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1640)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_NewTreasure_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TreasureType
        {
            get { return this._TreasureType; }
            set { this._TreasureType = value; TreasureTypeHasVal = true; }
        }
        private bool TreasureTypeHasVal = false;

        public bool TreasureTypeSpecified
        {
            get { var __pb_value = this.TreasureType; return TreasureTypeHasVal;}
        }
    
        
        public int _TreasureType;
        
        /// <summary>
        /// Nothing in this class ties the lengths of ItemIdList and ItemCountList together. Both
        /// start empty and are filled independently.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<int> ItemIdList = new List<int>();
    
        [global::ProtoBuf.ProtoMemberAttribute(3)]
            public List<int> ItemCountList = new List<int>();
    
        /// <summary>
        /// DrawType is field 4 here but field 2 in CG_NewTreasure_Ask. The field numbers, not the
        /// member names, decide what each message reads.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int DrawType
        {
            get { return this._DrawType; }
            set { this._DrawType = value; DrawTypeHasVal = true; }
        }
        private bool DrawTypeHasVal = false;

        public bool DrawTypeSpecified
        {
            get { var __pb_value = this.DrawType; return DrawTypeHasVal;}
        }
    
        
        public int _DrawType;
        
    }
}
