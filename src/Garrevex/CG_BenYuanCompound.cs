/*
 * Defines a protobuf-net contract with message id 980 carrying an int TargetId and a long Guid,
 * each of which records in a private flag whether it was assigned through its setter.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)980)]
    public class CG_BenYuanCompound 
    {   
        /// <summary>
        /// Set only by the TargetId setter and never cleared, so assigning _TargetId directly
        /// leaves TargetIdSpecified false.
        /// </summary>
        private bool TargetIdHasVal = false;
		public int _TargetId;
        [ProtoMember(1, IsRequired = true)]
        public int TargetId
        {
        	get{ return _TargetId; }
        	set{_TargetId = value;TargetIdHasVal = true;}
        }
        public bool TargetIdSpecified
        {
        	get{ var _x = TargetId;return this.TargetIdHasVal; }
        }
        private bool GuidHasVal = false;
		public long _Guid;
        [ProtoMember(2, IsRequired = true)]
        public long Guid
        {
        	get{ return _Guid; }
        	set{_Guid = value;GuidHasVal = true;}
        }
        public bool GuidSpecified
        {
        	get{ var _x = Guid;return this.GuidHasVal; }
        }
        public CG_BenYuanCompound()
        {
        }        
    }
}
