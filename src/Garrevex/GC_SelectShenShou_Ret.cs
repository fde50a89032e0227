/*
 * Protobuf contract for message 767 with a required int Id on tag 1 and an optional bool
 * IsUnSelect on tag 2. Each field has a flag that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)767)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SelectShenShou_Ret
    {
        private bool IdHasVal;
        public int _Id;
        private bool IsUnSelectHasVal;
        public bool _IsUnSelect;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        /// <summary>
        /// This field is optional. IsUnSelectSpecified stays false until this setter runs, so an
        /// untouched false can be told apart from an assigned false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public bool IsUnSelect
        {
            get { return _IsUnSelect; }
            set
            {
                _IsUnSelect = value;
                IsUnSelectHasVal = true;
            }
        }
        public bool IsUnSelectSpecified
        {
            get { _ = IsUnSelect; return IsUnSelectHasVal; }
        }
    }
}
