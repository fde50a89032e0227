/*
 * Protobuf contract wrapping one optional WELTATROBattlefieldData message. It counts as specified
 * only after the setter has run with a non-null value.
 */
using ProtoBuf;
namespace Garrevex
{
    [global::MessageAttribute(1528)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_SyncBattlefieldCollect
    {

        public WELTATROBattlefieldData _BattlefieldData;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public global::Garrevex.WELTATROBattlefieldData BattlefieldData
        {
            get { return _BattlefieldData; }
            set
            {
                _BattlefieldData = value;
                BattlefieldDataHasVal = true;
            }
        }
        private bool BattlefieldDataHasVal;
        /// <summary>
        /// Assigning null through the setter raises the flag, yet this still returns false.
        /// </summary>
        public bool BattlefieldDataSpecified => BattlefieldData != null && BattlefieldDataHasVal;
    }
}
