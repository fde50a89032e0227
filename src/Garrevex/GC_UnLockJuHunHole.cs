/*
 * Protobuf contract for message 751 with two optional fields, an int Normal on tag 1 and a bool
 * Core on tag 2. Each field has a flag that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)751)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_UnLockJuHunHole
    {
        private bool NormalHasVal;
        public int _Normal;
        private bool CoreHasVal;
        public bool _Core;
        /// <summary>
        /// Both fields are optional, so either may be absent. Check NormalSpecified before treating
        /// a 0 as a real value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int Normal
        {
            get { return _Normal; }
            set
            {
                _Normal = value;
                NormalHasVal = true;
            }
        }
        public bool NormalSpecified
        {
            get { _ = Normal; return NormalHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public bool Core
        {
            get { return _Core; }
            set
            {
                _Core = value;
                CoreHasVal = true;
            }
        }
        /// <summary>
        /// False until Core is assigned, which tells an unset Core apart from an assigned false.
        /// </summary>
        public bool CoreSpecified
        {
            get { _ = Core; return CoreHasVal; }
        }
    }
}
