/*
 * Protobuf contracts for a purchase feature: an info request with no fields and a reply listing
 * WELTATROLingYuanGou entries, then a buy request with an id and a buy reply that returns the id
 * with an Int64 time. Scalar members follow the setter-raised flag pattern exposed through their
 * Specified properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// 灵元购信息请求
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGYUANGOUINFO_ASK)]
    public class CG_LingYuanGouInfo_Ask
    {

    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGYUANGOUINFO_RET)]
    public class GC_LingYuanGouInfo_Ret
    {
        /// <summary>
        /// Initialised empty, so a reply with no entries has a list of count 0 rather than null.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROLingYuanGou> data = new List<WELTATROLingYuanGou>();
    }

    /// <summary>
    /// 灵元购购买请求
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGYUANGOUBUY_ASK)]
    public class CG_LingYuanGouBuy_Ask
    {
        /// <summary>
        /// idSpecified becomes true only when id is assigned through the property; writing _id
        /// directly leaves it false.
        /// </summary>
        private bool idHasVal;
        public int _id;

        /// <summary>
        /// 购买的id
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int id
        {
            get { return _id; }
            set { _id = value; idHasVal = true; }
        }

        public bool idSpecified
        {
            get { return idHasVal; }
        }

    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGYUANGOUBUY_RET)]
    public class GC_LingYuanGouBuy_Ret
    {
        private bool idHasVal;
        public int _id;

        /// <summary>
        /// 购买的id
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int id
        {
            get { return _id; }
            set { _id = value; idHasVal = true; }
        }

        public bool idSpecified
        {
            get { return idHasVal; }
        }

        /// <summary>
        /// time is carried as an Int64 at tag 2, after the id at tag 1.
        /// </summary>
        private bool timeHasVal;
        public Int64 _time;

        /// <summary>
        /// 购买时间
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public Int64 time
        {
            get { return _time; }
            set { _time = value; timeHasVal = true; }
        }

        public bool timeSpecified
        {
            get { return timeHasVal; }
        }
    }
}
