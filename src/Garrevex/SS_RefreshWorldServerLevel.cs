/*
 * Carries two required integers, Level and WorldServerType, as protobuf fields 1 and 2, each with
 * a flag raised by its setter.
 */
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1659)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_RefreshWorldServerLevel
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Level
        {
            get { return this._Level; }
            set { this._Level = value; LevelHasVal = true; }
        }
        private bool LevelHasVal = false;

        /// <summary>
        /// Returns the flag only. After Level = 0 this reports true, while a fresh instance with
        /// Level 0 reports false.
        /// </summary>
        public bool LevelSpecified
        {
            get { var __pb_value = this.Level; return LevelHasVal;}
        }
    
        
        public int _Level;
        
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int WorldServerType
        {
            get { return this._WorldServerType; }
            set { this._WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        private bool WorldServerTypeHasVal = false;

        public bool WorldServerTypeSpecified
        {
            get { var __pb_value = this.WorldServerType; return WorldServerTypeHasVal;}
        }
    
        
        /// <summary>
        /// Writing this field directly leaves WorldServerTypeSpecified false.
        /// </summary>
        public int _WorldServerType;
        
    }
}
