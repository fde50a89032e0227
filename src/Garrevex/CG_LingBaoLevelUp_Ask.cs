/*
 * Defines the protobuf-net contract with message id 994 carrying one int Id as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)994)]
    public class CG_LingBaoLevelUp_Ask 
    {   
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
        	// Reports assignment through Id's setter, not whether Id is non-zero.
        	get{ var _x = Id;return this.IdHasVal; }
        }
        public CG_LingBaoLevelUp_Ask()
        {
        }        
    }
}
