/*
 * Defines the protobuf-net contract with message id 995 carrying one WELTATROLingBaoUnit
 * reference, LevelUpUnit, as field 1.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)995)]
    public class GC_LingBaoLevelUp_Ret 
    {   
        private bool LevelUpUnitHasVal = false;
		public WELTATROLingBaoUnit _LevelUpUnit;
        [ProtoMember(1, IsRequired = true)]
        public WELTATROLingBaoUnit LevelUpUnit
        {
        	get{ return _LevelUpUnit; }
        	set{_LevelUpUnit = value;LevelUpUnitHasVal = true;}
        }
        public bool LevelUpUnitSpecified
        {
        	// Returns false until a non-null LevelUpUnit has been assigned through the property;
        	// assigning null keeps it false.
        	get{ return LevelUpUnit != null && LevelUpUnitHasVal; }
        }

        public GC_LingBaoLevelUp_Ret()
        {
        }        
    }
}
