/*
 * Defines the protobuf-net contract with message id 981 holding one WELTATROBenYuanItemUnit
 * reference, Item, as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)981)]
    public class GC_BenYuanCompound_Ret 
    {   
        private bool ItemHasVal = false;
		public WELTATROBenYuanItemUnit _Item;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROBenYuanItemUnit Item
        {
        	get{ return _Item; }
        	set{_Item = value;ItemHasVal = true;}
        }
        public bool ItemSpecified
        {
        	// Requires both an assignment and a non-null Item, so Item = null reads as
        	// unspecified.
        	get{ return Item != null && ItemHasVal; }
        }

        public GC_BenYuanCompound_Ret()
        {
        }        
    }
}
