/*
 * Protobuf-net contract, message number 1704, wrapping one required WELTATROOldGodUnit object as
 * field 1.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute((ushort)1704)]
    [ProtoContract]
    public class GC_UnlockOldGod_Ret
    {
        private bool GodUnitHasVal = false;
        public WELTATROOldGodUnit _GodUnit = default(WELTATROOldGodUnit);

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROOldGodUnit GodUnit
        {
            get { return _GodUnit; }
            set { _GodUnit = value; GodUnitHasVal = true; }
        }

        /// <summary>
        /// False whenever GodUnit is null, whether or not the setter ran; true only for a non-null
        /// value assigned through the setter.
        /// </summary>
        public bool GodUnitSpecified
        {
            get { return GodUnit == null ? false : GodUnitHasVal; }
        }
    }
}
