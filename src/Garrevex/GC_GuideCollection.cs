/*
 * Defines protobuf-net message 1316 with four required int fields at tags 1 to 4:
 * HighGroupPointNum, MiddGroupPointNum, LowGroupPointNum and Point. Each property pairs a public
 * backing field with a private flag that only its setter raises, and the matching Specified
 * property reports that flag, which protobuf-net reads when writing.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1316)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuideCollection
    {
        /// <summary>
        /// These flags start false, so a new message reports every field as unspecified even though
        /// each reads 0.
        /// </summary>
        private bool HighGroupPointNumHasVal;
        public int _HighGroupPointNum;
        private bool MiddGroupPointNumHasVal;
        public int _MiddGroupPointNum;
        private bool LowGroupPointNumHasVal;
        public int _LowGroupPointNum;
        private bool PointHasVal;
        public int _Point;
        /// <summary>
        /// IsRequired = true asks protobuf-net to write the value even when it equals the default
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int HighGroupPointNum
        {
            get { return _HighGroupPointNum; }
            set
            {
                _HighGroupPointNum = value;
                HighGroupPointNumHasVal = true;
            }
        }
        public bool HighGroupPointNumSpecified => this.HighGroupPointNum.ToString() != null && HighGroupPointNumHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MiddGroupPointNum
        {
            get { return _MiddGroupPointNum; }
            set
            {
                _MiddGroupPointNum = value;
                MiddGroupPointNumHasVal = true;
            }
        }
        public bool MiddGroupPointNumSpecified => this.MiddGroupPointNum.ToString() != null && MiddGroupPointNumHasVal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LowGroupPointNum
        {
            get { return _LowGroupPointNum; }
            set
            {
                _LowGroupPointNum = value;
                LowGroupPointNumHasVal = true;
            }
        }
        public bool LowGroupPointNumSpecified => this.LowGroupPointNum.ToString() != null && LowGroupPointNumHasVal;
        /// <summary>
        /// Point follows the same pattern as the three counts above; setting _Point directly
        /// bypasses PointHasVal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set
            {
                _Point = value;
                PointHasVal = true;
            }
        }
        public bool PointSpecified => this.Point.ToString() != null && PointHasVal;
    }
}
