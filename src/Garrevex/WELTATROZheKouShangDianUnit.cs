/*
 * A protobuf-net message, tagged Message(2025), pairing an int discount-table id with an int
 * purchase count. Both are required and both are tracked by setter-raised Specified flags.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2025)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROZheKouShangDianUnit
    {
        private bool IdHasVal;
        public int _Id;
        /// <summary>
        /// 打折表ID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { var val = Id; return IdHasVal; } }
        /// <summary>
        /// BuyCount set to 0 through the setter still reports BuyCountSpecified as true. Only
        /// writing _BuyCount directly leaves the flag false.
        /// </summary>
        private bool BuyCountHasVal;
        public int _BuyCount;
        /// <summary>
        /// 物品的购买次数
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BuyCount
        {
            get { return _BuyCount; }
            set { _BuyCount = value; BuyCountHasVal = true; }
        }
        public bool BuyCountSpecified { get { var val = BuyCount; return BuyCountHasVal; } }

    }
}
