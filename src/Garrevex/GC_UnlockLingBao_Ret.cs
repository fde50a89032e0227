/*
 * Defines the protobuf-net contract with message id 993 with one WELTATROLingBaoUnit reference,
 * UnlockUnit, at field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)993)]
    public class GC_UnlockLingBao_Ret 
    {   
        private bool UnlockUnitHasVal = false;
		public WELTATROLingBaoUnit _UnlockUnit;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROLingBaoUnit UnlockUnit
        {
        	get{ return _UnlockUnit; }
        	set{_UnlockUnit = value;UnlockUnitHasVal = true;}
        }
        public bool UnlockUnitSpecified
        {
        	// A fresh instance, or one whose UnlockUnit was set to null, reports false; any
        	// non-null assignment reports true.
        	get{ return UnlockUnit != null && UnlockUnitHasVal; }
        }

        public GC_UnlockLingBao_Ret()
        {
        }        
    }
}
