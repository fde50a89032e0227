/*
 * Holds required ints DrawUseNum, MoneyNum, nLuckyNum and TotalDrawNum at tags 1, 2, 3 and 5, and
 * a list of BaoLunDrawNotice entries at tag 4. Each scalar setter raises a private flag read by
 * its Specified property; the list has no flag and starts empty.
 */
namespace Garrevex
{
    [global::MessageAttribute(2104)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROZhuTianBaoLunData
    {
        public int _DrawUseNum;
        private bool DrawUseNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int DrawUseNum
        {
            get { return _DrawUseNum; }
            set { _DrawUseNum = value; DrawUseNumHasVal = true; }
        }
        public bool DrawUseNumSpecified { get { { var x = DrawUseNum; }
                                                      return DrawUseNumHasVal; } }
        /// <summary>
        /// This MoneyNum is an int at tag 2 and is separate from BaoLunDrawNotice.MoneyNum at tag
        /// 3; the class does not add or compare them.
        /// </summary>
        public int _MoneyNum;
        private bool MoneyNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int MoneyNum
        {
            get { return _MoneyNum; }
            set { _MoneyNum = value; MoneyNumHasVal = true; }
        }
        public bool MoneyNumSpecified { get { { var x = MoneyNum; }
                                                      return MoneyNumHasVal; } }
        public int _nLuckyNum;
        private bool nLuckyNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int nLuckyNum
        {
            get { return _nLuckyNum; }
            set { _nLuckyNum = value; nLuckyNumHasVal = true; }
        }
        public bool nLuckyNumSpecified { get { { var x = nLuckyNum; }
                                                      return nLuckyNumHasVal; } }
        /// <summary>
        /// Entries are appended in order; nothing here caps, sorts or deduplicates them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public global::System.Collections.Generic.List<BaoLunDrawNotice> PersonNoticeList = new global::System.Collections.Generic.List<BaoLunDrawNotice>();

        /// <summary>
        /// The class does not tie TotalDrawNum to DrawUseNum or to the list length; each is set on
        /// its own.
        /// </summary>
        public int _TotalDrawNum;
        private bool TotalDrawNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public int TotalDrawNum
        {
            get { return _TotalDrawNum; }
            set { _TotalDrawNum = value; TotalDrawNumHasVal = true; }
        }
        public bool TotalDrawNumSpecified { get { { var x = TotalDrawNum; }
                                                      return TotalDrawNumHasVal; } }
    }
}
