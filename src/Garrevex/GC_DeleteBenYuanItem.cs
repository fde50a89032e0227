/*
 * Defines the protobuf-net contract with message id 983 carrying ItemGuid, a repeated long field 1
 * that starts empty, not null.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)983)]
    public class GC_DeleteBenYuanItem 
    {   
        [ProtoMember(1)]
        public List<long> ItemGuid = new List<long>();

        public GC_DeleteBenYuanItem()
        {
        }        
    }
}
