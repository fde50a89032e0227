/*
 * Holds one notice record as a protobuf-net contract: a string, a long and two ints that are
 * required, plus one long at tag 5 that is optional. Each property's setter stores into a public
 * backing field and raises a private HasVal flag. The matching Specified property reports that
 * flag, so a reader can tell an assigned 0 from a value that was never set. Instances are the
 * elements of WELTATROZhuTianBaoLunData.PersonNoticeList.
 */
namespace Garrevex
{
    [global::MessageAttribute(2105)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class BaoLunDrawNotice
    {
        /// <summary>
        /// Writing _UserName directly skips the setter, so UserNameSpecified stays false even
        /// though the field holds text.
        /// </summary>
        public string _UserName;
        private bool UserNameHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        /// <summary>
        /// Needs both a setter call and a non-null value: after UserName = null the flag is true
        /// but this returns false.
        /// </summary>
        public bool UserNameSpecified { get { return UserName != null && UserNameHasVal; } }
        public long _UserGuid;
        private bool UserGuidHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified { get { { var x = UserGuid; }
                                                      return UserGuidHasVal; } }
        public int _MoneyNum;
        private bool MoneyNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int MoneyNum
        {
            get { return _MoneyNum; }
            set { _MoneyNum = value; MoneyNumHasVal = true; }
        }
        public bool MoneyNumSpecified { get { { var x = MoneyNum; }
                                                      return MoneyNumHasVal; } }
        public int _MulNum;
        private bool MulNumHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public int MulNum
        {
            get { return _MulNum; }
            set { _MulNum = value; MulNumHasVal = true; }
        }
        public bool MulNumSpecified { get { { var x = MulNum; }
                                                      return MulNumHasVal; } }
        public long _NoticeTime;
        private bool NoticeTimeHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public long NoticeTime
        {
            get { return _NoticeTime; }
            set { _NoticeTime = value; NoticeTimeHasVal = true; }
        }
        public bool NoticeTimeSpecified { get { { var x = NoticeTime; }
                                                      return NoticeTimeHasVal; } }
    }
}
