/*
 * Defines the protobuf-net contract with message id 970 carrying one bool, OpenType, as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)970)]
    public class CG_OpenTianDaoShengYuanRank 
    {   
        private bool OpenTypeHasVal = false;
		public bool _OpenType;
        [ProtoMember(1, IsRequired = true)]
        public bool OpenType
        {
        	get{ return _OpenType; }
        	set{_OpenType = value;OpenTypeHasVal = true;}
        }
        /// <summary>
        /// Distinguishes an OpenType never set from one explicitly set to false, which the bool
        /// value alone cannot.
        /// </summary>
        public bool OpenTypeSpecified
        {
        	get{ var _x = OpenType;return this.OpenTypeHasVal; }
        }
        public CG_OpenTianDaoShengYuanRank()
        {
        }        
    }
}
