/*
 * Holds four optional ints, TabId, UnlockLevel, PerceptionLevel and AttrAddition, at tags 1 to 4.
 * Because every member is optional, each value is paired with a private HasVal flag that only its
 * setter raises. The matching Specified property returns that flag, so code reading an instance
 * should check Specified before treating a 0 as meaningful.
 */
namespace Garrevex
{
    [global::MessageAttribute(2101)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROXianYuZhiYiData
    {
        public int _TabId;
        private bool TabIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { { var x = TabId; }
                                                      return TabIdHasVal; } }
        /// <summary>
        /// Example: UnlockLevel = 0 leaves _UnlockLevel at 0 but makes UnlockLevelSpecified true,
        /// while a new instance has the same 0 with the property false.
        /// </summary>
        public int _UnlockLevel;
        private bool UnlockLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int UnlockLevel
        {
            get { return _UnlockLevel; }
            set { _UnlockLevel = value; UnlockLevelHasVal = true; }
        }
        public bool UnlockLevelSpecified { get { { var x = UnlockLevel; }
                                                      return UnlockLevelHasVal; } }
        public int _PerceptionLevel;
        private bool PerceptionLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int PerceptionLevel
        {
            get { return _PerceptionLevel; }
            set { _PerceptionLevel = value; PerceptionLevelHasVal = true; }
        }
        public bool PerceptionLevelSpecified { get { { var x = PerceptionLevel; }
                                                      return PerceptionLevelHasVal; } }
        /// <summary>
        /// Writing _AttrAddition directly changes the value without raising AttrAdditionHasVal.
        /// </summary>
        public int _AttrAddition;
        private bool AttrAdditionHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int AttrAddition
        {
            get { return _AttrAddition; }
            set { _AttrAddition = value; AttrAdditionHasVal = true; }
        }
        public bool AttrAdditionSpecified { get { { var x = AttrAddition; }
                                                      return AttrAdditionHasVal; } }

    }
}
