/*
 * Defines protobuf-net message 1304 with optional fields: Type (int, tag 1); ActStartTime,
 * ActEndTime and ActContinueTime (longs, tags 2 to 4); DuoBaoData (WELTATROQianKunDuoBaoData, tag
 * 5); Category (int, tag 7); and a repeated HistoryDuoBaoData list at tag 6. Each scalar and
 * object member is guarded by a private flag raised in its setter and exposed through a Specified
 * property, while the list is written item by item whenever it holds entries.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1304)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_QianKunDuoBao
    {
        private bool TypeHasVal;
        public int _Type;
        /// <summary>
        /// The three time fields are independent: nothing here derives ActContinueTime from the
        /// start and end values or checks their order.
        /// </summary>
        private bool ActStartTimeHasVal;
        public long _ActStartTime;
        private bool ActEndTimeHasVal;
        public long _ActEndTime;
        private bool ActContinueTimeHasVal;
        public long _ActContinueTime;
        private bool DuoBaoDataHasVal;
        /// <summary>
        /// A public field; writing it directly leaves DuoBaoDataHasVal false, so the object would
        /// not be sent.
        /// </summary>
        public WELTATROQianKunDuoBaoData _DuoBaoData;
        private bool CategoryHasVal;
        public int _Category;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified => this.Type.ToString() != null && TypeHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long ActStartTime
        {
            get { return _ActStartTime; }
            set
            {
                _ActStartTime = value;
                ActStartTimeHasVal = true;
            }
        }
        public bool ActStartTimeSpecified => this.ActStartTime.ToString() != null && ActStartTimeHasVal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long ActEndTime
        {
            get { return _ActEndTime; }
            set
            {
                _ActEndTime = value;
                ActEndTimeHasVal = true;
            }
        }
        public bool ActEndTimeSpecified => this.ActEndTime.ToString() != null && ActEndTimeHasVal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long ActContinueTime
        {
            get { return _ActContinueTime; }
            set
            {
                _ActContinueTime = value;
                ActContinueTimeHasVal = true;
            }
        }
        public bool ActContinueTimeSpecified => this.ActContinueTime.ToString() != null && ActContinueTimeHasVal;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public WELTATROQianKunDuoBaoData DuoBaoData
        {
            get { return _DuoBaoData; }
            set
            {
                _DuoBaoData = value;
                DuoBaoDataHasVal = true;
            }
        }
        /// <summary>
        /// Unlike the scalar checks, a null DuoBaoData is reported as unspecified even after
        /// assignment.
        /// </summary>
        public bool DuoBaoDataSpecified => this.DuoBaoData != null && DuoBaoDataHasVal;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                CategoryHasVal = true;
            }
        }
        public bool CategorySpecified => this.Category.ToString() != null && CategoryHasVal;
        /// <summary>
        /// Tag 6 is declared after tag 7; protobuf-net orders output by tag, so this member order
        /// has no effect on the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public List<WELTATROHistoryDuoBaoData> HistoryDuoBaoData = new List<WELTATROHistoryDuoBaoData>();
    }
}
