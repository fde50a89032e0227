/*
 * Protobuf contract of three optional scalars, two longs and an int. Each is written through a
 * setter that raises a private has-value flag, and the matching Specified property reads that
 * flag.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1517)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_WarPetDevourAsk
    {

        /// <summary>
        /// Assigning _DevourLaunch directly leaves DevourLaunchSpecified false, so the value is
        /// treated as absent.
        /// </summary>
        public long _DevourLaunch;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public long DevourLaunch
        {
            get { return _DevourLaunch; }
            set
            {
                _DevourLaunch = value;
                DevourLaunchHasVal = true;
            }
        }
        /// <summary>
        /// Private, and never reset within the class.
        /// </summary>
        private bool DevourLaunchHasVal;
        public bool DevourLaunchSpecified => DevourLaunchHasVal;

        public long _DevourPassive;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public long DevourPassive
        {
            get { return _DevourPassive; }
            set
            {
                _DevourPassive = value;
                DevourPassiveHasVal = true;
            }
        }
        private bool DevourPassiveHasVal;
        public bool DevourPassiveSpecified => DevourPassiveHasVal;

        /// <summary>
        /// Example: RetainType = 0 yields RetainTypeSpecified true, while leaving it unset yields
        /// false, though both read 0.
        /// </summary>
        public int _RetainType;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int RetainType
        {
            get { return _RetainType; }
            set
            {
                _RetainType = value;
                RetainTypeHasVal = true;
            }
        }
        private bool RetainTypeHasVal;
        public bool RetainTypeSpecified => RetainTypeHasVal;
    }
}
