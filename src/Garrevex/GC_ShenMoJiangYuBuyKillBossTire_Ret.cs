/*
 * Protobuf-net contract, message number 1693, with one required bool IsSuccess and its has-value
 * flag.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1693)]
    [ProtoContract]
    public class GC_ShenMoJiangYuBuyKillBossTire_Ret
    {
        private bool IsSuccessHasVal = false;
        public bool _IsSuccess = default(bool);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal = true; }
        }

        /// <summary>
        /// Lets an assigned false be told apart from a default false.
        /// </summary>
        public bool IsSuccessSpecified
        {
            get { _ = IsSuccess; return IsSuccessHasVal; }
        }
    }
}
