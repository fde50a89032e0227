/*
 * Holds two required integers, TreasureType and DrawType, as protobuf fields 1 and 2. Each setter
 * also records that its value was assigned.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1639)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_NewTreasure_Ask
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TreasureType
        {
            get { return this._TreasureType; }
            // Any assignment, including 0, sets TreasureTypeHasVal, so TreasureTypeSpecified tells
            // an explicit 0 apart from a value never set.
            set { this._TreasureType = value; TreasureTypeHasVal = true; }
        }
        private bool TreasureTypeHasVal = false;

        public bool TreasureTypeSpecified
        {
            get { var __pb_value = this.TreasureType; return TreasureTypeHasVal;}
        }
    
        
        /// <summary>
        /// Public backing field. Assigning it directly changes the value read back but leaves
        /// TreasureTypeSpecified false.
        /// </summary>
        public int _TreasureType;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
