/*
 * Protobuf contract for message 780 carrying one required byte array, MissionSectionReward. The
 * bytes are not interpreted in this class.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)780)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_Sync_MissionSectionReward
    {
        private bool MissionSectionRewardHasVal;
        public byte[] _MissionSectionReward;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public byte[] MissionSectionReward
        {
            get { return _MissionSectionReward; }
            set
            {
                _MissionSectionReward = value;
                MissionSectionRewardHasVal = true;
            }
        }
        /// <summary>
        /// False for a new instance and after assigning null. An assigned empty array counts as
        /// specified.
        /// </summary>
        public bool MissionSectionRewardSpecified
        {
            get { return MissionSectionReward != null && MissionSectionRewardHasVal; }
        }
    }
}
