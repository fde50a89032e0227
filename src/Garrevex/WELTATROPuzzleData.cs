/*
 * A protobuf-net message, tagged Message(2026), whose three repeated lists take tags 1 to 3:
 * completed group ids, then two lists of long open times and end times. Two optional ints follow
 * on tags 4 and 5.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2026)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROPuzzleData
    {
        /// <summary>
        /// JoinRew and Days are declared first but take tags 4 and 5, and protobuf-net orders
        /// members by tag, not by declaration. Nothing here links OpenTime item i to EndTime item i
        /// or checks that the two lists have equal length.
        /// </summary>
        private bool JoinRewHasVal;
        public int _JoinRew;
        /// <summary>
        /// 参与领奖
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int JoinRew
        {
            get { return _JoinRew; }
            set { _JoinRew = value; JoinRewHasVal = true; }
        }
        public bool JoinRewSpecified { get { var val = JoinRew; return JoinRewHasVal; } }
        private bool DaysHasVal;
        public int _Days;
        /// <summary>
        /// 参与的天数
        /// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int Days
        {
            get { return _Days; }
            set { _Days = value; DaysHasVal = true; }
        }
        public bool DaysSpecified { get { var val = Days; return DaysHasVal; } }
        /// <summary>
        /// 已完成的组ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<int> CompleteFlag = new List<int>();
        /// <summary>
        /// 开启时间
        /// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<long> OpenTime = new List<long>();
        /// <summary>
        /// 结束时间
        /// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<long> EndTime = new List<long>();

    }
}
