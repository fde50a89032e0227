/*
 * Protobuf contract for message 765 carrying one required int, Id, with a flag that records
 * whether it was assigned.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)765)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_QuickUnEquipShenShouItem_Ret
    {
        private bool IdHasVal;
        public int _Id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and true after any assignment, including Id = 0.
        /// </summary>
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
    }
}
