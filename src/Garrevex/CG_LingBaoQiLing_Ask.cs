/*
 * Defines the protobuf-net contract with message id 996; its one member is an int Id at wire field
 * 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)996)]
    public class CG_LingBaoQiLing_Ask 
    {   
        /// <summary>
        /// Flips to true on the first set of Id and stays true.
        /// </summary>
        private bool IdHasVal = false;
		public int _Id;
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
        	get{ return _Id; }
        	set{_Id = value;IdHasVal = true;}
        }
        public bool IdSpecified
        {
        	get{ var _x = Id;return this.IdHasVal; }
        }
        public CG_LingBaoQiLing_Ask()
        {
        }        
    }
}
