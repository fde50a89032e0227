/*
 * Defines the protobuf-net contract with message id 998 whose only content is DecomposeList, a
 * repeated long field 1 that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)998)]
    public class CG_LingBaoDecompose_Ask 
    {   
        [ProtoMember(1)]
        public List<long> DecomposeList = new List<long>();

        public CG_LingBaoDecompose_Ask()
        {
        }        
    }
}
