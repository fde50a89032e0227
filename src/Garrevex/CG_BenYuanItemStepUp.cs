/*
 * Defines the protobuf-net contract with message id 978, holding one long Guid as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)978)]
    public class CG_BenYuanItemStepUp 
    {   
        private bool GuidHasVal = false;
		public long _Guid;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
        	get{ return _Guid; }
        	set{_Guid = value;GuidHasVal = true;}
        }
        /// <summary>
        /// True once Guid has been set through its property, even to 0; never reset afterwards.
        /// </summary>
        public bool GuidSpecified
        {
        	get{ var _x = Guid;return this.GuidHasVal; }
        }
        public CG_BenYuanItemStepUp()
        {
        }        
    }
}
