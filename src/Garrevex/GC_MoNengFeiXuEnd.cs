/*
 * Protobuf contract for message 776. It holds a required bool IsSuccess on tag 1, two repeated int
 * lists RewardItemId and RewardItemCount on tags 2 and 3, a required int Time on tag 4 and an
 * optional byte[] PassIndex on tag 5. The declaration order does not match the tag order; the wire
 * tags come only from the attribute numbers.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)776)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_MoNengFeiXuEnd
    {
        private bool IsSuccessHasVal;
        public bool _IsSuccess;
        private bool TimeHasVal;
        public int _Time;
        private bool PassIndexHasVal;
        public byte[] _PassIndex;
        /// <summary>
        /// Starts empty and has no Specified flag of its own.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<int> RewardItemId = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// This is a separate list from RewardItemId, and nothing here forces the two lists to have
        /// the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<int> RewardItemCount = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set
            {
                _IsSuccess = value;
                IsSuccessHasVal = true;
            }
        }
        public bool IsSuccessSpecified
        {
            get { _ = IsSuccess; return IsSuccessHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }
        public bool TimeSpecified
        {
            get { _ = Time; return TimeHasVal; }
        }
        /// <summary>
        /// Optional and a reference type, so it may stay null. The setter stores the array
        /// reference it is given.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public byte[] PassIndex
        {
            get { return _PassIndex; }
            set
            {
                _PassIndex = value;
                PassIndexHasVal = true;
            }
        }
        /// <summary>
        /// Both conditions must hold. Assigning PassIndex = null still reports false, while an
        /// empty array that was assigned reports true.
        /// </summary>
        public bool PassIndexSpecified
        {
            get { return PassIndex != null && PassIndexHasVal; }
        }
    }
}
