/*
 * Protobuf-net contract, message number 1703, carrying one required GodId as field 1 plus a flag
 * recording whether the GodId setter has run.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1703)]
    [ProtoContract]
    public class CG_UnlockOldGod_Ask
    {
        private bool GodIdHasVal = false;
        public int _GodId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int GodId
        {
            get { return _GodId; }
            set { _GodId = value; GodIdHasVal = true; }
        }

        public bool GodIdSpecified
        {
            get { _ = GodId; return GodIdHasVal; }
        }
    }
}
