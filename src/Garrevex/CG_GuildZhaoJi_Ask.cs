/*
 * Defines an empty protobuf-net contract with message id 986; it carries no fields.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)986)]
    public class CG_GuildZhaoJi_Ask 
    {   
        public CG_GuildZhaoJi_Ask()
        {
        }        
    }
}
