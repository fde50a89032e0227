/*
 * Tracks one lottery counter as a protobuf-net message, tagged Message(2019). It holds a mutex id,
 * a trigger item id, an int record date, the current count and a drop source id, all required ints
 * on tags 1 to 5. Each setter stores its value and raises a flag that the matching Specified
 * property returns, so a count written as 0 still reads as specified.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2019)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROLotteryGrnt
    {
        /// <summary>
        /// All five scalars are marked IsRequired = true, so none of them is optional in the
        /// contract.
        /// </summary>
        private bool MutexIdHasVal;
        public int _MutexId;
        /// <summary>
        /// 互斥ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MutexId
        {
            get { return _MutexId; }
            set { _MutexId = value; MutexIdHasVal = true; }
        }
        public bool MutexIdSpecified { get { var val = MutexId; return MutexIdHasVal; } }
        private bool TriggerItemIdHasVal;
        public int _TriggerItemId;
        /// <summary>
        /// 触发物品ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int TriggerItemId
        {
            get { return _TriggerItemId; }
            set { _TriggerItemId = value; TriggerItemIdHasVal = true; }
        }
        public bool TriggerItemIdSpecified { get { var val = TriggerItemId; return TriggerItemIdHasVal; } }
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
        /// <summary>
        /// CurCount and RecordDate are set independently, and no code in this class compares them
        /// or resets one when the other changes.
        /// </summary>
        private bool CurCountHasVal;
        public int _CurCount;
        /// <summary>
        /// 当前计数
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int CurCount
        {
            get { return _CurCount; }
            set { _CurCount = value; CurCountHasVal = true; }
        }
        public bool CurCountSpecified { get { var val = CurCount; return CurCountHasVal; } }
        /// <summary>
        /// DropBoxId is an int of the same width as IdDropBox in WELTATRODropBoxRefix.
        /// </summary>
        private bool DropBoxIdHasVal;
        public int _DropBoxId;
        /// <summary>
        /// 掉落来源ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int DropBoxId
        {
            get { return _DropBoxId; }
            set { _DropBoxId = value; DropBoxIdHasVal = true; }
        }
        public bool DropBoxIdSpecified { get { var val = DropBoxId; return DropBoxIdHasVal; } }

    }
}
