/*
 * Defines the protobuf-net contract with message id 973 holding one long Guid at field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)973)]
    public class GC_EquipBenYuan_Ret 
    {   
        private bool GuidHasVal = false;
		public long _Guid;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
        	get{ return _Guid; }
        	set{_Guid = value;GuidHasVal = true;}
        }
        /// <summary>
        /// Tracks whether Guid was set through its property; 0 set that way still counts.
        /// </summary>
        public bool GuidSpecified
        {
        	get{ var _x = Guid;return this.GuidHasVal; }
        }

        public GC_EquipBenYuan_Ret()
        {
        }        
    }
}
