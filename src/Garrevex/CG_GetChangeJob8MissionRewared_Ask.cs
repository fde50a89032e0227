/*
 * Protobuf-net contract, message number 1698, carrying one required MissionId, written as field 1,
 * with a flag recording whether it was assigned.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1698)]
    [ProtoContract]
    public class CG_GetChangeJob8MissionRewared_Ask
    {
        /// <summary>
        /// Stays false until MissionId is set through its property.
        /// </summary>
        private bool MissionIdHasVal = false;
        public int _MissionId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }

        public bool MissionIdSpecified
        {
            get { _ = MissionId; return MissionIdHasVal; }
        }
    }
}
