/*
 * Defines the protobuf-net contract with message id 991 carrying two repeated int fields,
 * EquipShenBingLevel and EquipBaoShiLevel; nothing ties their lengths together.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)991)]
    public class GC_EquipPartZhuHun_Ret 
    {   
        [ProtoMember(1)]
        public List<int> EquipShenBingLevel = new List<int>();
        [ProtoMember(2)]
        public List<int> EquipBaoShiLevel = new List<int>();

        public GC_EquipPartZhuHun_Ret()
        {
        }        
    }
}
