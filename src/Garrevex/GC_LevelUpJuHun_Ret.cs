/*
 * Protobuf contract for message 753 carrying one required WELTATROJuHunDataUnit, Unit, with a flag
 * that its setter raises.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)753)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_LevelUpJuHun_Ret
    {
        private bool UnitHasVal;
        public WELTATROJuHunDataUnit _Unit;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public WELTATROJuHunDataUnit Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                UnitHasVal = true;
            }
        }
        /// <summary>
        /// Needs a non-null Unit and a prior setter call. A new instance and Unit = null both
        /// report false.
        /// </summary>
        public bool UnitSpecified
        {
            get { return Unit != null && UnitHasVal; }
        }
    }
}
