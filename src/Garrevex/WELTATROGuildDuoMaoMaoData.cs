/*
 * Gathers spawn-point state as a protobuf-net message, tagged Message(2008). It holds two click
 * counters, a free-click count, two long refresh times, and a repeated list of
 * WELTATRODuoMaoMaoInfo entries on tag 5. The scalars use setter-raised flags, so each Specified
 * property tells a value sent as 0 from one never sent. The list starts empty. Decoding into an
 * instance that already holds entries appends to it rather than replacing it.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2008)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROGuildDuoMaoMaoData
    {
        /// <summary>
        /// The high and low click counters are independent ints. Nothing here bounds them or ties
        /// them to the number of entries in GroupPointList.
        /// </summary>
        private bool HighGroupPointNumHasVal;
        public int _HighGroupPointNum;
        /// <summary>
        /// 当前组高级咕点点击次数
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int HighGroupPointNum
        {
            get { return _HighGroupPointNum; }
            set { _HighGroupPointNum = value; HighGroupPointNumHasVal = true; }
        }
        public bool HighGroupPointNumSpecified { get { var val = HighGroupPointNum; return HighGroupPointNumHasVal; } }
        private bool LowGroupPointNumHasVal;
        public int _LowGroupPointNum;
        /// <summary>
        /// 当前组低级咕点点击次数
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int LowGroupPointNum
        {
            get { return _LowGroupPointNum; }
            set { _LowGroupPointNum = value; LowGroupPointNumHasVal = true; }
        }
        public bool LowGroupPointNumSpecified { get { var val = LowGroupPointNum; return LowGroupPointNumHasVal; } }
        private bool PointHasVal;
        public int _Point;
        /// <summary>
        /// 活动免费点击次数
        /// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
        }
        public bool PointSpecified { get { var val = Point; return PointHasVal; } }
        /// <summary>
        /// The two refresh times are separate longs on tags 4 and 6, and setting one leaves the
        /// other's flag untouched.
        /// </summary>
        private bool LowFreshenTimeHasVal;
        public long _LowFreshenTime;
        /// <summary>
        /// 上次刷新时间
        /// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long LowFreshenTime
        {
            get { return _LowFreshenTime; }
            set { _LowFreshenTime = value; LowFreshenTimeHasVal = true; }
        }
        public bool LowFreshenTimeSpecified { get { var val = LowFreshenTime; return LowFreshenTimeHasVal; } }
        /// <summary>
        /// HighFreshenTime carries tag 6 even though it is declared before the list on tag 5.
        /// protobuf-net matches members by tag, so declaration order does not change the wire
        /// layout, but every tag must stay unique.
        /// </summary>
        private bool HighFreshenTimeHasVal;
        public long _HighFreshenTime;
        /// <summary>
        /// 上次高级组咕咕刷新时间
        /// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public long HighFreshenTime
        {
            get { return _HighFreshenTime; }
            set { _HighFreshenTime = value; HighFreshenTimeHasVal = true; }
        }
        public bool HighFreshenTimeSpecified { get { var val = HighFreshenTime; return HighFreshenTimeHasVal; } }
        /// <summary>
        /// 咕点数据
        /// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public List<WELTATRODuoMaoMaoInfo> GroupPointList = new List<WELTATRODuoMaoMaoInfo>();

    }
}
