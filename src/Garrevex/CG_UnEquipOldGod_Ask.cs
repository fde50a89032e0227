/*
 * Protobuf-net contract, message number 1709, with the same shape as CG_EquipOldGod_Ask: a
 * required int GodId as field 1 and a required long Guid as field 2.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1709)]
    [ProtoContract]
    public class CG_UnEquipOldGod_Ask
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

        /// <summary>
        /// Set only by the Guid setter, so an instance whose Guid was never assigned reports
        /// GuidSpecified false.
        /// </summary>
        private bool GuidHasVal = false;
        public long _Guid = default(long);

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
    }
}
