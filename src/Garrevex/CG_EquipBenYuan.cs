/*
 * Defines the protobuf-net contract with message id 972, carrying a single long Guid as wire field
 * 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)972)]
    public class CG_EquipBenYuan 
    {   
        /// <summary>
        /// Raised by the Guid setter only; writing _Guid directly skips it.
        /// </summary>
        private bool GuidHasVal = false;
		public long _Guid;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
        	get{ return _Guid; }
        	set{_Guid = value;GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
        	get{ var _x = Guid;return this.GuidHasVal; }
        }
        public CG_EquipBenYuan()
        {
        }        
    }
}
