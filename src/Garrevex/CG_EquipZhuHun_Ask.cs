/*
 * Defines the protobuf-net contract with message id 988: a long EquipGuid, an int Type and a bool
 * Succeed, each with an assignment flag and a matching Specified property.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)988)]
    public class CG_EquipZhuHun_Ask 
    {   
        /// <summary>
        /// Every HasVal flag starts false on construction and only its property's setter turns it
        /// on; nothing here turns it off again.
        /// </summary>
        private bool EquipGuidHasVal = false;
		public long _EquipGuid;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
        	get{ return _EquipGuid; }
        	set{_EquipGuid = value;EquipGuidHasVal = true;}
        }
        public bool EquipGuidSpecified
        {
        	get{ var _x = EquipGuid;return this.EquipGuidHasVal; }
        }        
        /// <summary>
        /// Type is a plain int; this class places no range on it.
        /// </summary>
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
        public bool SucceedSpecified
        {
        	get{ var _x = Succeed;return this.SucceedHasVal; }
        }
        public CG_EquipZhuHun_Ask()
        {
        }        
    }
}
