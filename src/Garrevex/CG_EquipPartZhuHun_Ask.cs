/*
 * Defines the protobuf-net contract with message id 990 holding an int EquipPartid, an int Type
 * and a bool Succeed as fields 1 to 3.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)990)]
    public class CG_EquipPartZhuHun_Ask 
    {   
        private bool EquipPartidHasVal = false;
		public int _EquipPartid;
        /// <summary>
        /// The numbers given to ProtoMember are the wire field numbers; changing or reusing one
        /// breaks decoding against peers built from the old layout.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int EquipPartid
        {
        	get{ return _EquipPartid; }
        	set{_EquipPartid = value;EquipPartidHasVal = true;}
        }
        public bool EquipPartidSpecified
        {
        	get{ var _x = EquipPartid;return this.EquipPartidHasVal; }
        }        
        private bool TypeHasVal = false;
		public int _Type;
        [ProtoMember(2, IsRequired = true)]
        public int Type
        {
        	get{ return _Type; }
        	set{_Type = value;TypeHasVal = true;}
        }
        public bool TypeSpecified
        {
        	get{ var _x = Type;return this.TypeHasVal; }
        }        
        private bool SucceedHasVal = false;
		public bool _Succeed;
        [ProtoMember(3, IsRequired = true)]
        public bool Succeed
        {
        	get{ return _Succeed; }
        	set{_Succeed = value;SucceedHasVal = true;}
        }
        /// <summary>
        /// Setting Succeed to false still makes this true, since the flag records assignment rather
        /// than value.
        /// </summary>
        public bool SucceedSpecified
        {
        	get{ var _x = Succeed;return this.SucceedHasVal; }
        }
        public CG_EquipPartZhuHun_Ask()
        {
        }        
    }
}
