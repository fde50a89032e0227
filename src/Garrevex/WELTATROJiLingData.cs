/*
 * Gathers optional scalars and nested data into one protobuf-net contract: ints and longs at tags
 * 1 to 3, 5, 8, 9 and 11, a nested WELTATROWuHunJiLingData at tag 6, and lists at tags 4, 7, 10
 * and 12 of ints, WELTATROQiLingLevelData and WELTATROJiLingBagUnit. Every scalar is optional
 * here. Its HasVal flag, surfaced by the matching Specified property, is what separates an
 * assigned 0 from a missing value. The four lists carry no flag; each starts empty, and an empty
 * list simply contributes no entries. Nothing in the class checks values or links fields to one
 * another.
 */
namespace Garrevex
{
    [global::MessageAttribute(2107)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROJiLingData
    {
        /// <summary>
        /// Like every backing field here, _JiLingAttrPercent is public; writing it directly leaves
        /// JiLingAttrPercentHasVal false, so JiLingAttrPercentSpecified reports the value as unset.
        /// </summary>
        public int _JiLingAttrPercent;
        private bool JiLingAttrPercentHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int JiLingAttrPercent
        {
            get { return _JiLingAttrPercent; }
            set { _JiLingAttrPercent = value; JiLingAttrPercentHasVal = true; }
        }
        public bool JiLingAttrPercentSpecified { get { { var x = JiLingAttrPercent; }
                                                      return JiLingAttrPercentHasVal; } }
        public int _CcurTreasureSceneId;
        private bool CcurTreasureSceneIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int CcurTreasureSceneId
        {
            get { return _CcurTreasureSceneId; }
            set { _CcurTreasureSceneId = value; CcurTreasureSceneIdHasVal = true; }
        }
        public bool CcurTreasureSceneIdSpecified { get { { var x = CcurTreasureSceneId; }
                                                      return CcurTreasureSceneIdHasVal; } }
        public int _NextTreasureSceneId;
        private bool NextTreasureSceneIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int NextTreasureSceneId
        {
            get { return _NextTreasureSceneId; }
            set { _NextTreasureSceneId = value; NextTreasureSceneIdHasVal = true; }
        }
        public bool NextTreasureSceneIdSpecified { get { { var x = NextTreasureSceneId; }
                                                      return NextTreasureSceneIdHasVal; } }
        /// <summary>
        /// Plain int list with no Specified flag: its presence is judged only by whether it holds
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public global::System.Collections.Generic.List<int> TreasureRewardList = new global::System.Collections.Generic.List<int>();

        public long _LastRewTime;
        private bool LastRewTimeHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public long LastRewTime
        {
            get { return _LastRewTime; }
            set { _LastRewTime = value; LastRewTimeHasVal = true; }
        }
        public bool LastRewTimeSpecified { get { { var x = LastRewTime; }
                                                      return LastRewTimeHasVal; } }
        /// <summary>
        /// Holds the nested message by reference; the setter records assignment even when value is
        /// null, which is why WuHunJiLingDataSpecified also checks for null.
        /// </summary>
        public WELTATROWuHunJiLingData _WuHunJiLingData;
        private bool WuHunJiLingDataHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public WELTATROWuHunJiLingData WuHunJiLingData
        {
            get { return _WuHunJiLingData; }
            set { _WuHunJiLingData = value; WuHunJiLingDataHasVal = true; }
        }
        /// <summary>
        /// Example: WuHunJiLingData = null leaves the flag true yet this returns false; a non-null
        /// assignment returns true.
        /// </summary>
        public bool WuHunJiLingDataSpecified { get { return WuHunJiLingData != null && WuHunJiLingDataHasVal; } }
        /// <summary>
        /// Each entry is a separate WELTATROQiLingLevelData whose own fields are all optional.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public global::System.Collections.Generic.List<WELTATROQiLingLevelData> QiLingDataList = new global::System.Collections.Generic.List<WELTATROQiLingLevelData>();

        public int _JingJieLevel;
        private bool JingJieLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
        public int JingJieLevel
        {
            get { return _JingJieLevel; }
            set { _JingJieLevel = value; JingJieLevelHasVal = true; }
        }
        public bool JingJieLevelSpecified { get { { var x = JingJieLevel; }
                                                      return JingJieLevelHasVal; } }
        public int _DestinyLevel;
        private bool DestinyLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
        public int DestinyLevel
        {
            get { return _DestinyLevel; }
            set { _DestinyLevel = value; DestinyLevelHasVal = true; }
        }
        public bool DestinyLevelSpecified { get { { var x = DestinyLevel; }
                                                      return DestinyLevelHasVal; } }
        /// <summary>
        /// Entries are WELTATROJiLingBagUnit values; the list does not merge entries that share an
        /// Id.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public global::System.Collections.Generic.List<WELTATROJiLingBagUnit> JiLingBagList = new global::System.Collections.Generic.List<WELTATROJiLingBagUnit>();

        public long _GetRewardTime;
        private bool GetRewardTimeHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false)]
        public long GetRewardTime
        {
            get { return _GetRewardTime; }
            set { _GetRewardTime = value; GetRewardTimeHasVal = true; }
        }
        public bool GetRewardTimeSpecified { get { { var x = GetRewardTime; }
                                                      return GetRewardTimeHasVal; } }
        /// <summary>
        /// Int list at tag 12, created empty like the other three lists.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        public global::System.Collections.Generic.List<int> PlayList = new global::System.Collections.Generic.List<int>();

    }
}
