/*
 * Protobuf-net contract, message number 1707, pairing a required int GodId with a required long
 * Guid, each backed by a public field and a private has-value flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1707)]
    [ProtoContract]
    public class CG_EquipOldGod_Ask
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

        private bool GuidHasVal = false;
        public long _Guid = default(long);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        /// <summary>
        /// True only after the Guid setter has run, even if it assigned 0; assigning _Guid directly
        /// does not count.
        /// </summary>
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
    }
}
