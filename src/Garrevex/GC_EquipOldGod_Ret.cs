/*
 * Protobuf-net contract, message number 1708, mirroring CG_EquipOldGod_Ask field for field: a
 * required int GodId as field 1 and a required long Guid as field 2.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1708)]
    [ProtoContract]
    public class GC_EquipOldGod_Ret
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
        /// The flag is private, so only the Guid setter can mark Guid as assigned; writing the
        /// public _Guid field does not.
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
