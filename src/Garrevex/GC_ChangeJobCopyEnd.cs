/*
 * Protobuf contract for message 777 with two required fields, a bool IsSuccess on tag 1 and an int
 * Time on tag 2. Each field has a flag that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)777)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ChangeJobCopyEnd
    {
        private bool IsSuccessHasVal;
        public bool _IsSuccess;
        private bool TimeHasVal;
        public int _Time;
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
        /// <summary>
        /// A fresh instance reports false here even though IsSuccess also reads false. Check this
        /// flag to tell an unset value from an assigned one.
        /// </summary>
        public bool IsSuccessSpecified
        {
            get { _ = IsSuccess; return IsSuccessHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }
        /// <summary>
        /// True once Time has been assigned, including an assignment of 0.
        /// </summary>
        public bool TimeSpecified
        {
            get { _ = Time; return TimeHasVal; }
        }
    }
}
