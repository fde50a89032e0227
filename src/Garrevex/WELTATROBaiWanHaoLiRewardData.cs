/*
 * Protobuf-net message pairing a name with a reward index; each setter raises a private flag that
 * its ...Specified property reports, and NameSpecified also needs a non-null name.
 */
namespace Garrevex
{
    [global::MessageAttribute(1930)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROBaiWanHaoLiRewardData
    {
        private bool NameHasVal;
        public string _Name;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; NameHasVal = true; }
        }

        public bool NameSpecified { get { return Name != null && NameHasVal; } }

        private bool RewardIndexHasVal;
        public int _RewardIndex;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int RewardIndex
        {
            get { return _RewardIndex; }
            set { _RewardIndex = value; RewardIndexHasVal = true; }
        }

        /// <summary>
        /// RewardIndex = 0 reports true, while an untouched instance reports false despite also
        /// holding 0.
        /// </summary>
        public bool RewardIndexSpecified { get { _ = RewardIndex; return RewardIndexHasVal; } }
    }
}
