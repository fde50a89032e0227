/*
 * Defines the protobuf-net contract with message id 974 holding a single long Guid in field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)974)]
    public class CG_UnEquipBenYuan 
    {   
        /// <summary>
        /// Set by the Guid setter; direct writes to the public _Guid bypass it.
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
        public CG_UnEquipBenYuan()
        {
        }        
    }
}
