/*
 * Protobuf contract for message 775 carrying one required int, State, with a flag that records
 * whether it was assigned.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)775)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_MoNengFeiXuState
    {
        private bool StateHasVal;
        public int _State;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set
            {
                _State = value;
                StateHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and true after any assignment, including State = 0.
        /// </summary>
        public bool StateSpecified
        {
            get { _ = State; return StateHasVal; }
        }
    }
}
