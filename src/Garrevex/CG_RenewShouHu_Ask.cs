/*
 * Protobuf contract for message 786 carrying two required fields, an int ItemId on tag 1 and a
 * bool IsYuanBao on tag 2. Each field is paired with a flag that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)786)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_RenewShouHu_Ask
    {
        private bool ItemIdHasVal;
        public int _ItemId;
        private bool IsYuanBaoHasVal;
        public bool _IsYuanBao;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get { _ = ItemId; return ItemIdHasVal; }
        }
        /// <summary>
        /// This bool is required, so assigning false still marks it as specified. A fresh instance
        /// reports IsYuanBaoSpecified as false while IsYuanBao also reads false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool IsYuanBao
        {
            get { return _IsYuanBao; }
            set
            {
                _IsYuanBao = value;
                IsYuanBaoHasVal = true;
            }
        }
        public bool IsYuanBaoSpecified
        {
            get { _ = IsYuanBao; return IsYuanBaoHasVal; }
        }
    }
}
