/*
 * Holds, as protobuf-net message fields, how many draws have been made from one drop box and the
 * int date that count belongs to. Each member has a setter that raises its HasVal flag, and the
 * matching Specified property reports that flag.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Message 2020 is a drop counter keyed by IdDropBox. Its RecordDate has the same int width as
    /// in WELTATROLotteryGrnt.
    /// </summary>
    [Message(2020)]
    [ProtoBuf.ProtoContract()]
    public class WELTATRODropBoxRefix
    {
        private bool IdDropBoxHasVal;
        public int _IdDropBox;
        /// <summary>
        /// 掉落盒ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int IdDropBox
        {
            get { return _IdDropBox; }
            set { _IdDropBox = value; IdDropBoxHasVal = true; }
        }
        public bool IdDropBoxSpecified { get { var val = IdDropBox; return IdDropBoxHasVal; } }
        /// <summary>
        /// Only the setter raises CurCountHasVal, so a count written as 0 through the property
        /// still reads as specified.
        /// </summary>
        private bool CurCountHasVal;
        public int _CurCount;
        /// <summary>
        /// 当前抽取次数
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int CurCount
        {
            get { return _CurCount; }
            set { _CurCount = value; CurCountHasVal = true; }
        }
        public bool CurCountSpecified { get { var val = CurCount; return CurCountHasVal; } }
        /// <summary>
        /// RecordDate is an int rather than a long like the EndTime in WELTATROGlobalLevelSealData,
        /// so it cannot hold a 64-bit time value.
        /// </summary>
        private bool RecordDateHasVal;
        public int _RecordDate;
        /// <summary>
        /// 记录日期
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int RecordDate
        {
            get { return _RecordDate; }
            set { _RecordDate = value; RecordDateHasVal = true; }
        }
        public bool RecordDateSpecified { get { var val = RecordDate; return RecordDateHasVal; } }

    }
}
