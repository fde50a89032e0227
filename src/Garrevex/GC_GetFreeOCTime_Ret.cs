/*
 * Protobuf contract for message 778 carrying one required int, RetType. No set of valid values is
 * enforced here.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)778)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_GetFreeOCTime_Ret
    {
        private bool RetTypeHasVal;
        public int _RetType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and true after any assignment, including RetType = 0.
        /// </summary>
        public bool RetTypeSpecified
        {
            get { _ = RetType; return RetTypeHasVal; }
        }
    }
}
