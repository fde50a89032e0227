/*
 * Holds four required numbers: an int YuanShenLevel, a long YuanShenExp and the ints ExpRate and
 * ExpRateSecs. Each setter raises a private flag read by the matching Specified property. The
 * class stores these values side by side and computes nothing from them.
 */
namespace Garrevex
{
    [global::MessageAttribute(2117)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROYuanShenData
    {
        public int _YuanShenLevel;
        private bool YuanShenLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int YuanShenLevel
        {
            get { return _YuanShenLevel; }
            set { _YuanShenLevel = value; YuanShenLevelHasVal = true; }
        }
        public bool YuanShenLevelSpecified { get { { var x = YuanShenLevel; }
                                                      return YuanShenLevelHasVal; } }
        /// <summary>
        /// YuanShenExp is a long while YuanShenLevel is an int, so experience values above
        /// int.MaxValue fit here.
        /// </summary>
        public long _YuanShenExp;
        private bool YuanShenExpHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long YuanShenExp
        {
            get { return _YuanShenExp; }
            set { _YuanShenExp = value; YuanShenExpHasVal = true; }
        }
        public bool YuanShenExpSpecified { get { { var x = YuanShenExp; }
                                                      return YuanShenExpHasVal; } }
        /// <summary>
        /// ExpRate and ExpRateSecs are stored as given; no code here checks them for 0 or negative
        /// values or combines them.
        /// </summary>
        public int _ExpRate;
        private bool ExpRateHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int ExpRate
        {
            get { return _ExpRate; }
            set { _ExpRate = value; ExpRateHasVal = true; }
        }
        public bool ExpRateSpecified { get { { var x = ExpRate; }
                                                      return ExpRateHasVal; } }
        public int _ExpRateSecs;
        private bool ExpRateSecsHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int ExpRateSecs
        {
            get { return _ExpRateSecs; }
            set { _ExpRateSecs = value; ExpRateSecsHasVal = true; }
        }
        /// <summary>
        /// Writing _ExpRateSecs directly skips the flag, leaving this false.
        /// </summary>
        public bool ExpRateSecsSpecified { get { { var x = ExpRateSecs; }
                                                      return ExpRateSecsHasVal; } }

    }
}
