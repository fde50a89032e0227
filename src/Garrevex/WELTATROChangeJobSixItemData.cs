/*
 * Pairs a required int ItemId with a required bool IsUnlock in a protobuf-net contract, and is the
 * element type of WELTATROChangeJobSixUserData.ChangeJobItemList.
 */
namespace Garrevex
{
    [global::MessageAttribute(2103)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROChangeJobSixItemData
    {
        public int _ItemId;
        private bool ItemIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified { get { { var x = ItemId; }
                                                      return ItemIdHasVal; } }
        /// <summary>
        /// IsUnlockSpecified is the only way to tell an explicit false from an unset value, since
        /// both leave _IsUnlock false; assigning _IsUnlock directly leaves that flag unset.
        /// </summary>
        public bool _IsUnlock;
        private bool IsUnlockHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public bool IsUnlock
        {
            get { return _IsUnlock; }
            set { _IsUnlock = value; IsUnlockHasVal = true; }
        }
        public bool IsUnlockSpecified { get { { var x = IsUnlock; }
                                                      return IsUnlockHasVal; } }

    }
}
