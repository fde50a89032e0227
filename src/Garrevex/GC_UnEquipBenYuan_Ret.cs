/*
 * Defines the protobuf-net contract with message id 975 carrying a single long Guid as wire field
 * 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)975)]
    public class GC_UnEquipBenYuan_Ret 
    {   
        /// <summary>
        /// Raised only by the Guid setter and never lowered, so GuidSpecified stays true once set.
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

        public GC_UnEquipBenYuan_Ret()
        {
        }        
    }
}
