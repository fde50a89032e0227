/*
 * Protobuf-net contract, message number 1706, with one required GodId.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1706)]
    [ProtoContract]
    public class GC_SelectOldGod_Ret
    {
        private bool GodIdHasVal = false;
        public int _GodId = default(int);

        /// <summary>
        /// GodId is written as field number 2, not 1; no member uses field 1 in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
