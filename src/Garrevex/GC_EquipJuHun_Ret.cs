/*
 * Protobuf contract for message 750 carrying one required long, Guid, with a flag that records
 * whether it was assigned.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)750)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_EquipJuHun_Ret
    {
        private bool GuidHasVal;
        public long _Guid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and true after any assignment, including Guid = 0.
        /// </summary>
        public bool GuidSpecified
        {
            get { _ = Guid; return GuidHasVal; }
        }
    }
}
