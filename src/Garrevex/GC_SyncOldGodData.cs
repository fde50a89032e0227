/*
 * Protobuf-net contract, message number 1702, wrapping one required WELTATROOldGodData object as
 * field 1.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1702)]
    [ProtoContract]
    public class GC_SyncOldGodData
    {
        private bool OldGodDataHasVal = false;
        public WELTATROOldGodData _OldGodData = default(WELTATROOldGodData);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROOldGodData OldGodData
        {
            get { return _OldGodData; }
            set { _OldGodData = value; OldGodDataHasVal = true; }
        }

        /// <summary>
        /// Unlike the value-typed flags, this also returns false while OldGodData is null, even
        /// after null was assigned.
        /// </summary>
        public bool OldGodDataSpecified
        {
            get { return OldGodData == null ? false : OldGodDataHasVal; }
        }
    }
}
