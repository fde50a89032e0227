/*
 * Describes one record with nine optional scalars and one repeated int list, replyList, at tag 6.
 * OpenTime, witTime, EndTime and SumExp are longs, and the other five scalars are ints. Each
 * scalar keeps a public backing field and a private HasVal flag that only its property setter
 * raises. The Specified property returns that flag, so protobuf-net can skip members that were
 * never assigned. Nothing in the class links the counts, the times or SumExp to each other.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2027)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROWitCompeteData
    {
        /// <summary>
        /// ReplyTrueCount and ReplyFalseCount are kept separately, and no total is stored or
        /// checked against replyList.
        /// </summary>
        private bool ReplyTrueCountHasVal;
        public int _ReplyTrueCount;
        private bool ReplyFalseCountHasVal;
        public int _ReplyFalseCount;
        private bool OpenTimeHasVal;
        /// <summary>
        /// OpenTime and EndTime are both longs with no ordering rule, so the class accepts an
        /// EndTime earlier than OpenTime.
        /// </summary>
        public long _OpenTime;
        private bool ContinuousCountHasVal;
        public int _ContinuousCount;
        private bool DaysHasVal;
        public int _Days;
        private bool witTimeHasVal;
        public long _witTime;
        private bool ValueHasVal;
        public int _Value;
        private bool EndTimeHasVal;
        public long _EndTime;
        private bool SumExpHasVal;
        /// <summary>
        /// SumExp is a long, so a total past 2147483647, which would overflow the int Value under
        /// tag 8, still fits here.
        /// </summary>
        public long _SumExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int ReplyTrueCount
        {
            get { return _ReplyTrueCount; }
            set
            {
                _ReplyTrueCount = value;
                ReplyTrueCountHasVal = true;
            }
        }
        public bool ReplyTrueCountSpecified { get { var dummy = ReplyTrueCount; return ReplyTrueCountHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ReplyFalseCount
        {
            get { return _ReplyFalseCount; }
            set
            {
                _ReplyFalseCount = value;
                ReplyFalseCountHasVal = true;
            }
        }
        public bool ReplyFalseCountSpecified { get { var dummy = ReplyFalseCount; return ReplyFalseCountHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long OpenTime
        {
            get { return _OpenTime; }
            set
            {
                _OpenTime = value;
                OpenTimeHasVal = true;
            }
        }
        public bool OpenTimeSpecified { get { var dummy = OpenTime; return OpenTimeHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int ContinuousCount
        {
            get { return _ContinuousCount; }
            set
            {
                _ContinuousCount = value;
                ContinuousCountHasVal = true;
            }
        }
        public bool ContinuousCountSpecified { get { var dummy = ContinuousCount; return ContinuousCountHasVal; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int Days
        {
            get { return _Days; }
            set
            {
                _Days = value;
                DaysHasVal = true;
            }
        }
        public bool DaysSpecified { get { var dummy = Days; return DaysHasVal; } }

        /// <summary>
        /// The only repeated member; its empty default writes no tag 6 entries, and reading appends
        /// each incoming int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public List<int> replyList = new List<int>();

        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long witTime
        {
            get { return _witTime; }
            set
            {
                _witTime = value;
                witTimeHasVal = true;
            }
        }
        /// <summary>
        /// As with every flag here, assigning witTime = 0 makes this true, whereas a new instance
        /// reports false.
        /// </summary>
        public bool witTimeSpecified { get { var dummy = witTime; return witTimeHasVal; } }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                ValueHasVal = true;
            }
        }
        public bool ValueSpecified { get { var dummy = Value; return ValueHasVal; } }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public long EndTime
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }
        public bool EndTimeSpecified { get { var dummy = EndTime; return EndTimeHasVal; } }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public long SumExp
        {
            get { return _SumExp; }
            set
            {
                _SumExp = value;
                SumExpHasVal = true;
            }
        }
        /// <summary>
        /// The last of the nine flags; copying _SumExp into another instance without going through
        /// the setter leaves this false there.
        /// </summary>
        public bool SumExpSpecified { get { var dummy = SumExp; return SumExpHasVal; } }

    }
}
