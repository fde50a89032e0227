/*
 * Defines the protobuf-net contract with message id 976: a long Guid, a list of long values and a
 * bool IsDouble, with the two scalars tracking assignment through setter-set flags.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)976)]
    public class CG_BenYuanItemLevelUp 
    {   
        private bool GuidHasVal = false;
		public long _Guid;
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
        	get{ return _Guid; }
        	set{_Guid = value;GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
        	get{ var _x = Guid;return this.GuidHasVal; }
        }
        /// <summary>
        /// Starts empty and stays non-null unless replaced; with no IsRequired, an empty list
        /// writes nothing for field 2.
        /// </summary>
        [ProtoMember(2)]
        public List<long> List = new List<long>();
        private bool IsDoubleHasVal = false;
		public bool _IsDouble;
        [ProtoMember(3, IsRequired = true)]
        public bool IsDouble
        {
        	get{ return _IsDouble; }
        	set{_IsDouble = value;IsDoubleHasVal = true;}
        }
        public bool IsDoubleSpecified
        {
        	get{ var _x = IsDouble;return this.IsDoubleHasVal; }
        }
        public CG_BenYuanItemLevelUp()
        {
        }        
    }
}
