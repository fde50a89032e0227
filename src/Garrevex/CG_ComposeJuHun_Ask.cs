/*
 * Protobuf contract for message 758 carrying one required int, TargetId, with a flag that records
 * whether the value was ever set.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)758)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ComposeJuHun_Ask
    {
        private bool TargetIdHasVal;
        public int _TargetId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set
            {
                _TargetId = value;
                TargetIdHasVal = true;
            }
        }
        /// <summary>
        /// Reports the flag rather than the value: a new instance gives false, while TargetId = 0
        /// gives true.
        /// </summary>
        public bool TargetIdSpecified
        {
            get { _ = TargetId; return TargetIdHasVal; }
        }
    }
}
