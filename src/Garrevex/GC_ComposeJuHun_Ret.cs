/*
 * Protobuf contract for message 759 with two repeated long lists, DeleteList on tag 1 and
 * EquipedDeleteList on tag 2. It also holds a required WELTATROJuHunDataUnit Unit on tag 3.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)759)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ComposeJuHun_Ret
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<long> DeleteList = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// This list has a separate tag from DeleteList, and both start empty. Nothing in this
        /// class stops the same long from appearing in both lists.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<long> EquipedDeleteList = new global::System.Collections.Generic.List<long>();

        private bool UnitHasVal;
        public WELTATROJuHunDataUnit _Unit;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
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
        /// Needs both a non-null Unit and a prior setter call. Assigning Unit = null raises the
        /// flag but still leaves this false.
        /// </summary>
        public bool UnitSpecified
        {
            get { return Unit != null && UnitHasVal; }
        }
    }
}
