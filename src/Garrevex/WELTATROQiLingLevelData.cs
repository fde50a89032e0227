/*
 * Holds three optional ints, TabId, StrengthenLevel and ResonanceLevel, and is the element type of
 * WELTATROJiLingData.QiLingDataList at tag 7.
 */
namespace Garrevex
{
    [global::MessageAttribute(2110)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROQiLingLevelData
    {
        /// <summary>
        /// All three members are optional, so the HasVal flags are what tell a level of 0 that was
        /// assigned from one never sent; each setter raises its own flag and leaves the others
        /// untouched.
        /// </summary>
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
        public int _StrengthenLevel;
        private bool StrengthenLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int StrengthenLevel
        {
            get { return _StrengthenLevel; }
            set { _StrengthenLevel = value; StrengthenLevelHasVal = true; }
        }
        public bool StrengthenLevelSpecified { get { { var x = StrengthenLevel; }
                                                      return StrengthenLevelHasVal; } }
        /// <summary>
        /// Writing _ResonanceLevel directly, bypassing the setter, changes the value while
        /// ResonanceLevelSpecified stays false.
        /// </summary>
        public int _ResonanceLevel;
        private bool ResonanceLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int ResonanceLevel
        {
            get { return _ResonanceLevel; }
            set { _ResonanceLevel = value; ResonanceLevelHasVal = true; }
        }
        public bool ResonanceLevelSpecified { get { { var x = ResonanceLevel; }
                                                      return ResonanceLevelHasVal; } }

    }
}
