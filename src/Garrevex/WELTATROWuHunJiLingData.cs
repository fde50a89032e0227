/*
 * Pairs an optional WuHunLevel int at tag 1 with an int list AttrRateList at tag 2.
 */
namespace Garrevex
{
    /// <summary>
    /// Message type tagged 2109. It nests at tag 6 of WELTATROJiLingData.
    /// </summary>
    [global::MessageAttribute(2109)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROWuHunJiLingData
    {
        /// <summary>
        /// Since WuHunLevel is optional, WuHunLevelSpecified is what separates an assigned level of
        /// 0 from one that was never set.
        /// </summary>
        public int _WuHunLevel;
        private bool WuHunLevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
        public int WuHunLevel
        {
            get { return _WuHunLevel; }
            set { _WuHunLevel = value; WuHunLevelHasVal = true; }
        }
        public bool WuHunLevelSpecified { get { { var x = WuHunLevel; }
                                                      return WuHunLevelHasVal; } }
        /// <summary>
        /// Created empty and carries no Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<int> AttrRateList = new global::System.Collections.Generic.List<int>();

    }
}
