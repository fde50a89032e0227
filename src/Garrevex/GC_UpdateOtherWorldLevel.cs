/*
 * Carries one required integer Level as protobuf field 1, matching the Level field of
 * SS_RefreshWorldServerLevel but without its WorldServerType.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1660)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_UpdateOtherWorldLevel
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Level
        {
            get { return this._Level; }
            set { this._Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;

        public bool LevelSpecified
        {
            get { var __pb_value = this.Level; return LevelHasVal;}
        }
    
        
        /// <summary>
        /// Assigning this field directly leaves LevelSpecified false.
        /// </summary>
        public int _Level;
        
    }
}
