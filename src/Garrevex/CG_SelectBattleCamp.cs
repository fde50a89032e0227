/*
 * Protobuf contract holding one optional int, tracked by a has-value flag that only the property
 * setter raises.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1526)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_SelectBattleCamp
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
        /// Example: BattleCamp = 0 makes this true, while a fresh instance reports false.
        /// </summary>
        public bool BattleCampSpecified => BattleCampHasVal;
    }
}
