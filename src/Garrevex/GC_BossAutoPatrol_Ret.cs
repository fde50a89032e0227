/*
 * Protobuf-net contract, message number 1701, with one required int BossId as field 1;
 * BossIdSpecified reports whether the BossId setter has been called.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1701)]
    [ProtoContract]
    public class GC_BossAutoPatrol_Ret
    {
        private bool BossIdHasVal = false;
        public int _BossId = default(int);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int BossId
        {
            get { return _BossId; }
            set { _BossId = value; BossIdHasVal = true; }
        }

        public bool BossIdSpecified
        {
            get { _ = BossId; return BossIdHasVal; }
        }
    }
}
