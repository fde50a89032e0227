/*
 * Defines the protobuf-net contract with message id 997 whose single member is QiLingUnit, a
 * WELTATROLingBaoUnit at field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)997)]
    public class GC_LingBaoQiLing_Ret 
    {   
        /// <summary>
        /// Set by the QiLingUnit setter even for null; QiLingUnitSpecified adds the null check.
        /// </summary>
        private bool QiLingUnitHasVal = false;
		public WELTATROLingBaoUnit _QiLingUnit;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROLingBaoUnit QiLingUnit
        {
        	get{ return _QiLingUnit; }
        	set{_QiLingUnit = value;QiLingUnitHasVal = true;}
        }
        public bool QiLingUnitSpecified
        {
        	get{ return QiLingUnit != null && QiLingUnitHasVal; }
        }

        public GC_LingBaoQiLing_Ret()
        {
        }        
    }
}
