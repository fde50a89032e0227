/*
 * Defines the protobuf-net contract with message id 982 carrying EquipList, a repeated field 1 of
 * WELTATROBenYuanItemUnit entries that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)982)]
    public class GC_AddBenYuanItem 
    {   
        [ProtoMember(1)]
        public List<WELTATROBenYuanItemUnit> EquipList = new List<WELTATROBenYuanItemUnit>();

        public GC_AddBenYuanItem()
        {
        }        
    }
}
