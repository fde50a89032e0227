/*
 * Groups two repeated lists of WELTATROMarryPlayerInfo, two single WELTATROMarryPlayerInfo
 * entries, and three int fields under tags 1 to 7. The scalars use the flag-and-setter pattern,
 * and the two nested entries also need a non-null value before their Specified getters return
 * true. UpdateTime is the only member marked IsRequired = false.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 姻缘信息(1999)
    [Message(1999)]
    [ProtoContract]
    public class WELTATROMarryInfo
    {
        /// <summary>
        /// Both lists start empty and are kept separate from XinRen_1 and XinRen_2.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROMarryPlayerInfo> BinKeList = new List<WELTATROMarryPlayerInfo>();
        [ProtoMember(2)]
        public List<WELTATROMarryPlayerInfo> ApplyList = new List<WELTATROMarryPlayerInfo>();
        private bool XinRen_1HasVal = false;
        /// <summary>
        /// Starts null; a direct write here never raises XinRen_1HasVal.
        /// </summary>
        public WELTATROMarryPlayerInfo _XinRen_1 = default(WELTATROMarryPlayerInfo);
        [ProtoMember(3, IsRequired = true)]
        public WELTATROMarryPlayerInfo XinRen_1
        {
            get{ return _XinRen_1;}
            set { _XinRen_1 = value;XinRen_1HasVal = true; }
        }
        public bool XinRen_1Specified
        {
            // Example: XinRen_1 = null raises XinRen_1HasVal, but _v is null, so the getter
            // returns false; only a non-null assignment through the setter yields true.
            get { WELTATROMarryPlayerInfo _v = XinRen_1; return _v != null && XinRen_1HasVal; }

        }
        private bool XinRen_2HasVal = false;
        public WELTATROMarryPlayerInfo _XinRen_2 = default(WELTATROMarryPlayerInfo);
        [ProtoMember(4, IsRequired = true)]
        public WELTATROMarryPlayerInfo XinRen_2
        {
            get{ return _XinRen_2;}
            set { _XinRen_2 = value;XinRen_2HasVal = true; }
        }
        public bool XinRen_2Specified
        {
            get { WELTATROMarryPlayerInfo _v = XinRen_2; return _v != null && XinRen_2HasVal; }

        }
        private bool StageHasVal = false;
        public int _Stage = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int Stage
        {
            get{ return _Stage;}
            set { _Stage = value;StageHasVal = true; }
        }
        public bool StageSpecified
        {
            get { int _v = Stage; return StageHasVal; }

        }
        private bool MaxNumHasVal = false;
        public int _MaxNum = default(int);
        [ProtoMember(6, IsRequired = true)]
        public int MaxNum
        {
            get{ return _MaxNum;}
            set { _MaxNum = value;MaxNumHasVal = true; }
        }
        public bool MaxNumSpecified
        {
            get { int _v = MaxNum; return MaxNumHasVal; }

        }
        private bool UpdateTimeHasVal = false;
        public int _UpdateTime = default(int);
        /// <summary>
        /// Tags 3 to 6 are marked IsRequired = true and this one is not, but its HasVal flag works
        /// the same way.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int UpdateTime
        {
            get{ return _UpdateTime;}
            set { _UpdateTime = value;UpdateTimeHasVal = true; }
        }
        public bool UpdateTimeSpecified
        {
            get { int _v = UpdateTime; return UpdateTimeHasVal; }

        }
    }
}
