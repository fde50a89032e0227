/*
 * Protobuf contract for message 770 with a required long Guid on tag 1, a repeated long List on
 * tag 2 and an optional bool IsDouble on tag 3.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)770)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_StrengthenShenShouItem_Ask
    {
        private bool GuidHasVal;
        public long _Guid;
        private bool IsDoubleHasVal;
        public bool _IsDouble;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
        /// <summary>
        /// Declared between the two properties but keyed by tag 2. It starts empty and has no
        /// Specified flag of its own.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// IsDoubleSpecified stays false until this setter runs, so an unset IsDouble and an
        /// assigned false can be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public bool IsDouble
        {
            get { return _IsDouble; }
            set
            {
                _IsDouble = value;
                IsDoubleHasVal = true;
            }
        }
        public bool IsDoubleSpecified
        {
            get { _ = IsDouble; return IsDoubleHasVal; }
        }
    }
}
