/*
 * A protobuf-net message, tagged Message(2013), holding a repeated list of
 * WELTATROZhuanJingUnitData on tag 1 and an int point total on tag 2. They are declared in the
 * opposite order, which is harmless because protobuf-net matches members by tag.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2013)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROZhuanJingData
    {
        /// <summary>
        /// ZhuanJingPoint is not derived from UnitList here; the two are set independently.
        /// </summary>
        private bool ZhuanJingPointHasVal;
        public int _ZhuanJingPoint;
        /// <summary>
        /// 转晶分配点
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ZhuanJingPoint
        {
            get { return _ZhuanJingPoint; }
            set { _ZhuanJingPoint = value; ZhuanJingPointHasVal = true; }
        }
        public bool ZhuanJingPointSpecified { get { var val = ZhuanJingPoint; return ZhuanJingPointHasVal; } }
        /// <summary>
        /// 转晶列表
        /// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<WELTATROZhuanJingUnitData> UnitList = new List<WELTATROZhuanJingUnitData>();

    }
}
