/*
 * Protobuf contract for message 769 carrying one required int, Count, with a flag that records
 * whether it was assigned.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)769)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_AddShenShouSelectCount_Ret
    {
        private bool CountHasVal;
        public int _Count;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set
            {
                _Count = value;
                CountHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and true after any assignment, including Count = 0.
        /// </summary>
        public bool CountSpecified
        {
            get { _ = Count; return CountHasVal; }
        }
    }
}
