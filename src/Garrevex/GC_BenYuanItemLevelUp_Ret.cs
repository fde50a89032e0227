/*
 * Defines the protobuf-net contract with message id 977 carrying a single WELTATROBenYuanItemUnit,
 * Item, as wire field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)977)]
    public class GC_BenYuanItemLevelUp_Ret 
    {   
        /// <summary>
        /// Records that the Item setter ran; ItemSpecified also checks Item for null, so the flag
        /// alone is not enough.
        /// </summary>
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
        	get{ return Item != null && ItemHasVal; }
        }

        public GC_BenYuanItemLevelUp_Ret()
        {
        }        
    }
}
