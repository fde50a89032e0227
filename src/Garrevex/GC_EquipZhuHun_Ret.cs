/*
 * Defines the protobuf-net contract with message id 989 carrying one WELTATROEquipItem reference,
 * EquipItem, as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)989)]
    public class GC_EquipZhuHun_Ret 
    {   
        private bool EquipItemHasVal = false;
		public WELTATROEquipItem _EquipItem;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROEquipItem EquipItem
        {
        	get{ return _EquipItem; }
        	set{_EquipItem = value;EquipItemHasVal = true;}
        }
        public bool EquipItemSpecified
        {
        	// Both conditions are needed: a null EquipItem is unspecified even after assignment.
        	get{ return EquipItem != null && EquipItemHasVal; }
        }

        public GC_EquipZhuHun_Ret()
        {
        }        
    }
}
