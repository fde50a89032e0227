/*
 * Defines the protobuf-net contract with message id 999 carrying one string Str.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)999)]
    public class CG_GuildHorn_Ask 
    {   
        private bool StrHasVal = false;
		public string _Str;
        [ProtoMember(1, IsRequired = true)]
        public string Str
        {
        	get{ return _Str; }
        	set{_Str = value;StrHasVal = true;}
        }
        public bool StrSpecified
        {
        	// Needs both a non-null Str and a prior assignment; Str = null leaves this false.
        	get{ return Str != null && StrHasVal; }
        }
        public CG_GuildHorn_Ask()
        {
        }        
    }
}
