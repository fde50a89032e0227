using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    /// <summary>
    /// Server-to-client message 1000, the reply to 999. The result is a plain int Ret_Type.
    /// </summary>
    [ProtoContract]
    [MessageAttribute((MSGTYPE)1000)]
    public class GC_GuildHorn_Ret 
    {   
        private bool Ret_TypeHasVal = false;
		public int _Ret_Type;
        [ProtoMember(1, IsRequired = true)]
        public int Ret_Type
        {
        	get{ return _Ret_Type; }
        	set{_Ret_Type = value;Ret_TypeHasVal = true;}
        }
        public bool Ret_TypeSpecified
        {
        	// This reports false until Ret_Type is assigned, so a result of 0 that was set still
        	// counts.
        	get{ var _x = Ret_Type;return this.Ret_TypeHasVal; }
        }

        public GC_GuildHorn_Ret()
        {
        }        
    }
}
