/*
 * Holds four repeated lists, two of ints and two of longs, under tags 1 to 4. It also holds one
 * optional int, JoinRew, under tag 5, whose Specified property reports whether its setter ran.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2030)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROPeelFruitsData
    {
        private bool JoinRewHasVal;
        public int _JoinRew;
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> CompleteFlag = new List<int>();

        /// <summary>
        /// Nothing here keeps OpenTime, EndTime, CompleteFlag and KnifeCount the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<long> OpenTime = new List<long>();

        [global::ProtoBuf.ProtoMember(3)]
        public List<long> EndTime = new List<long>();

        [global::ProtoBuf.ProtoMember(4)]
        public List<int> KnifeCount = new List<int>();

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int JoinRew
        {
            get { return _JoinRew; }
            set
            {
                _JoinRew = value;
                JoinRewHasVal = true;
            }
        }
        public bool JoinRewSpecified { get { var dummy = JoinRew; return JoinRewHasVal; } }

    }
}
