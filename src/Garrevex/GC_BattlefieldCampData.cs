/*
 * Protobuf contract pairing an optional int with an optional WELTATROBattlefieldCampData message.
 * Each setter marks its member as assigned, and the message member also needs a non-null value to
 * count as specified.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1531)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_BattlefieldCampData
    {

        public int _BattleCamp;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int BattleCamp
        {
            get { return _BattleCamp; }
            set
            {
                _BattleCamp = value;
                BattleCampHasVal = true;
            }
        }
        private bool BattleCampHasVal;
        /// <summary>
        /// An int has no null state, so only the flag decides; a 0 set explicitly still counts.
        /// </summary>
        public bool BattleCampSpecified => BattleCampHasVal;

        public WELTATROBattlefieldCampData _BattlefieldCampData;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public global::Garrevex.WELTATROBattlefieldCampData BattlefieldCampData
        {
            get { return _BattlefieldCampData; }
            set
            {
                _BattlefieldCampData = value;
                BattlefieldCampDataHasVal = true;
            }
        }
        private bool BattlefieldCampDataHasVal;
        /// <summary>
        /// Both checks are needed, because the flag alone would report a null message as present.
        /// </summary>
        public bool BattlefieldCampDataSpecified => BattlefieldCampData != null && BattlefieldCampDataHasVal;
    }
}
