/*
 * Defines the protobuf-net contract with message id 971 carrying a bool OpenType at field 1 and
 * vRank, a repeated WELTATROTianDaoShengYuanRank field 2.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)971)]
    public class GC_TianDaoShengYuanRank 
    {   
        private bool OpenTypeHasVal = false;
		public bool _OpenType;
        [ProtoMember(1, IsRequired = true)]
        public bool OpenType
        {
        	get{ return _OpenType; }
        	set{_OpenType = value;OpenTypeHasVal = true;}
        }
        public bool OpenTypeSpecified
        {
        	get{ var _x = OpenType;return this.OpenTypeHasVal; }
        }
        /// <summary>
        /// Starts as an empty list; entries keep list order on the wire, and an empty list adds no
        /// bytes for field 2.
        /// </summary>
        [ProtoMember(2)]
        public List<WELTATROTianDaoShengYuanRank> vRank = new List<WELTATROTianDaoShengYuanRank>();

        public GC_TianDaoShengYuanRank()
        {
        }        
    }
}
